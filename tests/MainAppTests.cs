using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalvaTix;
using CalvaTix.QDB3;
using Jalranex;
using Jalranex.Class;
using Jalranex.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the real Program.Main in a new working folder that holds the data files shipped
    /// beside the exe, and drives its forms through Invoke. Every start runs on one UI thread
    /// (Mono's WinForms posts BackgroundWorker progress to the first UI thread).
    /// </summary>
    sealed class Avvio : IDisposable
    {
        static readonly BlockingCollection<Action> coda = new BlockingCollection<Action>();
        static readonly Thread ui = Avvia();

        static Thread Avvia()
        {
            Thread t = new Thread(() => { foreach (Action a in coda.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        public readonly string cartella = Path.Combine(Path.GetTempPath(), "jalranex_" + Guid.NewGuid().ToString("N"));
        readonly ManualResetEvent finito = new ManualResetEvent(false);

        public Avvio(Action<string> prepara = null)
        {
            string origine = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            foreach (string cartellaDati in new[] { "Config", "Defs", "FilesTemplate", "Languages", "Skins", "Sync" })
                Copia(Path.Combine(origine, cartellaDati), Path.Combine(cartella, cartellaDati));
            prepara?.Invoke(cartella);
            Directory.SetCurrentDirectory(cartella);
            MethodInfo main = typeof(FrmMain).Assembly.GetType("Jalranex.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            coda.Add(() => { try { main.Invoke(null, new object[] { new string[0] }); } finally { finito.Set(); } });
        }

        static void Copia(string da, string a)
        {
            if (!Directory.Exists(da)) return;
            Directory.CreateDirectory(a);
            foreach (string f in Directory.GetFiles(da)) File.Copy(f, Path.Combine(a, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(da)) Copia(d, Path.Combine(a, Path.GetFileName(d)));
        }

        /// <summary>The first open form that passes the test, waiting for it up to 30 s.</summary>
        public Form Attendi(Func<Form, bool> test)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.Elapsed.TotalSeconds < 30)
            {
                Form f = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(x => x.IsHandleCreated && x.Visible && test(x));
                if (f != null) return f;
                Thread.Sleep(100);
            }
            throw new TimeoutException("form not shown");
        }

        public T Attendi<T>() where T : Form { return (T)Attendi(f => f is T); }

        public void Stato(GestioneStato.STATI atteso)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (FrmMain.gestoreStato == null || FrmMain.gestoreStato.StatoCorrente != atteso)
            {
                if (sw.Elapsed.TotalSeconds > 30) throw new TimeoutException("state " + atteso + " not reached");
                Thread.Sleep(100);
            }
        }

        public static void Fai(Control c, Action a) { c.Invoke(a); }

        public static Control Trova(Control c, string nome) { return c.Controls.Find(nome, true).Single(); }

        public static void Clic(Control c, string nome) { Fai(c, () => ((Button)Trova(c, nome)).PerformClick()); }

        public static void Scrivi(Control c, string nome, string testo) { Fai(c, () => Trova(c, nome).Text = testo); }

        /// <summary>Closes the message box whose text contains the given words.</summary>
        public void ChiudiMessaggio(string testo)
        {
            Form box = Attendi(f => f.GetType().Name == "MessageBoxForm" && Testi(f).Contains(testo));
            Fai(box, () => box.Close());
        }

        static string Testi(Control c)
        {
            return c.Text + string.Concat(c.Controls.Cast<Control>().Select(Testi)) + (c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(c) ?? "");
        }

        public void Dispose()
        {
            Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmMain);
            if (main != null)
                Fai(main, () => FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE));
            finito.WaitOne(30000);
        }
    }

    public class MainAppTests
    {
        static string Cifra(string s) { return QSecurity.Cifra(s, "YOUR_PRODUCT_KEY"); }

        static int Conta(string sql)
        {
            using (QDB q = new QDB())
            {
                q.SetQuery(sql);
                return q.GetRecordInteger(0, 0);
            }
        }

        static void Operatore(string cartella, string codice, string password)
        {
            QXml xml = new QXml(Path.Combine(cartella, "Config", "init.xml"));
            xml.SetXmlValue("Operatore.codice", codice);
            xml.SetXmlValue("Operatore.password", Cifra(password));
        }

        [Fact]
        public void Il_primo_avvio_chiede_l_amministratore_e_arriva_a_READY()
        {
            using (Avvio a = new Avvio())
            {
                Form cfg = a.Attendi<FrmCfgAdmin>();
                Avvio.Scrivi(cfg, "txtNome", "Mario");
                Avvio.Scrivi(cfg, "txtPw", "segreta");
                Avvio.Scrivi(cfg, "txtPw2", "segreta");
                Avvio.Clic(cfg, "btnOk");
                a.Stato(GestioneStato.STATI.READY);
                a.Attendi<FrmReady>();
                QXml xml = new QXml(Path.Combine(a.cartella, "Config", "init.xml"));
                Assert.Equal("ADMIN", xml.GetXmlValue("Operatore.codice"));
                Assert.Equal(Cifra("segreta"), xml.GetXmlValue("Operatore.password"));
                a.Attendi<FrmNotRegistered>();
            }
        }

        [Fact]
        public void L_operatore_con_password_passa_dal_login_che_rifiuta_la_password_sbagliata()
        {
            using (Avvio a = new Avvio(c => Operatore(c, "OP1", "giusta")))
            {
                FrmLogin login = a.Attendi<FrmLogin>();
                Assert.Equal("OP1", login.Invoke((Func<string>)(() => login.cmbCodage.Text)));
                Avvio.Scrivi(login, "txtPw", "sbagliata");
                Avvio.Clic(login, "btnOk");
                a.ChiudiMessaggio("Password non corretta");
                login = a.Attendi<FrmLogin>();
                Assert.NotEqual(GestioneStato.STATI.READY, FrmMain.gestoreStato?.StatoCorrente ?? GestioneStato.STATI.NONE);
                Avvio.Scrivi(login, "txtPw", "giusta");
                Avvio.Clic(login, "btnOk");
                a.Stato(GestioneStato.STATI.READY);
                Assert.Equal("Benvenuto OP1", FrmMain.frmActionBar.lbl_Title.Text);
            }
        }
    }
}
