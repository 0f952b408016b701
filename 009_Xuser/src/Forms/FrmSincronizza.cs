/*
 * Runs a manual FTP synchronization from a WinForms dialog and reports each step as a row in a
 * grid with a text column and a percentage column. Clicking START first checks internet access. In
 * update-only mode it then connects to a first server to look for a newer application package;
 * otherwise it connects to a customer server, uploads zipped XML exports of local tables and
 * downloads pending files. The helpers share two hashtables keyed by bare file name, which tie an
 * FTP transfer to its grid row and expected size so the BytesTransferred handler can move that
 * row's bar. All work runs synchronously on the UI thread, and Application.DoEvents repaints after
 * each grid change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using CalvaTix;
using CalvaTix.QDB3;
using Xuser.Class;
using EnterpriseDT.Net.Ftp;

namespace Xuser.Forms
{
    public class FrmSincronizza : Form
    {
        /// <summary>
        /// Read only by EnableAll: when "Ftp.AutoHangUp" is "1", the internet connection is dropped
        /// only if this is true.
        /// </summary>
        private bool request_dial;
        /// <summary>
        /// Set by the caller before the click. True limits the run to the application version check
        /// on the first server; false skips that check and runs the customer-server exchange
        /// instead.
        /// </summary>
        public bool cerca_solo_aggiornamenti_applicazione;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_descrizione;
        private Xuser.Class.DataGridViewProgressColumn dgv_progess;
        private System.Windows.Forms.Button btnInviaRicevi;

        /// <summary>
        /// Translates fixed UI text through the program's language manager. Several results are
        /// passed to string.Format, so translations must keep their {0} placeholders.
        /// </summary>
        private static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Maps a file name without directory to the expected byte count of its transfer.
        /// SetProgressFileTransfer fills it and ftp_BytesTransferred reads it.
        /// </summary>
        Hashtable ht_byte_total = new Hashtable();
        /// <summary>
        /// Maps the same file-name key to the grid row that receives that transfer's percentage.
        /// </summary>
        Hashtable ht_byte_grid_row = new Hashtable();
        
        public FrmSincronizza()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a row with the given text and 0% and returns its index, which later
        /// SetStatusString, SetProgress and AppendStringToGrid calls use to address it. Refresh
        /// plus DoEvents make the row appear at once, because the whole sync runs inside the click
        /// handler on the UI thread.
        /// </summary>
        int AddRowToDataGrid(string testo)
        {
            int n = dg.Rows.Add();
            dg[0, n].Value = testo;
            dg[1, n].Value = 0;
            dg.Refresh();
            Application.DoEvents();
            return n;
        }

        /// <summary>
        /// Appends text to the description cell; an index past the current rows is silently
        /// ignored, as in the other row helpers.
        /// </summary>
        void AppendStringToGrid(int nr, string str)
        {
            if (dg.Rows.Count > nr)
            {
                dg[0, nr].Value = dg[0, nr].Value.ToString() + str;
            }
        }

        /// <summary>
        /// Marks a row finished: " OK" in green and forced to 100%, or " NON OK" in red with the
        /// bar left where it was. Each call appends its own suffix to whatever text the cell
        /// already holds.
        /// </summary>
        void SetStatusString(int nr, bool status)
        {
            if (dg.Rows.Count > nr)
            {
                string stato = "";
                if (status)
                {
                    stato = " OK";
                    dg[0, nr].Style.ForeColor = System.Drawing.Color.Green;
                    dg[1, nr].Value = 100;
                }
                else
                {
                    stato = " NON OK";
                    dg[0, nr].Style.ForeColor = System.Drawing.Color.Red;
                }

                dg[0, nr].Value = dg[0, nr].Value.ToString() + stato;
                dg.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Clamps the value to 0..100 before writing it, e.g. 130 becomes 100 and -5 becomes 0, so
        /// callers may pass raw ratios.
        /// </summary>
        void SetProgress(int nr, int prog)
        {
            if (dg.Rows.Count > nr)
            {
                if (prog < 0)
                {
                    prog = 0;
                }
                if (prog > 100)
                {
                    prog = 100;
                }
                dg[1, nr].Value = prog;
                dg.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// FTP progress event. It looks up the transfer by the bare file name of e.RemoteFile and
        /// turns the byte count into a percentage of the registered total; e.g. 512 of 2048 bytes
        /// gives 100*512/2048 = 25. Transfers never registered, or registered with size 0, produce
        /// no update.
        /// </summary>
        void ftp_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {
            string key = Path.GetFileName(e.RemoteFile);
            int val = (int)e.ByteCount;

            // Both sides build the key with Path.GetFileName, so upload temp names and download
            // names match what SetProgressFileTransfer stored.
            if (ht_byte_total.Contains(key))
            {
                int total = (int)ht_byte_total[key];
                int riga_dg = (int)ht_byte_grid_row[key];

                if (total > 0)
                {
                    int percento = 100 * val / total;                
                    SetProgress(riga_dg, percento);
                }
            }
        }

        /// <summary>
        /// Registers, or replaces, the size and grid row for a file name before its transfer
        /// starts. Stripping the directory matches the key built in ftp_BytesTransferred.
        /// Registering the same name again sends later progress events to the new row.
        /// </summary>
        void SetProgressFileTransfer(int numero_riga_dg, string remoteFileName, int fileLen)
        {
            remoteFileName = Path.GetFileName(remoteFileName);
            // Entries are removed before being added because Hashtable.Add throws on a duplicate
            // key.
            if (ht_byte_total.Contains(remoteFileName))
            {
                ht_byte_total.Remove(remoteFileName);
            }

            if (ht_byte_grid_row.Contains(remoteFileName))
            {
                ht_byte_grid_row.Remove(remoteFileName);
            }

            ht_byte_total.Add(remoteFileName, fileLen);
            ht_byte_grid_row.Add(remoteFileName, numero_riga_dg);
        }

        /// <summary>
        /// Builds user.xml content from the template in .\FilesTemplate by replacing the {CODICE}
        /// and {PASSWORD} placeholders. Any read failure returns an empty string, which the
        /// credential export treats as fatal.
        /// </summary>
        string GetUserFile(string user, string password)
        {
            try
            {
                StreamReader sr = new StreamReader(".\\FilesTemplate\\user.xml");
                string testo = sr.ReadToEnd();
                sr.Close();
                testo = testo.Replace("{CODICE}", user);
                testo = testo.Replace("{PASSWORD}", password);
                return testo;
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Returns a per-second timestamped folder under .\Sync\OUT\BACKUP, creating it if needed.
        /// The export writes per-user subfolders and zip files there and leaves them in place. Two
        /// calls within the same second return the same folder.
        /// </summary>
        string GetTmpPathOut()
        {
            string path = ".\\Sync\\OUT\\BACKUP\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Same pattern under .\Sync\IN\TEMP; the click handler deletes this folder after the
        /// downloads.
        /// </summary>
        string GetTmpPathIn()
        {
            string path = ".\\Sync\\IN\\TEMP\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "\\";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// Uploads one local file into remote_path and reports it on a new grid row. The file is
        /// stored as "!tmp_&lt;name&gt;.tmp" and renamed to its real name only after Put completes,
        /// so the final name appears on the server only with full content. Returns false when the
        /// local file is missing (no row is added then) or when any FTP step throws, in which case
        /// the error is logged.
        /// </summary>
        bool SafeUploadFile(FTPClient ftp, string local_file, string remote_path, string descrizione)
        {
            if (File.Exists(local_file))
            {
                FileInfo fi = new FileInfo(local_file);
                string f = remote_path + "/" + Path.GetFileName(local_file);
                string f_tmp = remote_path + "/!tmp_" + Path.GetFileName(local_file) + ".tmp";

                int nr = AddRowToDataGrid(descrizione);
                // The progress key is the temp name, because that is the remote file during the
                // Put.
                SetProgressFileTransfer(nr, f_tmp, (int)fi.Length);
                try
                {                    
                    try
                    {
                        // A MkDir failure is swallowed so an existing directory does not stop the
                        // upload; a real problem surfaces at ChDir.
                        ftp.MkDir(remote_path);
                    }
                    catch
                    {
                        // niente da fare.. magari directory già esistente
                    }
                    ftp.ChDir(remote_path);
                    // Binary mode keeps zip content byte-exact, since ASCII mode may convert line
                    // endings.
                    ftp.TransferType = FTPTransferType.BINARY;
                    ftp.Put(local_file, f_tmp);
                    // The rename uses names relative to remote_path, the current directory after
                    // ChDir.
                    ftp.Rename(f_tmp, Path.GetFileName(f));
                    
                    SetStatusString(nr, true);
                    return true;
                }
                catch (Exception ex)
                {
                    // segnalo nel logger
                    SetStatusString(nr, false);
                    Program.gestoreLog.WriteLine("Errore: Si è verificato un errore nell'invio del file: " + ex.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when folder+fileName resolves to a path under folder. Both paths are
        /// made absolute, and the base gets a trailing separator so a sibling such as "C:\Sync\INX"
        /// does not match the prefix "C:\Sync\IN". A name like "..\a.zip" resolves above the folder
        /// and returns false; a path GetFullPath rejects also returns false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fileName)
        {
            try
            {
                string basePath = Path.GetFullPath(folder);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(folder + fileName);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static Version ParseVersion(string s)
        {
            try
            {
                return new Version(s);
            }
            catch
            {
                return new Version(0, 0);
            }
        }

        /// <summary>
        /// Downloads files from remote_path into local_path through tmp_path and deletes each one
        /// from the server once it is in place. With only_zip, only names ending in "zip" are
        /// taken. aggiornamenti_presenti becomes true once at least one file reaches local_path.
        /// Returns false if ChDir or the listing fails, or if any single file fails; one failed
        /// file does not stop the others.
        /// </summary>
        bool SafeDownloadFile(FTPClient ftp, string tmp_path, string local_path, string remote_path, bool only_zip, string descrizione, out bool aggiornamenti_presenti)
        {
            aggiornamenti_presenti = false;
            if (!Directory.Exists(local_path))
            {
                Directory.CreateDirectory(local_path);
            }

            if (!Directory.Exists(tmp_path))
            {
                Directory.CreateDirectory(tmp_path);
            }

            // This summary row belongs to the listing; its 100% and OK are set before any download
            // starts.
            int nr = AddRowToDataGrid(descrizione);

            try
            {                
                ftp.ChDir(remote_path);
                FTPFile[] list = ftp.DirDetails(); // Get file listing

                // non devo contare le voci che non sono file perchè spesso restituisce come primi 2 la cartella corrente e la precedente e quindi il conteggio non corrisponde
                int no_files = 0; // numero di file non files
                // "." and ".." entries and directories are counted so the displayed total covers
                // files only; e.g. 5 entries made of ".", "..", one folder and two files show " [
                // 2 files]".
                for (int i = 0; i < list.Length; i++)
                {
                    if (list[i].Name.Trim() == "." ||
                        list[i].Name.Trim() == "..")
                    {
                        no_files++;
                    }
                    else
                    {
                        if(list[i].Dir)
                        {
                            no_files++;
                        }
                    }
                }

                SetProgress(nr, 100);
                SetStatusString(nr, true);

                int num_files = list.Length - no_files;
                AppendStringToGrid(nr, string.Format(" [ {0} files]", num_files.ToString()));    
                
                bool error = false;
                foreach (FTPFile f in list)
                {                    
                    if (f.Name != "." && f.Name != "..")
                    {
                        if (!f.Dir)
                        {
                            // The suffix test is case-sensitive and has no dot, so "data.zip"
                            // passes while "DATA.ZIP" does not.
                            if (!only_zip || f.Name.Trim().EndsWith("zip"))
                            {
                                int nr_1 = AddRowToDataGrid("    " + string.Format(_TL("download in corso file {0}...")  , f.Name));
                                try
                                {
                                    // Names that would resolve outside either folder are rejected
                                    // before anything is written; the exception marks just this
                                    // file as failed.
                                    if (!IsInsideFolder(tmp_path, f.Name) || !IsInsideFolder(local_path, f.Name))
                                    {
                                        throw new IOException("Nome file non valido: " + f.Name);
                                    }

                                    SetProgressFileTransfer(nr_1, f.Name, (int)f.Size);

                                    ftp.TransferType = FTPTransferType.BINARY;

                                    // se il file esiste lo cancello per non avere errori in fase di download
                                    if (File.Exists(tmp_path + f.Name))
                                    {
                                        // Get takes the local path first and the remote name
                                        // second.
                                        File.Delete(tmp_path + f.Name);
                                    }
                                   
                                    ftp.Get(tmp_path + f.Name, f.Name);

                                    // File.Move throws when the destination exists, so the older
                                    // copy in local_path is removed first.
                                    if (File.Exists(local_path + f.Name))
                                    {
                                        File.Delete(local_path + f.Name);
                                    }

                                    // se non è stato sollevato alcun eccezione, presumo che il file sia corretto... lo sposto nella dir di lavoro.
                                    File.Move(tmp_path + f.Name, local_path + f.Name);                                                                                                                 
                                    // cancello il file sul server
                                    ftp.Delete(f.Name);

                                    // A file counts as OK only after it has been moved locally and
                                    // deleted on the server.
                                    SetStatusString(nr_1, true);
                                    aggiornamenti_presenti = true;
                                }
                                catch (Exception e1)
                                {
                                    error = true;
                                    SetStatusString(nr_1, false);
                                    Program.gestoreLog.WriteLine("ERRORE nel download del file {0}: " + e1.Message, f.Name);
                                }
                            }
                        }
                    }
                }
                // True only if every selected file succeeded, or if there were none.
                return !error;
            }
            catch
            {
                // A ChDir or listing failure leaves the summary row with its plain text and 0%.
                return false;
            }
        }

        /// <summary>
        /// ritorna 0 se non c'è una connessione internet, 1 se la connessione c'è già, 2 se è stata stabilita.
        /// </summary>
        /// <returns></returns>
        int ChkInternetConnection()
        {
            if (QNet.IsConnectedToInternet())
            {
                return 1;
            }

            // Dials only when not already connected; the caller stops the sync only on 0.
            if (QNet.ConnectToInternet())
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Locks the button and the main action bar for the run and clears the grid, so row indexes
        /// restart at 0 each time. The hashtables are not cleared, but each transfer replaces its
        /// own file-name entry.
        /// </summary>
        void DisableAll()
        {
            btnInviaRicevi.Enabled = false;
            FrmMain.frmActionBar.DisableAll();
            dg.Rows.Clear();            
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Re-enables the controls, then applies "Ftp.AutoHangUp": "2" always disconnects, "1"
        /// disconnects only when request_dial is true, and any other value keeps the connection.
        /// </summary>
        private void EnableAll()
        {
            btnInviaRicevi.Enabled = true;
            FrmMain.frmActionBar.EnableAll();
            
            this.Refresh();
            Application.DoEvents();
         
            if (Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "2")
            {
                // se true effettua l'hang up della connessione internet..
                QNet.DisconnectFromInternet();
            }
            else
            {
                if (request_dial && Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "1")
                {
                    // se true effettua l'hang up della connessione internet..
                    QNet.DisconnectFromInternet();
                }
            }
        }

    
        /// <summary>
        /// Runs the full sync in order: internet check, first server (version check only in
        /// update-only mode), customer server (exports, uploads, downloads, import), then dialogs.
        /// errore_sincronizzazione gathers failures that block the export flag update and select
        /// the final warning. update_aggiornamenti_applicazione drives the restart request.
        /// </summary>
        private void btnInviaRicevi_Click(object sender, EventArgs e)
        {
            DisableAll();
            Program.gestoreLog.WriteLine("Avvio procedura sincronizzazione dati via FTP...:");
            bool update_aggiornamenti_applicazione = false;
            bool errore_sincronizzazione = false;

            // Settings for the first server. Every '*' in the stored password becomes '=' before
            // the value is decrypted at Login.
            string remote_host = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Host");
            string remote_username = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.User");
            string remote_password = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Pass").Replace("*", "=");
            string remote_port = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Port");
            string remote_passive_mode = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.PassiveMode");
            
            string directories_update_dir = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Directories.Update_dir");

            string cust_remote_host = Program.mainXML.GetXmlValue("Ftp.Customer.Host");
            string cust_remote_username = Program.mainXML.GetXmlValue("Ftp.Customer.User");
            string cust_remote_password = Program.mainXML.GetXmlValue("Ftp.Customer.Pass");
            string cust_remote_port = Program.mainXML.GetXmlValue("Ftp.Customer.Port");
            string cust_remote_passive_mode = Program.mainXML.GetXmlValue("Ftp.Customer.PassiveMode");
            string cust_directories_download_dir = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Download_dir");
            string cust_directories_upload_dir = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Upload_dir");
            // "$USER" in the customer directories becomes the current user's code. The unreplaced
            // download pattern is kept because the admin upload substitutes each operator's code.
            string cust_directories_download_dir_replaced = cust_directories_download_dir.Replace("$USER", Program.CODICE_UTENTE);
            string cust_directories_upload_dir_replaced = cust_directories_upload_dir.Replace("$USER", Program.CODICE_UTENTE);

            #region Verifico connessione internet prima di effettuare la sincronizzazione
            int num_riga = AddRowToDataGrid(_TL("Verifica connessione ad Internet..."));
            // Only result 0 aborts; an existing or newly dialed connection continues.
            if (ChkInternetConnection() == 0)
            {
                SetStatusString(num_riga, false);
                EnableAll();
                return;
            }
            SetStatusString(num_riga, true);
            SetProgress(num_riga, 100);
            #endregion

            #region Contatto server 1 e scarico eventuali aggiornamenti
            // The progress handler is attached before any transfer so ftp_BytesTransferred sees
            // this client's events.
            FTPClient ftp = new FTPClient();
            ftp.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
            bool connesso_ftp = false;

            num_riga = AddRowToDataGrid(_TL("Connessione al server ftp in corso..."));       
            SetProgress(num_riga, 33);

            try
            {
                ftp.RemoteHost = remote_host;
                ftp.CloseStreamsAfterTransfer = true;
                // Only the value "0" selects active mode; any other value leaves ConnectMode as
                // the client sets it.
                if (remote_passive_mode == "0")
                {
                    ftp.ConnectMode = FTPConnectMode.ACTIVE;
                }
                Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}", remote_host, remote_username, (remote_passive_mode == "0" ? 0 : 1));
                ftp.Connect();
                SetProgress(num_riga, 66);
                Program.gestoreLog.WriteLine("Effettuo login al server ftp");
                bool login_sicuro_su_ftp;
                // The stored password is decrypted with Program.PRODUCT_KEY only at the moment of
                // Login.
                ftp.Login(remote_username, QSecurity.Decifra(remote_password, Program.PRODUCT_KEY, out login_sicuro_su_ftp));
                SetStatusString(num_riga, true);
                SetProgress(num_riga, 100);
                connesso_ftp = true;
            }
            catch (Exception ex)
            {
                // A failure here does not set errore_sincronizzazione, and the flow still reaches
                // the customer server when not in update-only mode.
                SetStatusString(num_riga, false);
                EnableAll();
                Program.gestoreLog.WriteLine("ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                int nr1 = AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                SetStatusString(nr1, false);
                connesso_ftp = false;
            }

            // The application version check runs only in update-only mode and only after a
            // successful login.
            if (connesso_ftp && cerca_solo_aggiornamenti_applicazione)
            {
                // Controllo versione applicazione
                string v = System.Windows.Forms.Application.ProductVersion.ToString();
            
                int nr = AddRowToDataGrid(_TL("Verifica aggiornamenti applicazione..."));
	         
                string[] elencoFile;
                try
                {
                    ftp.ChDir(directories_update_dir);
                    elencoFile = ftp.Dir();
                }
                catch (Exception ex)
                {
                    Program.gestoreLog.WriteLine("ERRORE verifica aggiornamenti applicazione: " + ex.Message);
                    errore_sincronizzazione = true;
                    elencoFile = new string[0];
                }
                // A listing failure leaves an empty list, so nothing is downloaded but the error
                // flag is already set.
                SetProgress(nr, 50);
                /* ordino i file per nome in modo da trovare subito quella più recente */
                ArrayList ss = new ArrayList();
                foreach (string s in elencoFile)
                {
                    if (s != "." && s != "..")
                    {
                        ss.Add(s);
                    }
                }
                // ArrayList.Sort uses the default string comparison, so the last element is only a
                // starting guess. For example, "1.9.0.zip" sorts after "1.10.0.zip", but the loop
                // below picks "1.10.0.zip" because Version 1.10.0 is greater than 1.9.0.
                ss.Sort();
                SetProgress(nr, 100);
                SetStatusString(nr, true);

                if (ss.Count > 0)
                {
                    string serverVersionFile = (string)ss[ss.Count - 1];
                    foreach (string s in ss)
                    {
                        if (ParseVersion(Path.GetFileNameWithoutExtension(s)).CompareTo(ParseVersion(Path.GetFileNameWithoutExtension(serverVersionFile))) > 0)
                        {
                            serverVersionFile = s;
                        }
                    }
                    // The file name without its extension is the version compared with
                    // ProductVersion; an equal or lower version means no download.
                    string serverVersion = Path.GetFileNameWithoutExtension(serverVersionFile);
                    string localVersion = v;

                    if (ParseVersion(serverVersion).CompareTo(ParseVersion(localVersion)) > 0)
                    {
                        int nr_1 = AddRowToDataGrid(string.Format(_TL("Download della versione {0} dell'applicativo"), serverVersion));
                        try
                        {
                            // The size is read first so progress can be computed during Get.
                            int file_len = (int)ftp.Size(serverVersionFile);
                            SetProgressFileTransfer(nr_1, serverVersionFile, file_len);

                            // The package is saved in a timestamped backup folder and then copied
                            // into .\Sync\IN, overwriting any earlier copy there.
                            string backup = @".\Sync\IN\BackupUpdate\" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            if (!Directory.Exists(backup))
                            {
                                Directory.CreateDirectory(backup);
                            }

                            string file1 = backup + "\\" + Path.GetFileName(serverVersionFile);
                            string file2 = @".\Sync\IN\" + Path.GetFileName(serverVersionFile);
                            if (File.Exists(file1))
                            {
                                File.Delete(file1);
                            }
                            if (File.Exists(file2))
                            {
                                File.Delete(file2);
                            }
                            ftp.TransferType = FTPTransferType.BINARY;
                            ftp.Get(file1, serverVersionFile);
                                
                            File.Copy(file1, file2, true);
                                                        
                            SetStatusString(nr_1, true);
                            // This flag later triggers the restart prompt.
                            update_aggiornamenti_applicazione = true;
                        }
                        catch (Exception ex)
                        {                            
                            Program.gestoreLog.WriteLine("ERRORE download aggiornamento applicazione: " + ex.Message);
                            SetStatusString(nr_1, false);
                        }
                    }
                    else
                    {
                        int nr_1 = AddRowToDataGrid(_TL("Nessun aggiornamento disponibile"));
                        SetStatusString(nr_1, true);
                    }
                }
                SetStatusString(nr, true);
            }

            // Quit runs whenever the client is still connected, whether or not the version check
            // ran.
            if (ftp.IsConnected)
            {
                // Chiudo la connessione con il primo server
                int nr_x = AddRowToDataGrid(_TL("Chiusura connessione ftp"));                
                try
                {
                    ftp.Quit();
                    SetProgress(nr_x, 100);
                    SetStatusString(nr_x, true);
                    Program.gestoreLog.WriteLine("Disconnesso dal server dramevan");
                }
                catch
                {
                    SetStatusString(nr_x, false);
                }
            }
            #endregion
            
            #region Contatto il server 2
            // The customer-server exchange runs only when not in update-only mode. It uses a fresh
            // FTPClient, so the handler is attached again.
            if (!cerca_solo_aggiornamenti_applicazione)
            {
                ftp = new FTPClient();
                ftp.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
                bool connesso_ftp_ok = false;

                num_riga = AddRowToDataGrid(string.Format(_TL("Connessione al server ftp {0} in corso..."), cust_remote_host));
                SetProgress(num_riga, 33);
                try
                {
                    ftp.RemoteHost = cust_remote_host;
                    ftp.CloseStreamsAfterTransfer = true;
                    if (cust_remote_passive_mode == "0")
                    {
                        ftp.ConnectMode = FTPConnectMode.ACTIVE;
                    }
                    Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}", cust_remote_host, cust_remote_username, (cust_remote_passive_mode == "0" ? 0 : 1));
                    ftp.Connect();
                    SetProgress(num_riga, 66);
                    Program.gestoreLog.WriteLine("Effettuo login al server ftp");
                    bool login_sicuro_su_ftp2;
                    ftp.Login(cust_remote_username, QSecurity.Decifra(cust_remote_password, Program.PRODUCT_KEY, out login_sicuro_su_ftp2));
                    SetStatusString(num_riga, true);
                    SetProgress(num_riga, 100);
                    connesso_ftp_ok = true;
                }
                catch (Exception ex)
                {
                    SetStatusString(num_riga, false);
                    EnableAll();
                    Program.gestoreLog.WriteLine("ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                    int nr1 = AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                    SetStatusString(nr1, false);
                    connesso_ftp_ok = false;
                    // A failed connection here sets the error flag, so the exported flags stay
                    // unchanged and the final warning is shown.
                    errore_sincronizzazione = true;
                }

                if (connesso_ftp_ok)
                {
                    // One timestamped folder holds this run's exports, with a subfolder per user
                    // code that is zipped later.
                    string tmp_out = GetTmpPathOut();
                    bool dati_da_inviare;
                    string tmp_in;

                    // The administrator publishes each operator's user.xml into a remote folder
                    // named after the operator code, relative to the login directory.
                    if (Program.I_AM_ADMINISTRATOR)
                    {
                        using (QDB qdb = new QDB())
                        {
                            qdb.SetQuery("select * from users");
                            int nr = AddRowToDataGrid(_TL("Esportazione credenziali accesso operatori..."));
                            int cont = 0;
                            try
                            {
                                foreach (DataRow row in qdb.GetDataTable().Rows)
                                {
                                    string codice = row["codice"].ToString();
                                    string user_file;
                                    // Only "1" counts as enabled; any other value sends an
                                    // encrypted fixed string in place of the stored password.
                                    if (row["Enable"].ToString() == "1")
                                    {
                                        user_file = GetUserFile(row["codice"].ToString(), row["password"].ToString());
                                    }
                                    else
                                    {
                                        user_file = GetUserFile(row["codice"].ToString(), QSecurity.Cifra("<DISABLED_USER_PASSWORD>", Program.PRODUCT_KEY));
                                    }
                                    // An empty template aborts the loop through the catch below;
                                    // operators already processed stay uploaded.
                                    if (user_file == "")
                                    {
                                        throw new IOException("Template file utente non disponibile");
                                    }

                                    try
                                    {
                                        ftp.MkDir(codice);
                                    }
                                    catch
                                    {
                                        // niente da fare.. magari directory già esistente
                                    }
                                    ftp.ChDir(codice);
                                    // The text goes up as ASCII bytes. ChDir("..") then returns to
                                    // the parent so the next MkDir is made in the same place.
                                    ftp.Put(Encoding.ASCII.GetBytes(user_file), "user.xml");
                                    ftp.ChDir("..");
                                    // The post-increment makes the first operator report 0%; with
                                    // 4 operators the bar shows 0, 25, 50 and 75, and the OK
                                    // status then sets 100.
                                    SetProgress(nr, cont++ * 100 / qdb.GetDataTable().Rows.Count);
                                }
                                SetStatusString(nr, true);
                            }
                            catch (Exception ex)
                            {
                                // The error message is appended to the row text; this failure does
                                // not set errore_sincronizzazione.
                                AppendStringToGrid(nr, ex.Message);
                                SetStatusString(nr, false);
                            }
                        }
                    }

                    // Set to true when either export below finds rows to send.
                    dati_da_inviare = false;
                    using (QDB qdb = new QDB())
                    {
                        // Selects eeprom rows that have a sync timestamp and an exported flag of
                        // 0, empty or null.
                        qdb.SetQuery("select * from log_eeprom_centrali where TimeStampSincronizzazione<>'' and (log_eeprom_centrali_exported_=0 or log_eeprom_centrali_exported_='' or log_eeprom_centrali_exported_ is null)");
                        if (qdb.GetDataTable().Rows.Count > 0)
                        {
                            int nr = AddRowToDataGrid(_TL("Esportazione programmazioni eeprom aggiornate"));
                            DataSet ds = new DataSet("data");
                            // The table goes into a DataSet named "data", so WriteXml uses that as
                            // the root element.
                            ds.Tables.Add(qdb.GetDataTable());
                            // The administrator writes the same eeprom file into every operator's
                            // folder; a non-admin writes only into their own.
                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                qdb.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow row in qdb.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string codice = row["codice"].ToString();
                                    if (!Directory.Exists(tmp_out + codice))
                                    {
                                        Directory.CreateDirectory(tmp_out + codice);
                                    }
                                    ds.WriteXml(tmp_out + codice + "\\log_eeprom_centrali.xml");
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(tmp_out + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(tmp_out + Program.CODICE_UTENTE);
                                }
                                ds.WriteXml(tmp_out + Program.CODICE_UTENTE + "\\log_eeprom_centrali.xml");
                            }
                            ds.Dispose();
                            SetStatusString(nr, true);
                            dati_da_inviare = true;
                        }
                    }

                    using (QDB qdb = new QDB())
                    {
                        // Selects client rows whose exported flag is 0, empty or null, and writes
                        // them per user as with eeprom.
                        qdb.SetQuery("select * from clienti where (clienti_exported_=0 or clienti_exported_='' or clienti_exported_ is null)");
                        if (qdb.GetDataTable().Rows.Count > 0)
                        {
                            int nr = AddRowToDataGrid(_TL("Esportazione nuove anagrafiche cliente"));
                            DataSet ds = new DataSet("data");
                            ds.Tables.Add(qdb.GetDataTable());
                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                qdb.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow row in qdb.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string codice = row["codice"].ToString();
                                    if (!Directory.Exists(tmp_out + codice))
                                    {
                                        Directory.CreateDirectory(tmp_out + codice);
                                    }
                                    ds.WriteXml(tmp_out + codice + "\\clienti.xml");
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(tmp_out + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(tmp_out + Program.CODICE_UTENTE);
                                }
                                ds.WriteXml(tmp_out + Program.CODICE_UTENTE + "\\clienti.xml");
                            }
                            SetStatusString(nr, true);
                            dati_da_inviare = true;
                        }
                    }

                    // Zipping and upload happen only when at least one export produced files.
                    if (dati_da_inviare)
                    {
                        if (Program.I_AM_ADMINISTRATOR)
                        {
                            using (QDB qdb = new QDB())
                            {
                                qdb.SetQuery("select * from users", "eeprom_for_users");
                                foreach (DataRow row in qdb.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string codice = row["codice"].ToString();
                                    // Each operator's folder is zipped and uploaded to the
                                    // download directory with $USER set to that operator's code. A
                                    // failed upload sets the error flag and the loop moves on.
                                    FastZip fz = new FastZip();
                                    string zip_file = tmp_out + "\\data_" + DateTime.Now.ToString("yyyyMMssHHmmss") + ".zip";
                                    fz.CreateZip(zip_file, tmp_out + codice, true, "");
                                    if (!SafeUploadFile(ftp, zip_file, cust_directories_download_dir.Replace("$USER", codice), _TL("Invio aggiornameni per l'utente") + " " + codice))
                                    {
                                        errore_sincronizzazione = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-admin zips their own folder and sends it to the directory
                            // pattern with $USER set to "ADMIN". The MkDir creates "ADMIN"
                            // relative to the current remote directory.
                            string codice = "ADMIN";
                            FastZip fz = new FastZip();
                            string zip_file = tmp_out + "\\" + Program.CODICE_UTENTE + "_" + DateTime.Now.ToString("yyyyMMssHHmmss") + ".zip";
                            fz.CreateZip(zip_file, tmp_out + Program.CODICE_UTENTE, true, "");
                            try
                            {
                                ftp.MkDir(codice);
                            }
                            catch
                            {
                                // niente da fare.. magari directory già esistente
                            }
                            if (!SafeUploadFile(ftp, zip_file, cust_directories_download_dir.Replace("$USER", codice), string.Format(_TL("Invio aggiornameni per l'utente {0}"), codice)))
                            {
                                errore_sincronizzazione = true;
                            }
                        }
                    }

                    // Exported flags are set only if no error was recorded so far. The updates
                    // mark every client row and every eeprom row with a timestamp, not only the
                    // rows just read.
                    if (!errore_sincronizzazione)
                    {
                        using (QDB qdb = new QDB())
                        {
                            qdb.ExecuteQuery("update clienti set clienti_exported_=1");
                            qdb.ExecuteQuery("update log_eeprom_centrali set log_eeprom_centrali_exported_=1 where TimeStampSincronizzazione<>''");
                        }
                    }

                    // Both downloads below share tmp_in and place their files in .\Sync\IN.
                    tmp_in = GetTmpPathIn();
                    bool aggiornamenti_utente = false;
                    // First download: the folder named after the user code at the server root,
                    // with all file types.
                    if (!SafeDownloadFile(ftp, tmp_in, ".\\Sync\\IN\\", "/" + Program.CODICE_UTENTE, false, _TL("Verifica aggiornamenti archivi"), out aggiornamenti_utente))
                    {
                        errore_sincronizzazione = true;
                    }

                    // Second download: the customer download directory, zip files only. The
                    // version check does not run in this mode, so the update flag is still false
                    // and this out value can set it directly; the next step then adds the first
                    // download's result.
                    if (!SafeDownloadFile(ftp, tmp_in, ".\\Sync\\IN\\", cust_directories_download_dir_replaced, true, _TL("Verifica aggiornamenti archivi"), out update_aggiornamenti_applicazione))
                    {
                        errore_sincronizzazione = true;
                    }

                    if (aggiornamenti_utente)
                    {
                        update_aggiornamenti_applicazione = true;
                    }

                    // A failure to remove the temp folder is ignored; the downloaded files have
                    // already been moved out.
                    try
                    {
                        Directory.Delete(tmp_in, true);
                    }
                    catch
                    {
                    }

                    // When anything arrived, the main form extracts the import zips, and its
                    // result colors the row.
                    if (update_aggiornamenti_applicazione)
                    {
                        int nr = AddRowToDataGrid("    " + _TL("decompressione file zip in corso..."));
                        SetProgress(nr, 0);
                        bool esito = FrmMain.DecomprimiImportZip();
                        SetProgress(nr, 100);
                        SetStatusString(nr, esito);
                    }
                }

                // Closes the customer-server connection when the client is still connected,
                // including after failed transfers.
                if (ftp.IsConnected)
                {
                    // Chiudo la connessione con il secondo server
                    int nr_x = AddRowToDataGrid(string.Format(_TL("Chiusura connessione ftp da server {0}"), cust_remote_host));                    
                    try
                    {
                        ftp.Quit();
                        SetProgress(nr_x, 100);
                        SetStatusString(nr_x, true);
                        Program.gestoreLog.WriteLine("Disconnesso dal server ftp");
                    }
                    catch
                    {
                        SetStatusString(nr_x, false);
                    }
                }
            }
            #endregion

            // Controls are re-enabled before any dialog opens.
            EnableAll();            

            // The restart is requested even when errors occurred. The error dialog then returns
            // before the success message.
            if (update_aggiornamenti_applicazione)
            {
                MessageBox.Show(_TL("Sono presenti aggiornamenti sui dati.\nSi prega di riavviare l'applicativo"), _TL("Download aggiornamenti"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.RESTART);
            }

            // Any recorded error shows only the warning, not the success confirmation.
            if (errore_sincronizzazione)
            {
                MessageBox.Show(_TL("Si sono verificati errori nella connessione ftp.\nLe operazioni di sincronizzazione potrebbero non essere state completate.\nSi consiglia di rieseguire la sincronizzazione"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            MessageBox.Show(_TL("Sincronizzazione eseguita con successo"), _TL("Conferma"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void FrmSincronizza_Load(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Disposes the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a read-only grid with description (fill weight 70) and progress (fill
        /// weight 30) columns and no user add or delete, the status label, and the START button
        /// wired to btnInviaRicevi_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.dg = new System.Windows.Forms.DataGridView();
            this.dgv_descrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_progess = new Xuser.Class.DataGridViewProgressColumn();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnInviaRicevi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_descrizione,
            this.dgv_progess});
            this.dg.Location = new System.Drawing.Point(12, 12);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersWidth = 5;
            this.dg.Size = new System.Drawing.Size(721, 465);
            this.dg.TabIndex = 12;
            // 
            // dgv_descrizione
            // 
            this.dgv_descrizione.FillWeight = 70F;
            this.dgv_descrizione.HeaderText = "Operazione corrente";
            this.dgv_descrizione.Name = "dgv_descrizione";
            this.dgv_descrizione.ReadOnly = true;
            // 
            // dgv_progess
            // 
            this.dgv_progess.FillWeight = 30F;
            this.dgv_progess.HeaderText = "% Avanzamento";
            this.dgv_progess.Name = "dgv_progess";
            this.dgv_progess.ReadOnly = true;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(9, 495);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(356, 17);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Tag = ":004002";
            this.lblStatus.Text = "Premere START per avviare la sincronizzazione";
            // 
            // btnInviaRicevi
            // 
            this.btnInviaRicevi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInviaRicevi.Location = new System.Drawing.Point(627, 485);
            this.btnInviaRicevi.Name = "btnInviaRicevi";
            this.btnInviaRicevi.Size = new System.Drawing.Size(106, 36);
            this.btnInviaRicevi.TabIndex = 13;
            this.btnInviaRicevi.Tag = ":004003";
            this.btnInviaRicevi.Text = "START";
            this.btnInviaRicevi.UseVisualStyleBackColor = true;
            this.btnInviaRicevi.Click += new System.EventHandler(this.btnInviaRicevi_Click);
            // 
            // FrmSincronizza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 527);
            this.Controls.Add(this.btnInviaRicevi);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.lblStatus);
            this.Name = "FrmSincronizza";
            this.Tag = ":004001";
            this.Text = "Sincronizzazione PC / Server";
            this.Load += new System.EventHandler(this.FrmSincronizza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
