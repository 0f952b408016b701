/*
 * Runs the real program end to end for each test. Avvio copies the data folders shipped beside the
 * exe into a fresh temp folder, lets the test seed files there (Config/init.xml, Sync/IN), then
 * queues Program.Main onto one shared STA thread that keeps pumping messages between runs. Tests
 * poll every 100 ms, for up to 30 s, for a form or a state, read controls through Leggi on the UI
 * thread and act through Invoke or BeginInvoke. They then check the database with count queries
 * through QDB. Dispose moves the state machine to CLOSE and waits for Main to return, so the next
 * start can reset the statics in Azzera.
 */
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
        /// <summary>
        /// Work for the UI thread; each Avvio adds one action that runs Main to its end.
        /// </summary>
        static readonly BlockingCollection<Action> coda = new BlockingCollection<Action>();
        /// <summary>
        /// Declared after coda, so the queue already exists when the thread's loop first reads it;
        /// the thread is made once per process.
        /// </summary>
        static readonly Thread ui = Avvia();
        /// <summary>A control of the UI thread, made at the first start: what the tests read goes through it.</summary>
        static Control ponte;
        /// <summary>
        /// Set once ponte has a handle; Leggi blocks on it until the first start has made ponte.
        /// </summary>
        static readonly ManualResetEvent pronto = new ManualResetEvent(false);

        /// <summary>
        /// The loop waits up to 20 ms for queued work and otherwise runs DoEvents; as a background
        /// thread it does not keep the test process alive.
        /// </summary>
        static Thread Avvia()
        {
            // Between starts it keeps pumping: Mono's context may have made this the thread other
            // tests' callbacks are posted to.
            Thread t = new Thread(() => { for (Action a; ; ) if (coda.TryTake(out a, 20)) a(); else Application.DoEvents(); }) { IsBackground = true };
            // WinForms windows and dialogs need a single-threaded apartment, and the apartment
            // must be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        }

        /// <summary>
        /// What leggi reads of the program's forms and controls, read on the UI thread: the
        /// program opens and closes forms there meanwhile (Application.OpenForms is a plain list).
        /// </summary>
        public static T Leggi<T>(Func<T> leggi)
        {
            pronto.WaitOne();
            // On the UI thread itself, BeginInvoke followed by a wait would block the very thread
            // that must run the call, so the read runs directly.
            if (!ponte.InvokeRequired) return leggi();
            // EndInvoke gives the delegate's result back as an object, hence the cast to T; the 30
            // s limit turns a hung UI thread into an error instead of a hang.
            IAsyncResult r = ponte.BeginInvoke(leggi);
            if (!r.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("the UI thread does not answer");
            return (T)ponte.EndInvoke(r);
        }

        /// <summary>
        /// False until the first start; after that every start resets the statics.
        /// </summary>
        static bool avviato;

        /// <summary>
        /// A start after another in this process (the program's restart) begins with Program's and
        /// FrmMain's statics (the login, the state machine) as a new process has them.
        /// </summary>
        static void Azzera()
        {
            // The first start finds the statics fresh from type initialization, so there is
            // nothing to reset.
            if (!avviato) { avviato = true; return; }
            foreach (Type t in new[] { typeof(FrmMain), typeof(FrmMain).Assembly.GetType("Jalranex.Program") })
            {
                // Every static field that is not a constant, public or private, is cleared;
                // constants have no storage to set.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
                    f.SetValue(null, null);
                // Rerunning the static constructor restores the values the field initializers
                // give; fields without an initializer stay null. TypeInitializer is null for a
                // type without one, hence the ?.
                t.TypeInitializer?.Invoke(null, null);
            }
        }

        /// <summary>
        /// A new GUID folder per start, so no two tests share data files or a database file inside
        /// it.
        /// </summary>
        public readonly string cartella = Path.Combine(Path.GetTempPath(), "jalranex_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set in the finally once Main has returned; Dispose waits on it.
        /// </summary>
        readonly ManualResetEvent finito = new ManualResetEvent(false);

        /// <summary>
        /// prepara receives the folder after the copies and before the program starts; argv reaches
        /// Main as its command line, e.g. "reset_user".
        /// </summary>
        public Avvio(Action<string> prepara = null, params string[] argv)
        {
            string origine = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            // Copia skips any of these folders that is not present beside the exe.
            foreach (string cartellaDati in new[] { "Config", "Defs", "FilesTemplate", "Languages", "Skins", "Sync" })
                Copia(Path.Combine(origine, cartellaDati), Path.Combine(cartella, cartellaDati));
            prepara?.Invoke(cartella);
            // The program resolves its relative paths from the current directory, which is
            // process-wide.
            Directory.SetCurrentDirectory(cartella);
            MethodInfo main = typeof(FrmMain).Assembly.GetType("Jalranex.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // The constructor returns as soon as the run is queued; the test then polls for forms
            // while Main runs on the UI thread.
            coda.Add(() =>
            {
                // Mono's own context posts to the thread that first made one, which may be another
                // test's; the import's progress must come back to this thread.
                bool auto = WindowsFormsSynchronizationContext.AutoInstall;
                // With AutoInstall off, creating controls does not replace the context set below
                // with a WindowsFormsSynchronizationContext.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                // This run's own control: Contesto posts through its handle to the UI thread.
                Control qui = new Control();
                if (ponte == null)
                {
                    // Made only by the first start and kept for the whole process; reading Handle
                    // creates the window that BeginInvoke needs, and only then is pronto set.
                    ponte = new Control();
                    IntPtr h = ponte.Handle;
                    pronto.Set();
                }
                // Set before Main, so BackgroundWorker and other code that captures the current
                // context post back through qui.
                SynchronizationContext.SetSynchronizationContext(new Contesto(qui));
                Azzera();
                // Main takes a string[], so argv is its single argument inside the object[];
                // Invoke returns only when Main does, that is, when the program's message loop
                // ends.
                try { main.Invoke(null, new object[] { argv }); }
                finally
                {
                    // Windows left open (the licence notice) go with this run.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    qui.Dispose();
                    // What is posted to this thread between starts runs with no finished run's context.
                    SynchronizationContext.SetSynchronizationContext(null);
                    WindowsFormsSynchronizationContext.AutoInstall = auto;
                    // Lets Dispose return.
                    finito.Set();
                }
            });
        }

        /// <summary>
        /// Routes Post (asynchronous) and Send (synchronous) to the UI thread through the control's
        /// BeginInvoke and Invoke.
        /// </summary>
        sealed class Contesto : SynchronizationContext
        {
            readonly Control qui;
            /// <summary>
            /// Reading Handle creates it now, on the UI thread, so calls from other threads have a
            /// window to post to.
            /// </summary>
            public Contesto(Control qui) { this.qui = qui; IntPtr h = qui.Handle; }
            public override void Post(SendOrPostCallback d, object stato) { qui.BeginInvoke(d, stato); }
            public override void Send(SendOrPostCallback d, object stato) { qui.Invoke(d, stato); }
            /// <summary>
            /// Every copy is this same instance, so all of them post through the same control.
            /// </summary>
            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>
        /// Recursive copy; the target folder is new, so File.Copy never meets an existing file.
        /// </summary>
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
                // The test runs on the UI thread inside Leggi; forms not yet shown, or hidden,
                // never match.
                Form f = Leggi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.IsHandleCreated && x.Visible && test(x)));
                if (f != null) return f;
                Thread.Sleep(100);
            }
            // The message lists each open form, marking the invisible ones, to show what appeared
            // instead.
            throw new TimeoutException("form not shown; open: " + Leggi(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().FullName + (f.Visible ? "" : " (hidden)")))));
        }

        public T Attendi<T>() where T : Form { return (T)Attendi(f => f is T); }

        /// <summary>
        /// Reads gestoreStato from the test thread; it stays null until the program has made it.
        /// </summary>
        public void Stato(GestioneStato.STATI atteso)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (FrmMain.gestoreStato == null || FrmMain.gestoreStato.StatoCorrente != atteso)
            {
                if (sw.Elapsed.TotalSeconds > 30) throw new TimeoutException("state " + atteso + " not reached");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Invoke waits for the action and rethrows its exceptions to the caller, so a failed
        /// Assert inside Fai fails the test.
        /// </summary>
        public static void Fai(Control c, Action a) { c.Invoke(a); }

        /// <summary>
        /// Searches all descendants; Single throws when no control, or more than one, has the name.
        /// </summary>
        public static Control Trova(Control c, string nome) { return c.Controls.Find(nome, true).Single(); }

        /// <summary>Clicks without waiting, as the click may open a modal window.</summary>
        public static void Clic(Control c, string nome) { c.BeginInvoke((Action)(() => ((Button)Trova(c, nome)).PerformClick())); }

        public static void Scrivi(Control c, string nome, string testo) { Fai(c, () => Trova(c, nome).Text = testo); }

        /// <summary>Closes the message box whose text contains the given words.</summary>
        public void ChiudiMessaggio(string testo)
        {
            // Matched by type name, as the message box type is not referenced here.
            Form box = Attendi(f => f.GetType().Name == "MessageBoxForm" && Testi(f).Contains(testo));
            Fai(box, () => box.Close());
        }

        static string Testi(Control c)
        {
            // Collects the control's own text, every descendant's text recursively, and a private
            // msgbox_text field when the type has one, so text the box draws instead of holding in
            // a child control is searched too.
            return c.Text + string.Concat(c.Controls.Cast<Control>().Select(Testi)) + (c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(c) ?? "");
        }

        public void Dispose()
        {
            // With no FrmMain open, Dispose only waits for Main to end.
            Form main = Leggi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmMain));
            if (main != null)
                Fai(main, () => FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE));
            // Waits at most 30 s and does not throw on a timeout.
            finito.WaitOne(30000);
        }
    }

    public class MainAppTests
    {
        /// <summary>
        /// Encrypts as the program stores passwords, so values written into init.xml and the
        /// expected values compare equal.
        /// </summary>
        static string Cifra(string s) { return QSecurity.Cifra(s, "YOUR_PRODUCT_KEY"); }

        /// <summary>
        /// The integer in the first column of the first row of the query's result.
        /// </summary>
        internal static int Conta(string sql)
        {
            using (QDB q = new QDB())
            {
                q.SetQuery(sql);
                return q.GetRecordInteger(0, 0);
            }
        }

        /// <summary>
        /// Written before the start; with ADMIN the program goes straight to FrmReady, while with
        /// another code the tests below meet FrmLogin first.
        /// </summary>
        internal static void Operatore(string cartella, string codice, string password)
        {
            QXml xml = new QXml(Path.Combine(cartella, "Config", "init.xml"));
            xml.SetXmlValue("Operatore.codice", codice);
            xml.SetXmlValue("Operatore.password", Cifra(password));
        }

        static string Riga(params object[] campi)
        {
            // Fixed-width line: (value, width) pairs, numbers padded with zeros, text with spaces.
            string r = "";
            // Example: Riga(5, 6, "OP1", 5) gives "000005OP1  ". PadLeft and PadRight never cut,
            // so a longer value overruns its width.
            for (int i = 0; i < campi.Length; i += 2)
                r += campi[i] is int ? ((int)campi[i]).ToString().PadLeft((int)campi[i + 1], '0') : ((string)campi[i]).PadRight((int)campi[i + 1]);
            return r;
        }

        static string Cliente(int codice, string nome, int centrale, int versione, int centrale2 = 0, int versione2 = 0)
        {
            // The customer record is 153 characters wide: code 6, name 40, three empty text fields
            // of 40, 30 and 20, then the first panel type and version and the second panel type
            // and version, 4 each, and a final 0 of width 1.
            return Riga(codice, 6, nome, 40, "", 40, "", 30, "", 20, centrale, 4, versione, 4, centrale2, 4, versione2, 4, 0, 1);
        }

        /// <summary>Customers 1 Foggy, 2 Bik3 (with a stored programming), 3 unknown panel, 4 two panels.</summary>
        static void ClientiDiProva(string cartella)
        {
            Operatore(cartella, "ADMIN", "NOPASSWORD");
            string sync = Path.Combine(cartella, "Sync", "IN");
            // Customer 3 has panel type 12, which the program refuses; customer 4 has two panels,
            // so a choice form appears.
            File.WriteAllLines(Path.Combine(sync, "clienti.txt"), new[] {
                Cliente(1, "Foggy", 998, 0), Cliente(2, "Bik3", 160, 256), Cliente(3, "Ignota", 12, 1), Cliente(4, "Due", 160, 256, 998, 0) });
            // The stored programming of customer 2, imported into log_eeprom_centrali.
            File.WriteAllText(Path.Combine(sync, "log_eeprom_centrali.xml"),
                "<NewDataSet><log_eeprom_centrali><CodiceCliente>2</CodiceCliente><CodiceCentrale>160</CodiceCentrale><Versione>256</Versione>" +
                "<DataOra>20240101120000</DataOra><Descrizione>prova</Descrizione></log_eeprom_centrali></NewDataSet>");
        }

        [Fact]
        public void All_avvio_Sync_IN_si_importa_nelle_tabelle()
        {
            using (Avvio a = new Avvio(c =>
            {
                ClientiDiProva(c);
                string sync = Path.Combine(c, "Sync", "IN");
                // users.txt is zipped with no subfolders and an empty filter, so every file in zip
                // goes in.
                string zipDir = Directory.CreateDirectory(Path.Combine(c, "zip")).FullName;
                File.WriteAllLines(Path.Combine(zipDir, "users.txt"), new[] { Riga("OP1", 10, Cifra("x"), 40, 1, 1) });
                new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(Path.Combine(sync, "dati.zip"), zipDir, false, "");
                // Deletes customer 3 after the four are imported, so the count at 689 is 3.
                File.WriteAllLines(Path.Combine(sync, "clienti.del.txt"), new[] { Cliente(3, "Ignota", 12, 1) });
                File.WriteAllLines(Path.Combine(sync, "log_remote_r.rep.txt"), new[] { Riga("20240101120000000", 17, 1, 6, 998, 4, "chiamata", 200) });
                // The file name gives panel type 118 and version 512; the bytes 1, 2, 3 are "AQID"
                // in Base64, as 693 expects.
                File.WriteAllBytes(Path.Combine(sync, "Update.118.512.default.bin"), new byte[] { 1, 2, 3 });
            }))
            {
                a.Stato(GestioneStato.STATI.READY);
                Assert.Equal(1, Conta("select count(*) from users where codice='OP1' and Enable=1"));
                Assert.Equal(3, Conta("select count(*) from clienti"));
                Assert.Equal(0, Conta("select count(*) from clienti where codice=3"));
                Assert.Equal(1, Conta("select count(*) from log_remote_r where CodiceCentrale=998 and Descrizione='chiamata'"));
                Assert.Equal(1, Conta("select count(*) from log_eeprom_centrali where CodiceCliente=2 and DataOra='20240101120000'"));
                Assert.Equal(1, Conta("select count(*) from centrali where codice=118 and versione=512 and EEPromDefault='AQID'"));
                // Every import consumes its file.
                Assert.Empty(Directory.GetFiles(Path.Combine(a.cartella, "Sync", "IN")));
            }
        }

        [Fact]
        public void Un_nuovo_cliente_salvato_da_FrmNewCli_compare_in_FrmListaClienti()
        {
            using (Avvio a = new Avvio(c => Operatore(c, "ADMIN", "NOPASSWORD")))
            {
                Avvio.Clic(a.Attendi<FrmReady>(), "btnClienti");
                Avvio.Clic(a.Attendi<FrmListaClienti>(), "btnNuovo");
                Form nuovo = a.Attendi<FrmNewCli>();
                Avvio.Scrivi(nuovo, "nome", "Rossi");
                Avvio.Fai(nuovo, () =>
                {
                    ComboBox cmb = (ComboBox)Avvio.Trova(nuovo, "codice_centrale");
                    // Picks the panel type 998 version 0; FindIndex gives -1 when it is absent,
                    // which leaves nothing selected.
                    cmb.SelectedIndex = cmb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().EndsWith("(998 / 0)"));
                });
                Avvio.Clic(nuovo, "btnSalva");
                Form lista = a.Attendi<FrmListaClienti>();
                Assert.Contains("Rossi", Avvio.Leggi(() => string.Join(",", ((DataGridView)Avvio.Trova(lista, "dg")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nome"].Value))));
                Assert.Equal(1, Conta("select count(*) from clienti where nome='Rossi' and codice_centrale=998 and versione=0 and clienti_exported_=0"));
            }
        }

        /// <summary>Opens the customer's panel from the customer list; durante runs while it opens.</summary>
        static void CaricaCentrale(Avvio a, int cliente, Action durante = null)
        {
            Form main = a.Attendi<FrmMain>();
            // BeginInvoke lets durante run while the state changes are still in progress, which
            // can block behind a modal window such as a message or the panel choice.
            IAsyncResult fatto = main.BeginInvoke((Action)(() =>
            {
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.MOSTRA_CLIENTI);
                FrmMain.gestoreStato.codiceCliente = cliente;
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.LOAD_CENTRALE);
            }));
            durante?.Invoke();
            // Fails the test when the three state changes do not finish within 30 s.
            Assert.True(fatto.AsyncWaitHandle.WaitOne(30000));
        }

        [Fact]
        public void LOAD_CENTRALE_apre_la_libreria_del_tipo_di_centrale()
        {
            using (Avvio a = new Avvio(ClientiDiProva))
            {
                a.Stato(GestioneStato.STATI.READY);
                CaricaCentrale(a, 1);
                Assert.Equal(GestioneStato.STATI.LOAD_CENTRALE, FrmMain.gestoreStato.StatoCorrente);
                // The panel's library is compared by type name.
                Assert.Equal("Foggy.FoggyClass", FrmMain.gestoreStato.centraleLIB.GetType().FullName);
                a.Attendi(f => f.GetType().Namespace.StartsWith("Foggy"));

                CaricaCentrale(a, 2);
                Assert.Equal("Bik3.Bik3Class", FrmMain.gestoreStato.centraleLIB.GetType().FullName);
                a.Attendi(f => f.GetType().Namespace.StartsWith("Bik3"));

                // Unknown type 12: the message is closed and the state goes back to the customer
                // list.
                CaricaCentrale(a, 3, () => a.ChiudiMessaggio("Centrale non gestita"));
                Assert.Equal(GestioneStato.STATI.MOSTRA_CLIENTI, FrmMain.gestoreStato.StatoCorrente);

                CaricaCentrale(a, 4, () =>
                {
                    // Closing the choice without OK abandons the load.
                    Form scelta = a.Attendi<FrmSceltaCentrale>();
                    Avvio.Fai(scelta, () => scelta.Close());
                });
                Assert.Equal(GestioneStato.STATI.MOSTRA_CLIENTI, FrmMain.gestoreStato.StatoCorrente);
            }
        }

        [Fact]
        public void Al_primo_avvio_si_importano_le_programmazioni_di_default_e_l_editor_Bik3_si_apre_su_quella()
        {
            using (Avvio a = new Avvio(c =>
            {
                Operatore(c, "ADMIN", "NOPASSWORD");
                File.WriteAllLines(Path.Combine(c, "Sync", "IN", "clienti.txt"), new[] { Cliente(5, "Nuovo", 160, 256) });
            }))
            {
                a.Stato(GestioneStato.STATI.READY);
                // no programming stored yet: both EEPROM versions are offered
                CaricaCentrale(a, 5, () =>
                {
                    FrmSceltaCentrale scelta = a.Attendi<FrmSceltaCentrale>();
                    // Picks type 160 version 256 through the form's key and marks OK before
                    // closing.
                    Avvio.Fai(scelta, () => { scelta.key_pressed = "160~256"; scelta.premuto_ok = true; scelta.Close(); });
                });
                Bik3.Windows.ActiveForm af = (Bik3.Windows.ActiveForm)a.Attendi(f => f is Bik3.Windows.ActiveForm);
                Assert.Contains("Tipo centrale: Bik3 160", Avvio.Leggi(() => FrmMain.frmActionBar.lbl_Title.Text));
                Avvio.Fai(af, () =>
                {
                    // Runs on the UI thread inside Fai; each Assert's failure comes back through
                    // Invoke.
                    af.btnManageEE_Click(null, EventArgs.Empty);
                    Assert.Equal(5, ((TrackBar)Avvio.Trova(af, "qtrbarAssFumo")).Value);
                    Assert.NotEqual("", Avvio.Trova(af, "cmbNazione").Text);
                    // tab Telefonico: the first phone number is empty, not sixteen zeros
                    TabControl schede = (TabControl)Avvio.Trova(af, "tabControlMain");
                    schede.SelectedTab = schede.TabPages["tabPageTelefonico"];
                    Assert.Equal("", Avvio.Trova(af, "txtNumTelNTel").Text);
                });
            }
        }

        [Fact]
        public void Al_primo_avvio_su_MariaDB_le_tabelle_del_programma_tengono_intera_la_programmazione_di_default_Xtream()
        {
            // Needs a MariaDB or MySQL server listening on the local machine.
            const string mariaDB = "Database=jalranex;User ID=jalranex;Password=jalranex;Server=127.0.0.1";
            using (Avvio a = new Avvio(c =>
            {
                Operatore(c, "ADMIN", "NOPASSWORD");
                QXml xml = new QXml(Path.Combine(c, "Config", "init.xml"));
                // Points the program at the same database through init.xml.
                xml.SetXmlValue("QDB3.SQLite.driver", "MYSQL5");
                xml.SetXmlValue("QDB3.SQLite.c_string", mariaDB);
                // a new database: the program makes every table
                using (QDB q = new QDB(QDB.DRIVERS.MYSQL5, mariaDB))
                    foreach (string def in Directory.GetFiles(Path.Combine(c, "Defs", "IN"), "*.def"))
                        q.ExecuteQuery("DROP TABLE IF EXISTS " + Path.GetFileNameWithoutExtension(def));
                // a table whose numeric column DESCRIBE gives with no width (as MySQL 8 does every
                // int), and a def that adds a text column sized by DESTLEN alone
                using (QDB q = new QDB(QDB.DRIVERS.MYSQL5, mariaDB))
                    q.ExecuteQuery("CREATE TABLE log_remote_r (Timestamp varchar(17), CodiceCliente int, CodiceCentrale int unsigned, Descrizione varchar(200))");
                // Adds a text column Nota sized only by DESTLEN=40; 815 checks the width in
                // information_schema.
                File.AppendAllText(Path.Combine(c, "Defs", "IN", "log_remote_r.def"), "T;0;Nota;DESTLEN=40\n");
                File.WriteAllLines(Path.Combine(c, "Sync", "IN", "log_remote_r.iup.txt"), new[] { Riga("20240101120000000", 17, 1, 6, 998, 4, "chiamata", 200) });
            }))
            {
                a.Stato(GestioneStato.STATI.READY);
                Assert.Equal(1, Conta("select count(*) from log_remote_r where CodiceCentrale=998 and Descrizione='chiamata'"));
                Assert.Equal(40, Conta("select character_maximum_length from information_schema.columns where table_schema='jalranex' and table_name='log_remote_r' and column_name='Nota'"));
                // The default Xtream image from the shipped zip must come back whole from
                // EEPromDefault, compared in Base64.
                MemoryStream immagine = new MemoryStream();
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(Path.Combine(Path.GetDirectoryName(typeof(FrmMain).Assembly.Location), "Sync", "IN", "centrali.default.zip")))
                    zip.GetInputStream(zip.GetEntry("Update.117.512.default.bin")).CopyTo(immagine);
                using (QDB q = new QDB())
                {
                    Assert.True(q.SetQuery("select EEPromDefault from centrali where codice=117 and versione=512"), q.GetLastErrorString());
                    Assert.Equal(Convert.ToBase64String(immagine.ToArray()), q.GetRecordString(0, "EEPromDefault"));
                }
            }
        }

        [Fact]
        public void Il_primo_avvio_chiede_l_amministratore_e_arriva_a_READY()
        {
            // No operator in init.xml, so the program asks for the administrator first.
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
                // The code is stored as ADMIN whatever name was typed.
                Assert.Equal("ADMIN", xml.GetXmlValue("Operatore.codice"));
                Assert.Equal(Cifra("segreta"), xml.GetXmlValue("Operatore.password"));
                // After READY the licence notice appears.
                a.Attendi<FrmNotRegistered>();
            }
        }

        [Fact]
        public void reset_user_porta_alla_configurazione_dell_amministratore()
        {
            // Although init.xml holds OP1, reset_user brings the administrator form, and its OK is
            // accepted as it stands.
            using (Avvio a = new Avvio(c => Operatore(c, "OP1", "giusta"), "reset_user"))
            {
                Avvio.Clic(a.Attendi<FrmCfgAdmin>(), "btnOk");
                a.Stato(GestioneStato.STATI.READY);
            }
        }

        [Fact]
        public void L_operatore_con_password_passa_dal_login_che_rifiuta_la_password_sbagliata()
        {
            using (Avvio a = new Avvio(c => Operatore(c, "OP1", "giusta")))
            {
                FrmLogin login = a.Attendi<FrmLogin>();
                // The login shows the stored operator code; Invoke returns an object, which
                // Assert.Equal compares with the string.
                Assert.Equal("OP1", login.Invoke((Func<string>)(() => login.cmbCodage.Text)));
                Avvio.Scrivi(login, "txtPw", "sbagliata");
                Avvio.Clic(login, "btnOk");
                a.ChiudiMessaggio("Password non corretta");
                login = a.Attendi<FrmLogin>();
                // gestoreStato may still be null here, which counts as NONE.
                Assert.NotEqual(GestioneStato.STATI.READY, FrmMain.gestoreStato?.StatoCorrente ?? GestioneStato.STATI.NONE);
                Avvio.Scrivi(login, "txtPw", "giusta");
                Avvio.Clic(login, "btnOk");
                a.Stato(GestioneStato.STATI.READY);
                // The title greets the operator by code.
                Assert.Equal("Benvenuto OP1", Avvio.Leggi(() => FrmMain.frmActionBar.lbl_Title.Text));
            }
        }
    }
}
