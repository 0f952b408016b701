/*
 * Runs the main MDI window of the client: it checks the operator's credentials from the
 * configuration at load time, shows the action bar, and hosts one docked child form at a time. A
 * BackgroundWorker imports everything left in the Sync\IN folder. It extracts zip archives,
 * applies configuration and program-file updates, moves language, help and .upd files into place,
 * and feeds data files to DataLoader. The worker never touches controls directly. It reports
 * snapshot ThreadMessage objects, and bgw_import_ProgressChanged turns them into status-strip
 * text, progress values, action-bar locking or closing the window. The static frmActionBar and
 * gestoreStato are shared with other forms.
 */
namespace Jalranex
{
    using ICSharpCode.SharpZipLib.Zip;
    using CalvaTix;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Jalranex.Bar;
    using Jalranex.Class;
    using Jalranex.Forms;

    public class FrmMain : Form
    {
        /// <summary>
        /// Shared toolbar docked at the top of this window. It is created in FrmMain_Load, or
        /// lazily by OpenActiveForm. SetTitleBarText and the sync handlers dereference it, so they
        /// need it to exist.
        /// </summary>
        public static FrmActionBar frmActionBar;
        public static Form frmOpBar;
        /// <summary>
        /// State manager built by the constructor around this form. FrmMain_Load,
        /// FrmMain_FormClosing and the END_SYNC handler drive it.
        /// </summary>
        public static GestioneStato gestoreStato;
        /// <summary>
        /// The single child form currently shown inside the MDI area, or null. CloseActiveForm
        /// clears it only after the child has really closed.
        /// </summary>
        private Form activeForm;
        public BackgroundWorker bgw_import;
        /// <summary>
        /// Field initializers run before the constructor, so Program.gestoreSkin must already exist
        /// when a FrmMain is created. LightGray is used when the skin defines no "Backcolor".
        /// </summary>
        private System.Drawing.Color backColor = Program.gestoreSkin.GetColor("Backcolor", System.Drawing.Color.LightGray);
        private IContainer components;
        /// <summary>
        /// Last window state seen by the polling timer. It is used to detect maximize and restore,
        /// which do not raise ResizeEnd.
        /// </summary>
        private FormWindowState old_win_state;
        private ToolStripProgressBar pgBar;
        private ToolStripProgressBar pgBarDetails;
        private ToolStripStatusLabel lblOperazioneCorrente;
        private ToolStripStatusLabel lblOperazioneCorrente2;
        private StatusStrip statusStrip;
        private Timer tmr_change_window_state;

        /// <summary>
        /// Sets up the state manager, then fits the window to the primary screen's working area. It
        /// maximizes on screens under 600 pixels high, where the 800x600 minimum size cannot fit.
        /// It also shrinks the form if either dimension exceeds the working area.
        /// </summary>
        public FrmMain()
        {
            this.InitializeComponent();
            gestoreStato = new GestioneStato(this);
            if (Screen.PrimaryScreen.WorkingArea.Height < 600.0)
            {
                base.WindowState = FormWindowState.Maximized;
            }
            if ((base.Height > Screen.PrimaryScreen.WorkingArea.Height) || (base.Width > Screen.PrimaryScreen.WorkingArea.Width))
            {
                base.Height = Screen.PrimaryScreen.WorkingArea.Height;
                base.Width = Screen.PrimaryScreen.WorkingArea.Width;
            }
        }

