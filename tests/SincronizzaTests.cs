/*
 * Tests the FrmSincronizza screen against a local FTP server. Each test first empties the server
 * with `Server` and writes the program's FTP settings with `Prepara`. `Avvia` opens the screen for
 * a state and presses START. When the sync asks for a restart, `ChiudiRiavvio` answers it and
 * `Riavvia` starts a second run on a copy of the first run's folder, so the tests can check what
 * the restart applies. The last test restarts a real `mono` process instead, and clicks through
 * its windows with xdotool.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using CalvaTix;
using CalvaTix.QDB3;
using FluentFTP;
using ICSharpCode.SharpZipLib.Zip;
using Jalranex;
using Jalranex.Class;
using Jalranex.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// FrmSincronizza against the vsftpd that .ci/services starts on 127.0.0.1:2121 (user jalranex,
    /// active mode only); init.xml's two servers both point at it.
    /// </summary>
    public class SincronizzaTests
    {
        /// <summary>
        /// Encrypts a value the way `init.xml` and `user.xml` store passwords, so the tests can
        /// write and compare stored passwords.
        /// </summary>
        static string Cifra(string s) { return QSecurity.Cifra(s, "YOUR_PRODUCT_KEY"); }

        /// <summary>The server, emptied.</summary>
        static FtpClient Server()
        {
            // Active mode (`PORT`), since the server accepts no passive transfers. The client is
            // returned still connected and is not disposed by its callers.
            FtpClient ftp = new FtpClient("127.0.0.1", "jalranex", "jalranex", 2121);
            ftp.Config.DataConnectionType = FtpDataConnectionType.PORT;
            ftp.Connect();
            // Clears only the root listing: each top-level folder and file is deleted.
            foreach (FtpListItem i in ftp.GetListing("/"))
                if (i.Type == FtpObjectType.Directory) ftp.DeleteDirectory(i.FullName); else ftp.DeleteFile(i.FullName);
            return ftp;
        }

        static void Prepara(string cartella, string codice, string password = "jalranex")
        {
            // Logs in as `codice` with password "NOPASSWORD", then points both configured servers
            // at the local one.
            MainAppTests.Operatore(cartella, codice, "NOPASSWORD");
            QXml xml = new QXml(Path.Combine(cartella, "Config", "init.xml"));
            foreach (string server in new[] { "DRAMEVAN", "Customer" })
            {
                xml.SetXmlValue("Ftp." + server + ".Host", "127.0.0.1");
                xml.SetXmlValue("Ftp." + server + ".User", "jalranex");
                xml.SetXmlValue("Ftp." + server + ".Port", "2121");
                // "0" turns passive mode off in the program, to match the server.
                xml.SetXmlValue("Ftp." + server + ".PassiveMode", "0");
            }
            // This server's password is stored with '=' turned into '*'; the other one is stored
            // as it is encrypted.
            xml.SetXmlValue("Ftp.DRAMEVAN.Pass", Cifra("jalranex").Replace("=", "*"));
            // The update folder is only set on this server, which is the one the update test
            // reads.
            xml.SetXmlValue("Ftp.DRAMEVAN.Directories.Update_dir", "/update");
            // Only this password varies, so a wrong one can be given to test the connection error.
            xml.SetXmlValue("Ftp.Customer.Pass", Cifra(password));
        }

        /// <summary>Opens the screen of the given state and presses START; gives the screen's lines.</summary>
        static Func<string> Avvia(Avvio a, GestioneStato.STATI stato)
        {
            a.Stato(GestioneStato.STATI.READY);
            Form main = a.Attendi<FrmMain>();
            // The state change has to run on the main form's UI thread, through
            // `FrmMain.gestoreStato`.
            Avvio.Fai(main, () => FrmMain.gestoreStato.CambiaStato(stato));
            FrmSincronizza sinc = a.Attendi<FrmSincronizza>();
            Avvio.Clic(sinc, "btnInviaRicevi");
            // Returned as a function so the caller reads the grid later, once the sync has written
            // its lines. Rows are joined with "\n".
            return () => Avvio.Leggi(() => string.Join("\n", ((DataGridView)Avvio.Trova(sinc, "dg")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
        }

        /// <summary>
        /// Answers the restart request. xunit runs the tests in an AppDomain of their own, which has
        /// no entry assembly: there the program's Application.Restart throws instead of starting the
        /// test runner again, after RESTART has closed the screen.
        /// </summary>
        static void ChiudiRiavvio(Avvio a)
        {
            // A precondition: with an entry assembly `Application.Restart` would really restart,
            // and the screen's closing could not be awaited this way.
            Assert.Null(System.Reflection.Assembly.GetEntryAssembly());
            a.ChiudiMessaggio("riavviare");
            // Polls every 100 ms, for up to 30 s, until no FrmSincronizza is open.
            Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(100); return !Avvio.Leggi(() => Application.OpenForms.OfType<FrmSincronizza>().Any()); }, 30000));
        }

        /// <summary>The restarted program: a new run in a copy of this run's folder.</summary>
        static Avvio Riavvia(Avvio a)
        {
            // The old run must be answered and disposed before the new one starts, so only one
            // program instance is running.
            ChiudiRiavvio(a);
            a.Dispose();
            return new Avvio(c =>
            {
                // The copy runs in the new run's setup, so it takes the folder as the first run
                // left it, including whatever the sync downloaded. Existing files in `c` are
                // overwritten.
                foreach (string f in Directory.GetFiles(a.cartella, "*", SearchOption.AllDirectories))
                {
                    string g = c + f.Substring(a.cartella.Length);
                    Directory.CreateDirectory(Path.GetDirectoryName(g));
                    File.Copy(f, g, true);
                }
            });
        }

        /// <summary>
        /// Builds an in-memory zip holding one UTF-8 entry.
        /// </summary>
        static byte[] Zip(string nome, string testo)
        {
            MemoryStream m = new MemoryStream();
            using (ZipOutputStream z = new ZipOutputStream(m))
            {
                z.PutNextEntry(new ZipEntry(nome));
                byte[] b = Encoding.UTF8.GetBytes(testo);
                z.Write(b, 0, b.Length);
            }
            // `ToArray` comes after the using block because closing the zip stream writes the
            // archive's end records; a closed `MemoryStream` still returns its bytes.
            return m.ToArray();
        }

        [Fact]
        public void L_operatore_invia_i_suoi_dati_all_ADMIN_e_importa_quelli_in_attesa()
        {
            // Data waiting on the server for OP1: a zip with one customer, code 8, which the
            // program must import.
            FtpClient server = Server();
            server.UploadBytes(Zip("clienti.xml", "<data><clienti><codice>8</codice><nome>Bianchi</nome><codice_centrale>998</codice_centrale><versione>0</versione></clienti></data>"),
                "/OP1/download/data_1.zip", FtpRemoteExists.Overwrite, true);
            using (Avvio a = new Avvio(c => Prepara(c, "OP1")))
            {
                // The local customer (code 7) is inserted once the program is READY. It must be in
                // the file that OP1 sends to ADMIN.
                a.Stato(GestioneStato.STATI.READY);
                using (QDB q = new QDB())
                {
                    QParam p = new QParam();
                    p.Add("codice", 7);
                    p.Add("nome", "Verdi");
                    q.Insert("clienti", p);
                }
                Avvia(a, GestioneStato.STATI.SYNC_PC_SERVER);
                // The imported customer is only visible after the restart, which is why the count
                // is read in the second run.
                using (Avvio b = Riavvia(a))
                {
                    b.Stato(GestioneStato.STATI.READY);
                    Assert.Equal(1, MainAppTests.Conta("select count(*) from clienti where codice=8 and nome='Bianchi'"));
                }
            }
            // Exactly one file reaches ADMIN's download folder, named "OP1_" followed by 14
            // digits. It carries the customer inserted above.
            FtpListItem inviato = server.GetListing("/ADMIN/download").Single();
            Assert.Matches(@"^OP1_\d{14}\.zip$", inviato.Name);
            Assert.True(server.DownloadBytes(out byte[] zip, inviato.FullName));
            using (ZipFile z = new ZipFile(new MemoryStream(zip)))
                Assert.Contains("Verdi", new StreamReader(z.GetInputStream(z.GetEntry("clienti.xml"))).ReadToEnd());
            // Files taken from OP1's download folder are removed from the server.
            Assert.Empty(server.GetListing("/OP1/download"));
        }

        [Fact]
        public void Le_credenziali_in_attesa_anche_da_sole_chiedono_il_riavvio_che_le_applica()
        {
            // Only a `user.xml` is waiting, with a new password for OP1. This alone must trigger
            // the restart.
            Server().UploadBytes(Encoding.UTF8.GetBytes("<root><codice>OP1</codice><password>" + Cifra("nuova") + "</password></root>"),
                "/OP1/user.xml", FtpRemoteExists.Overwrite, true);
            using (Avvio a = new Avvio(c => Prepara(c, "OP1")))
            {
                Avvia(a, GestioneStato.STATI.SYNC_PC_SERVER);
                using (Avvio b = Riavvia(a))
                {
                    FrmLogin login = b.Attendi<FrmLogin>();
                    // The restarted run's `init.xml` already holds the new password, and the login
                    // then accepts it.
                    Assert.Equal(Cifra("nuova"), new QXml(Path.Combine(b.cartella, "Config", "init.xml")).GetXmlValue("Operatore.password"));
                    Avvio.Scrivi(login, "txtPw", "nuova");
                    Avvio.Clic(login, "btnOk");
                    b.Stato(GestioneStato.STATI.READY);
                }
            }
        }

        [Fact]
        public void L_amministratore_crea_una_cartella_con_user_xml_per_ogni_operatore()
        {
            FtpClient server = Server();
            using (Avvio a = new Avvio(c => Prepara(c, "ADMIN")))
            {
                a.Stato(GestioneStato.STATI.READY);
                using (QDB q = new QDB())
                    foreach (object[] u in new[] { new object[] { "OP1", Cifra("uno"), 1 }, new object[] { "OP2", Cifra("due"), 0 } })
                    {
                        QParam p = new QParam();
                        p.Add("codice", u[0]);
                        p.Add("password", u[1]);
                        p.Add("Enable", u[2]);
                        q.Insert("users", p);
                    }
                Avvia(a, GestioneStato.STATI.SYNC_PC_SERVER);
                a.ChiudiMessaggio("Sincronizzazione eseguita con successo");
            }
            // Downloads one operator's `user.xml` and returns its code and password joined by a
            // space.
            string Utente(string codice)
            {
                Assert.True(server.DownloadBytes(out byte[] xml, "/" + codice + "/user.xml"));
                XElement root = XDocument.Parse(Encoding.ASCII.GetString(xml)).Root;
                return root.Element("codice").Value + " " + root.Element("password").Value;
            }
            Assert.Equal("OP1 " + Cifra("uno"), Utente("OP1"));
            // A disabled operator gets a folder too, with a password that is not its own.
            string due = Utente("OP2");
            Assert.StartsWith("OP2 ", due);
            Assert.NotEqual("OP2 " + Cifra("due"), due);
        }

        [Fact]
        public void L_aggiornamento_scarica_solo_una_versione_piu_nuova_della_propria()
        {
            FtpClient server = Server();
            // The program's own version, read by reflection from `Program.VERSION`. Its first
            // dot-separated part is the major number.
            string versione = (string)typeof(FrmMain).Assembly.GetType("Jalranex.Program").GetField("VERSION").GetValue(null);
            int major = int.Parse(versione.Split('.')[0]);
            using (Avvio a = new Avvio(c => Prepara(c, "ADMIN")))
            {
                // A server without the update folder is an error, and the screen can start again.
                Avvia(a, GestioneStato.STATI.UPDATE_APP);
                a.ChiudiMessaggio("Si sono verificati errori nella connessione ftp");
                // An archive named after the current version is not newer, so it must not be
                // downloaded and `Sync/IN` stays empty.
                server.UploadBytes(new byte[] { 1 }, "/update/" + versione + ".zip", FtpRemoteExists.Overwrite, true);
                Avvio.Clic(a.Attendi<FrmSincronizza>(), "btnInviaRicevi");
                a.ChiudiMessaggio("Sincronizzazione eseguita con successo");
                string sync = Path.Combine(a.cartella, "Sync", "IN");
                Assert.Empty(Directory.GetFiles(sync));

                // 10 comes after 9 as a number, not as text.
                foreach (int v in new[] { major + 9, major + 10 })
                    server.UploadBytes(new byte[] { 2 }, "/update/" + v + ".0.zip", FtpRemoteExists.Overwrite, true);
                Avvio.Clic(a.Attendi<FrmSincronizza>(), "btnInviaRicevi");
                // A downloaded update asks for the restart.
                ChiudiRiavvio(a);
                Assert.Equal(new[] { (major + 10) + ".0.zip" }, Directory.GetFiles(sync).Select(Path.GetFileName));
            }
        }

        [Fact]
        public void Una_password_sbagliata_da_l_errore_di_connessione()
        {
            // Only empties the server. The Customer password in `init.xml` is then set to a wrong
            // one, so the login is refused.
            Server();
            using (Avvio a = new Avvio(c => Prepara(c, "OP1", "sbagliata")))
            {
                Func<string> righe = Avvia(a, GestioneStato.STATI.SYNC_PC_SERVER);
                a.ChiudiMessaggio("Si sono verificati errori nella connessione ftp");
                Assert.Contains("Connessione al server ftp 127.0.0.1 in corso... NON OK\nImpossibile stabilire la connessione con il server ftp NON OK", righe());
            }
        }

        /// <summary>
        /// Waits up to 30 s for a shown window of the program whose name matches (Mono gives each
        /// control an X window named by its text), and clicks it.
        /// </summary>
        static void Clic(string nome)
        {
            // `nome` is placed inside single quotes as a regular expression for window names.
            // `head -1` takes the first match, and `[ $w ]` gives a non-zero exit when `xdotool`
            // found nothing within its 30 s.
            Process x = Process.Start(new ProcessStartInfo("sh", "-c \"w=$(timeout 30 xdotool search --sync --onlyvisible --name '" + nome +
                "' | head -1); [ $w ] && xdotool mousemove --window $w 5 5 click 1\"") { UseShellExecute = false });
            x.WaitForExit();
            Assert.True(x.ExitCode == 0, nome + " not shown");
        }

        /// <summary>
        /// The restart of a real process (in the tests' AppDomain it throws, see ChiudiRiavvio): the
        /// program from a copy of the build output under the tests' display, driven with xdotool.
        /// </summary>
        [Fact]
        public void Dopo_il_riavvio_resta_solo_il_nuovo_processo()
        {
            Server().UploadBytes(Encoding.UTF8.GetBytes("<root><codice>OP1</codice><password>" + Cifra("NOPASSWORD") + "</password></root>"),
                "/OP1/user.xml", FtpRemoteExists.Overwrite, true);
            // The program runs from its own copy of the build output, so its `init.xml` and data
            // are separate from other runs.
            string cartella = Path.Combine(Path.GetTempPath(), "jalranex_" + Guid.NewGuid().ToString("N"));
            string origine = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
            foreach (string f in Directory.GetFiles(origine, "*", SearchOption.AllDirectories))
            {
                string g = cartella + f.Substring(origine.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(g));
                File.Copy(f, g);
            }
            Prepara(cartella, "OP1");
            // `exec` replaces the shell, so `vecchio` is the mono process itself and its exit can
            // be awaited.
            ProcessStartInfo avvio = new ProcessStartInfo("sh", "-c \"exec mono Jalranex.exe >/dev/null 2>&1\"") { UseShellExecute = false, WorkingDirectory = cartella };
            // Makes Mono resolve file paths regardless of case and separator style.
            avvio.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process vecchio = Process.Start(avvio);
            // The restarted one is started by the exe's full path.
            Func<Process[]> nuovi = () => Process.GetProcesses().Where(p => { try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(cartella); } catch { return false; } }).ToArray();
            try
            {
                // The licence notice, the title once READY, the action bar, the screen, "riavviare".
                foreach (string nome in new[] { "^OK$", "^Benvenuto OP1$", "^Sincronizza.*Dati$", "^START$", "^OK$" })
                    Clic(nome);
                // The old process must end within 30 s, and exactly one process must then be
                // running from the folder.
                Assert.True(vecchio.WaitForExit(30000), "the old process is still running");
                Assert.Single(nuovi());
            }
            finally
            {
                // Leftover processes are killed whether the test passed or failed.
                if (!vecchio.HasExited) vecchio.Kill();
                foreach (Process p in nuovi()) p.Kill();
            }
        }
    }
}