        /// <summary>
        /// Static wrapper around the language manager, so that static helpers such as
        /// DecomprimiImportZip can translate messages too.
        /// </summary>
        private static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Runs on the worker thread and processes Sync\IN in a fixed order: zips, configuration,
        /// updater, program binaries, languages, help, .upd files, definitions and data. Each file
        /// is deleted after it is applied, so a later run does not apply it again. An exception
        /// from any loader leaves DoWork before EndSync, so END_SYNC is never reported in that
        /// case.
        /// </summary>
        private void bgw_import_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] sqlFiles;
            ThreadMessage message = new ThreadMessage();
            message.totale = 15L;
            // START_SYNC makes the UI thread show the logo and status strip and disable the action
            // bar for the whole import.
            this.StartSync(this.bgw_import);
            message.data = _TL("Decompattazione file zip in corso....");
            this.PrintToImportLabel(this.bgw_import, message);
            this.DoStep(this.bgw_import, message, "");
            // Must run first, because the archives are extracted flat into Sync\IN and the steps
            // below then find their contents there.
            DecomprimiImportZip();
            // A full init.xml replaces the configuration file. mainXML is then reloaded so that
            // later reads, such as Operatore.language, see the new values.
            if (File.Exists(".\\Sync\\IN\\init.xml"))
            {
                File.Copy(".\\Sync\\IN\\init.xml", ".\\Config\\init.xml", true);
                File.Delete(".\\Sync\\IN\\init.xml");
                Program.gestoreLog.WriteLine("Aggiorno file init.xml");
                Program.mainXML = new QXml(".\\Config\\init.xml");
            }
            // A .diff file only overlays individual keys. SaveIniToXml reads it as INI text and
            // writes the keys into the loaded configuration.
            if (File.Exists(".\\Sync\\IN\\init.xml.diff"))
            {
                this.SaveIniToXml(".\\Sync\\IN\\init.xml.diff");
                File.Delete(".\\Sync\\IN\\init.xml.diff");
            }
            // The updater is moved out of Sync\IN before the *.exe scan below, so it does not
            // count as a pending binary. If the copy fails, the exception is swallowed and the
            // file stays, which does trigger that branch.
            if (File.Exists(".\\Sync\\IN\\AutoUpdate.exe"))
            {
                try
                {
                    File.Copy(".\\Sync\\IN\\AutoUpdate.exe", Application.StartupPath + @"\AutoUpdate.exe", true);
                    File.Delete(@".\Sync\IN\\AutoUpdate.exe");
                }
                catch
                {
                }
            }
            string[] files = Directory.GetFiles(".\\Sync\\IN\\", "*.exe");
            string[] dlls = Directory.GetFiles(".\\Sync\\IN\\", "*.dll");
            // Any remaining executable or library means a program update. AutoUpdate.exe is
            // launched and this window is asked to close, and the rest of the import is skipped
            // for this run.
            if ((files.Length != 0) || (dlls.Length != 0))
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = ".\\AutoUpdate.exe";
                // The Substring drops the trailing backslash from the folder path, giving
                // ".\Sync\IN". For an executable named X.exe, the arguments become "\".\X.exe\" .
                // \".\Sync\IN\"".
                info.Arguments = "\".\\" + Path.GetFileName(Application.ExecutablePath) + "\" . \"" + ".\\Sync\\IN\\".Substring(0, ".\\Sync\\IN\\".Length - 1) + "\"";
                Process.Start(info);
                ThreadMessage chiudi = new ThreadMessage();
                chiudi.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.CLOSE_FORSALE;
                // CLOSE_FORSALE is reported instead of calling Close directly, because only the UI
                // thread may close the form. The ProgressChanged handler does the actual close.
                this.bgw_import.ReportProgress(0, chiudi);
            }
            else
            {
                message.data = _TL("Controllo file di lunguaggio...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                // Matches both .lng files and longer extensions that start with .lng. Each file
                // that fails to move is logged and left in place.
                sqlFiles = Directory.GetFiles(".\\Sync\\IN\\", "*.lng*");
                if (!Directory.Exists(".\\Languages\\"))
                {
                    Directory.CreateDirectory(".\\Languages\\");
                }
                foreach (string str in sqlFiles)
                {
                    try
                    {
                        File.Copy(str, ".\\Languages\\" + Path.GetFileName(str), true);
                        File.Delete(str);
                    }
                    catch (Exception exception)
                    {
                        Program.gestoreLog.WriteLine("Errore spostamento file linguaggio " + exception.Message);
                    }
                }
                // The language is reloaded only when at least one file arrived. The file name
                // comes from the possibly updated Operatore.language setting.
                if (sqlFiles.Length != 0)
                {
                    Program.gestoreLingua.LoadLanguageFile(".\\Languages\\" + Program.mainXML.GetXmlValue("Operatore.language"));
                }
                sqlFiles = Directory.GetFiles(".\\Sync\\IN\\", "*.chm");
                if (!Directory.Exists(".\\Help\\"))
                {
                    Directory.CreateDirectory(".\\Help\\");
                }
                foreach (string str2 in sqlFiles)
                {
                    try
                    {
                        File.Copy(str2, ".\\Help\\" + Path.GetFileName(str2), true);
                        File.Delete(str2);
                    }
                    catch (Exception exception2)
                    {
                        Program.gestoreLog.WriteLine("Errore spostamento file help " + exception2.Message);
                    }
                }
                message.data = _TL("Controllo file di aggiornamento (*.upd)");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                // An update file's name encodes its destination. The last three dot-separated
                // parts are name, extension and "upd", and any earlier parts are folders under the
                // application directory. For example, "Reports.Sub.file.txt.upd" becomes
                // ".\Reports\Sub\file.txt", and "a.txt.upd" becomes ".\a.txt". Names with fewer
                // than three parts are ignored. The extension check is case-sensitive.
                foreach (string str3 in Directory.GetFiles(".\\Sync\\IN\\", "*.*"))
                {
                    try
                    {
                        if (Path.GetExtension(str3) == ".upd")
                        {
                            string[] strArray = Path.GetFileName(str3).Split(new char[] { '.' });
                            if (strArray.Length >= 3)
                            {
                                string fileName = strArray[strArray.Length - 3] + "." + strArray[strArray.Length - 2];
                                string directoryName = ".\\";
                                for (int i = 0; i < (strArray.Length - 3); i++)
                                {
                                    directoryName = directoryName + strArray[i] + "\\";
                                }
                                if (!Directory.Exists(directoryName))
                                {
                                    Directory.CreateDirectory(directoryName);
                                }
                                File.Copy(str3, directoryName + fileName, true);
                                Application.DoEvents();
                                File.Delete(str3);
                            }
                        }
                    }
                    catch (Exception exception3)
                    {
                        Program.gestoreLog.WriteLine(exception3.Message);
                    }
                }
                message.data = _TL("Inizializzazione applicazione in corso....");
                this.PrintToImportLabel(this.bgw_import, message);
                // The IN definitions drive table creation and DataLoader. The OUT definitions are
                // only loaded here and stored on Program.
                Program.defIN = new DefLoader(".\\Defs\\IN\\");
                message.data = _TL("Inizializzazione applicazione in corso....");
                this.PrintToImportLabel(this.bgw_import, message);
                Program.defOUT = new DefLoader(".\\Defs\\OUT\\");
                message.data = _TL("Creo nuove tabelle interne...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                Application.DoEvents();
                // Creates one internal table for each definition key before any data file is
                // loaded, so the loaders below find their tables.
                foreach (string key in Program.defIN.ht_def_file.Keys)
                {
                    Program.defIN.CreateTableOnDB(key, false, true);
                }
                DataLoader loader = new DataLoader(Program.defIN, this.bgw_import);
                message.data = _TL("Importo file di archivio...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                // Data files are applied in a fixed sequence: txt, rep, iup, del, xml, bin, then
                // sql. Each file is deleted right after it is loaded.
                foreach (string str6 in loader.GetTxtFiles())
                {
                    loader.LoadTxtData(str6);
                    File.Delete(str6);
                }
                message.data = _TL("Importo dati replace...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str7 in loader.GetRepFiles())
                {
                    loader.LoadRepData(str7);
                    File.Delete(str7);
                }
                message.data = _TL("Importo dati update...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str8 in loader.GetIupFiles())
                {
                    loader.LoadIupData(str8);
                    File.Delete(str8);
                }
                message.data = _TL("Importo dati delete...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str9 in loader.GetDelFiles())
                {
                    loader.LoadDelData(str9);
                    File.Delete(str9);
                }
                message.data = _TL("Importo dati xml...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str10 in loader.GetXmlFiles())
                {
                    // Non-administrators pass true and administrators pass false.
                    loader.LoadXmlData(str10, !Program.I_AM_ADMINISTRATOR);
                    File.Delete(str10);
                }
                message.data = _TL("Importo Programmazioni di default");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str11 in loader.GetBinFiles())
                {
                    loader.LoadBinData(str11);
                    File.Delete(str11);
                }
                message.data = _TL("Importo file di esecuzione query...");
                this.PrintToImportLabel(this.bgw_import, message);
                this.DoStep(this.bgw_import, message, "");
                foreach (string str12 in loader.GetSqlFiles())
                {
                    loader.LoadSqlData(str12);
                    File.Delete(str12);
                }
                this.EndSync(this.bgw_import);
            }
        }

        /// <summary>
        /// Runs on the UI thread for every ReportProgress call from the import. It dispatches on
        /// the message type and ignores any state that is not a ThreadMessage.
        /// </summary>
        private void bgw_import_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is ThreadMessage)
            {
                ThreadMessage userState = (ThreadMessage)e.UserState;
                switch (userState.tipo_messaggio)
                {
                    case ThreadMessage.MESSAGE_TYPE.START_SYNC:
                        if (File.Exists("logo.bmp"))
                        {
                            this.BackgroundImage = Image.FromFile("logo.bmp");
                        }
                        // The action bar stays disabled between START_SYNC and END_SYNC, so the
                        // user cannot start other operations during the import.
                        frmActionBar.DisableAll();
                        this.statusStrip.Visible = true;
                        break;

                    case ThreadMessage.MESSAGE_TYPE.END_SYNC:
                        this.statusStrip.Visible = false;
                        frmActionBar.EnableAll();
                        this.BackgroundImage = null;
                        // Only a completed import moves the state manager to READY.
                        gestoreStato.CambiaStato(GestioneStato.STATI.READY);
                        break;

                    case ThreadMessage.MESSAGE_TYPE.CLOSE_FORSALE:
                        base.Close();
                        break;

                    case ThreadMessage.MESSAGE_TYPE.SHOW_LABEL:
                        this.lblOperazioneCorrente.Text = (string)userState.data;
                        // A new label starts a new phase, so the main bar is reset to zero.
                        this.pgBar.Value = 0;
                        break;

                    case ThreadMessage.MESSAGE_TYPE.DO_SETP1:
                        this.pgBar.Value = userState.GetPercentualeAvanzamento();
                        this.pgBar.Maximum = 100;
                        this.lblOperazioneCorrente.Text = ((string)userState.data) + userState.info;
                        this.statusStrip.Refresh();
                        break;

                    case ThreadMessage.MESSAGE_TYPE.DO_SETP2:
                        this.pgBarDetails.Value = userState.GetPercentualeAvanzamento2();
                        this.pgBarDetails.Maximum = 100;
                        this.lblOperazioneCorrente2.Text = userState.info2;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true when there is no child form or the current one closed. The child's own
        /// FormClosing can cancel Close, so visibility is checked afterwards. If the child is still
        /// visible, the method returns false and keeps the reference, and callers must not open
        /// another form.
        /// </summary>
        public bool CloseActiveForm()
        {
            if (this.activeForm != null)
            {
                this.activeForm.Close();
                if (this.activeForm.Visible)
                {
                    return false;
                }
                this.activeForm = null;
            }
            return true;
        }

        /// <summary>
        /// Extracts every zip in Sync\IN in sorted name order and deletes each one after
        /// extraction. Files from later archives overwrite same-named files from earlier ones. The
        /// first failure stops the loop, shows an error and deletes the failing archive so it is
        /// not retried, and the method returns false. Archives after it stay in place.
        /// </summary>
        public static bool DecomprimiImportZip()
        {
            new FastZip();
            string[] files = Directory.GetFiles(".\\Sync\\IN\\", "*.zip");
            Array.Sort<string>(files);
            string path = "";
            bool flag = true;
            try
            {
                foreach (string str2 in files)
                {
                    path = str2;
                    DecomprimiZipFlat(str2);
                    Application.DoEvents();
                    File.Delete(str2);
                }
            }
            catch (Exception exception)
            {
                flag = false;
                MessageBox.Show(_TL("Errore nel processare il file zip") + ".\n" + exception.Message, _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (path != "")
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch
                    {
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Extracts a zip into Sync\IN and discards the folder structure, because only
        /// Path.GetFileName of each entry is kept. Entries with the same name in different folders
        /// overwrite each other, and the last one wins.
        /// </summary>
        public static void DecomprimiZipFlat(string zip_file)
        {
            byte[] buffer = new byte[0x8000];
            using (ZipInputStream stream = new ZipInputStream(File.OpenRead(zip_file)))
            for (ZipEntry entry = stream.GetNextEntry(); entry != null; entry = stream.GetNextEntry())
            {
                if (!entry.IsDirectory)
                {
                    using (FileStream stream2 = new FileStream(".\\Sync\\IN\\" + Path.GetFileName(entry.Name), FileMode.Create))
                    {
                        int count;
                        // ZipInputStream.Read returns only the current entry's bytes and then 0.
                        // The loop copies in 32 KB chunks until then, and the final zero-length
                        // Write is harmless.
                        do
                        {
                            count = stream.Read(buffer, 0, buffer.Length);
                            stream2.Write(buffer, 0, count);
                        }
                        while (count > 0);
                    }
                }
            }
        }

        /// <summary>
        /// Advances the step counter and reports a DO_SETP1 progress message. A fresh copy is
        /// reported instead of thm itself, because ProgressChanged runs later on the UI thread
        /// while the worker keeps changing thm.
        /// </summary>
        private void DoStep(BackgroundWorker bkw, ThreadMessage thm, string info)
        {
            thm.avanzamento += 1L;
            thm.info = info;
            thm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.DO_SETP1;
            ThreadMessage state = new ThreadMessage();
            state.CopyValueFrom(thm);
            bkw.ReportProgress(0, state);
        }

        private void EndSync(BackgroundWorker bgw)
        {
            ThreadMessage message = new ThreadMessage();
            message.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.END_SYNC;
            bgw.ReportProgress(0, message);
        }

        /// <summary>
        /// The first close request only moves the state manager to CLOSE and cancels. The window
        /// actually closes on a later request, once the state is already CLOSE.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (gestoreStato.StatoCorrente != GestioneStato.STATI.CLOSE)
            {
                gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Applies colors and skin, then authenticates from init.xml. With no operator code, the
        /// stored password must equal the encryption of the literal NOPASSWORD, and the admin setup
        /// dialog must be confirmed. With a code, the password must be non-empty, and unless it is
        /// that same marker a login dialog must accept it. Any failure closes the window. Success
        /// fills the Program user globals, shows the action bar and starts the first state.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.old_win_state = base.WindowState;
            base.Text = _TL(" Xuser  ---- versione") + " " + Application.ProductVersion;
            // Prints the background color as R.G.B, for example 211.211.211 for the LightGray
            // default.
            Console.Write(backColor.R + "." + backColor.G + "." + backColor.B);
            this.BackColor = this.backColor;
            // An MDI container paints its area through a separate MdiClient control, so that
            // control needs the color as well.
            foreach (Control control in this.Controls)
            {
                if (control is MdiClient)
                {
                    control.BackColor = this.backColor;
                }
            }
            Program.gestoreSkin.SetBackgroundImage(this, "Frmmain.Backgroundimage");
            bool flag = false;
            if (Program.mainXML.GetXmlValue("Operatore.codice").Trim() == "")
            {
                // With no operator code, the only valid password value is the encrypted NOPASSWORD
                // marker. Any other value is treated as a broken configuration.
                if (Program.mainXML.GetXmlValue("Operatore.password") != QSecurity.Cifra("NOPASSWORD", Program.PRODUCT_KEY))
                {
                    MessageBox.Show(_TL("Errore nel file di configurazione. Credenziali di accesso invalide"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Close();
                    return;
                }
                FrmCfgAdmin adminForm = new FrmCfgAdmin();
                Program.gestoreSkin.ApplyToForm(adminForm);
                adminForm.ShowDialog();
                if (adminForm.premuto_ok)
                {
                    // Confirming the admin dialog makes this session run as ADMIN. The language is
                    // then reloaded, because the dialog may have changed Operatore.language.
                    Program.mainXML.SetXmlValue("Operatore.codice", "ADMIN");
                }
                else
                {
                    base.Close();
                    return;
                }
                Program.gestoreLingua.LoadLanguageFile(@".\Languages\" + Program.mainXML.GetXmlValue("Operatore.language"));
            }
            else
            {
                if (Program.mainXML.GetXmlValue("Operatore.password").Trim() == "")
                {
                    MessageBox.Show(_TL("Errore nel file di configurazione. Credenziali di accesso invalide"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Close();
                    return;
                }
                if (Program.mainXML.GetXmlValue("Operatore.password") != QSecurity.Cifra("NOPASSWORD", Program.PRODUCT_KEY))
                {
                    FrmLogin login = new FrmLogin();
                    bool flag2 = true;
                    // Repeats while the user presses OK with a wrong password. Cancel leaves flag2
                    // false, which closes the window. An empty entry keeps str2 empty, which
                    // cannot match the non-empty stored password checked above.
                    do
                    {
                        flag2 = true;
                        Program.gestoreSkin.ApplyToForm(login);
                        login.cmbCodage.Items.Add(Program.mainXML.GetXmlValue("Operatore.codice"));
                        login.cmbCodage.SelectedIndex = 0;
                        login.cmbCodage.Enabled = false;
                        login.txtPw.Focus();
                        login.premuto_ok = false;
                        login.txtPw.Text = "";
                        login.ShowDialog();
                        if (login.premuto_ok)
                        {
                            string text = login.txtPw.Text;
                            string str2 = "";
                            if (text != "")
                            {
                                str2 = QSecurity.Cifra(text, Program.PRODUCT_KEY);
                            }
                            if (str2 != Program.mainXML.GetXmlValue("Operatore.password"))
                            {
                                MessageBox.Show(_TL("Password non corretta"), _TL("Login fallito"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                flag2 = false;
                            }
                        }
                        else
                        {
                            flag2 = false;
                        }
                    }
                    while (login.premuto_ok && !flag2);
                    if (!flag2)
                    {
                        base.Close();
                        return;
                    }
                }
            }
            Program.CODICE_UTENTE = Program.mainXML.GetXmlValue("Operatore.codice");
            Program.NOME_UTENTE = Program.mainXML.GetXmlValue("Operatore.nome");
            if (Program.NOME_UTENTE == "")
            {
                Program.NOME_UTENTE = Program.CODICE_UTENTE;
            }
            Program.PASSWORD_LOGIN = Program.mainXML.GetXmlValue("Operatore.password");
            if (Program.PASSWORD_LOGIN != "")
            {
                bool isFortressPassword = false;
                // From here on, PASSWORD_LOGIN holds the decrypted text rather than the stored
                // form.
                Program.PASSWORD_LOGIN = QSecurity.Decifra(Program.PASSWORD_LOGIN, Program.PRODUCT_KEY, out isFortressPassword);
            }
            if (Program.CODICE_UTENTE == "ADMIN")
            {
                Program.I_AM_ADMINISTRATOR = true;
            }
            else
            {
                Program.I_AM_ADMINISTRATOR = false;
            }
            // A non-admin with an empty decrypted password starts in SYNC_PC_SERVER. Everyone else
            // starts in IMPORT_DATA.
            if (!Program.I_AM_ADMINISTRATOR && (Program.PASSWORD_LOGIN == ""))
            {
                flag = true;
            }
            frmActionBar = new FrmActionBar(this);
            frmActionBar.DisableAll();
            frmActionBar.MdiParent = this;
            frmActionBar.BackColor = this.backColor;
            frmActionBar.Opacity = 100.0;
            frmActionBar.Dock = DockStyle.Top;
            frmActionBar.Show();
            SetTitleBarText(_TL("Inizializzazione applicazione in corso...."));
            frmActionBar.SetButtonDistance();
            if (flag)
            {
                gestoreStato.CambiaStato(GestioneStato.STATI.SYNC_PC_SERVER);
            }
            else
            {
                gestoreStato.CambiaStato(GestioneStato.STATI.IMPORT_DATA);
            }
            if (!Program.IS_REGISTERED)
            {
                new FrmNotRegistered().Show();
            }
        }

        /// <summary>
        /// Keeps the child form 35 pixels narrower than the window and 55 pixels plus the action
        /// bar's height shorter. For example, a 1024x768 window with a 60-pixel bar gives a 989x653
        /// child.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            if (this.activeForm != null)
            {
                this.activeForm.Width = (base.Width - 30) - 5;
                this.activeForm.Height = (base.Height - 0x37) - frmActionBar.Height;
            }
        }

        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire before FrmMain_Load creates the bar, for example when the
            // constructor resizes or maximizes the window.
            if (frmActionBar != null)
            {
                frmActionBar.SetButtonDistance();
            }
        }

        public bool OpenActiveForm(Form f) {
            return OpenActiveForm(f, false);
        }
        
        /// <summary>
        /// Replaces the current child with f and sizes it like FrmMain_ResizeEnd. It returns false
        /// if this window is being disposed or the previous child refused to close. Layout is
        /// suspended while f is translated and skinned, so it is laid out once. fullScreen only
        /// moves the form to the top edge and does not change the computed height.
        /// </summary>
        public bool OpenActiveForm(Form f, bool fullScreen) {
            if (base.Disposing)
            {
                return false;
            }
            if (frmActionBar == null)
            {
                frmActionBar = new FrmActionBar(this);
            }
            if (!this.CloseActiveForm())
            {
                return false;
            }
            f.SuspendLayout();
            Program.gestoreLingua.TranslateForm(f);
            this.activeForm = f;
            f.MdiParent = this;
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            f.ShowIcon = false;
            f.ShowInTaskbar = false;
            f.Left = 5;
            if (!fullScreen)
            {
                f.Top = frmActionBar.Height;
            }
            else
            {
                f.Top = 0;
            }
            f.Width = (base.Width - 30) - 5;
            f.Height = (base.Height - 0x37) - frmActionBar.Height;
            Program.gestoreSkin.ApplyToForm(f);
            f.Show();
            f.ResumeLayout(true);
            return true;
        }

        /// <summary>
        /// Reports a SHOW_LABEL snapshot, which sets the phase text and resets the main bar on the
        /// UI thread. The copy is needed for the same reason as in DoStep.
        /// </summary>
        private void PrintToImportLabel(BackgroundWorker bkw, ThreadMessage thm)
        {
            thm.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.SHOW_LABEL;
            ThreadMessage state = new ThreadMessage();
            state.CopyValueFrom(thm);
            bkw.ReportProgress(0, state);
        }

        /// <summary>
        /// Parses INI text. Lines starting with ';' are skipped, and "[name]" sets the section by
        /// removing the first and last characters. Lines before any section, and lines without
        /// exactly one '=', are dropped. Keys in an "init.xml" section, in any letter case, are
        /// used as given. Other keys are kept only when ht_translator maps "section.key" to a
        /// target key. The first value for a key wins. Any error is logged and the method returns
        /// null.
        /// </summary>
        private Hashtable ReadIni(string file, Hashtable ht_translator)
        {
            try
            {
                string str = "";
                string str2 = "";
                StreamReader reader = new StreamReader(file);
                Hashtable hashtable = new Hashtable();
                while ((str2 = reader.ReadLine()) != null)
                {
                    str2 = str2.Trim();
                    if (!str2.StartsWith(";"))
                    {
                        if (str2.StartsWith("["))
                        {
                            str = str2.Substring(1, str2.Length - 2);
                        }
                        else if (str != "")
                        {
                            string[] strArray = str2.Split(new char[] { '=' });
                            if (strArray.Length == 2)
                            {
                                string key = strArray[0].Trim();
                                string val = strArray[1].Trim();
                                if (str.ToLower() == "init.xml")
                                {
                                    if (!hashtable.Contains(key))
                                    {
                                        hashtable.Add(key, val);
                                    }
                                    continue;
                                }
                                string key2 = str + "." + key;
                                if (ht_translator.Contains(key2) && !hashtable.Contains(key2))
                                {
                                    hashtable.Add(ht_translator[key2], val);
                                }
                            }
                        }
                    }
                }
                reader.Close();
                return hashtable;
            }
            catch (Exception exception)
            {
                Program.gestoreLog.WriteLine("Errore in UpdateIniDiff: " + exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Passes an empty translator, so only keys from the init.xml section reach the
        /// configuration. A null result from ReadIni leaves the configuration unchanged.
        /// </summary>
        public void SaveIniToXml(string file_ini)
        {
            Hashtable ht_translator = new Hashtable();
            Hashtable pars = this.ReadIni(file_ini, ht_translator);
            if (pars == null)
            {
                return;
            }
            foreach (string key in pars.Keys)
            {
                Program.mainXML.SetXmlValue(key, pars[key].ToString(), true);
            }
        }

        /// <summary>
        /// Requires frmActionBar to exist. Callers before FrmMain_Load creates it would hit a null
        /// reference.
        /// </summary>
        public static void SetTitleBarText(string title)
        {
            frmActionBar.lbl_Title.Text = title;
        }

        private void StartSync(BackgroundWorker bgw)
        {
            ThreadMessage message = new ThreadMessage();
            message.tipo_messaggio = ThreadMessage.MESSAGE_TYPE.START_SYNC;
            bgw.ReportProgress(0, message);
        }

        /// <summary>
        /// Maximizing or restoring does not raise ResizeEnd. This 250 ms poll detects window-state
        /// changes and re-runs the child resizing.
        /// </summary>
        private void tmr_change_window_state_Tick(object sender, EventArgs e)
        {
            if (base.WindowState != this.old_win_state)
            {
                this.old_win_state = base.WindowState;
                this.FrmMain_ResizeEnd(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status strip, which holds the phase label, main bar, detail label and detail
        /// bar in that order and starts hidden. It wires the import worker's handlers with progress
        /// reporting on, enables the state polling timer, and makes the form an MDI container with
        /// an 800x600 minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMain));
            this.statusStrip = new StatusStrip();
            this.lblOperazioneCorrente = new ToolStripStatusLabel();
            this.pgBar = new ToolStripProgressBar();
            this.lblOperazioneCorrente2 = new ToolStripStatusLabel();
            this.pgBarDetails = new ToolStripProgressBar();
            this.bgw_import = new BackgroundWorker();
            this.tmr_change_window_state = new Timer(this.components);
            this.statusStrip.SuspendLayout();
            base.SuspendLayout();
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblOperazioneCorrente, this.pgBar, this.lblOperazioneCorrente2, this.pgBarDetails });
            this.statusStrip.Location = new Point(0, 712);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(1016, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            this.statusStrip.Visible = false;
            this.lblOperazioneCorrente.Name = "lblOperazioneCorrente";
            this.lblOperazioneCorrente.Size = new Size(132, 17);
            this.lblOperazioneCorrente.Text = "lbl_operazione_corrente";
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new Size(150, 16);
            this.pgBar.Step = 1;
            this.lblOperazioneCorrente2.Name = "lblOperazioneCorrente2";
            this.lblOperazioneCorrente2.Size = new Size(22, 17);
            this.lblOperazioneCorrente2.Text = "___";
            this.pgBarDetails.Name = "pgBarDetails";
            this.pgBarDetails.Size = new Size(200, 16);
            this.pgBarDetails.Step = 1;
            this.bgw_import.WorkerReportsProgress = true;
            this.bgw_import.WorkerSupportsCancellation = true;
            this.bgw_import.DoWork += new DoWorkEventHandler(this.bgw_import_DoWork);
            this.bgw_import.ProgressChanged += new ProgressChangedEventHandler(this.bgw_import_ProgressChanged);
            this.tmr_change_window_state.Enabled = true;
            this.tmr_change_window_state.Interval = 250;
            this.tmr_change_window_state.Tick += new EventHandler(this.tmr_change_window_state_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(984, 561);
            base.Controls.Add(this.statusStrip);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.IsMdiContainer = true;
            base.KeyPreview = true;
            this.MinimumSize = new Size(800, 600);
            base.Name = "FrmMain";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "FrmMain";
            base.Load += new EventHandler(this.FrmMain_Load);
            base.SizeChanged += new EventHandler(this.FrmMain_SizeChanged);
            base.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            base.ResizeEnd += new EventHandler(this.FrmMain_ResizeEnd);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
