/*
 * Runs an FTP synchronisation from one click of the START button, and shows each step as a row in
 * a grid with a text column and a progress column. The handler first checks the internet
 * connection and connects to a first server. When cerca_solo_aggiornamenti_applicazione is true,
 * it looks in that server's update directory for the highest-versioned package and downloads it if
 * it is newer than the running version. Otherwise it closes that connection, connects to the
 * customer server and writes unexported eeprom logs and customers to per-user XML folders. It then
 * zips and uploads those folders, marks the rows as exported and downloads incoming files into
 * .\Sync\IN. The small grid helpers are called all through the handler, each with the row index
 * that AddRowToDataGrid returned, and transfer progress reaches the grid through two hashtables
 * keyed by file name. SetProgressFileTransfer fills these tables before a transfer, and
 * ftp_BytesTransferred reads them while it runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using EnterpriseDT.Net.Ftp;
using System.IO;
using Jalranex.Class;
using CalvaTix;
using CalvaTix.QDB3;
using System.Management;


namespace Jalranex.Forms
{
    public partial class FrmSincronizza : Form
    {
        /// <summary>
        /// Routes text through Program.gestoreLingua.GetStaticTranslation; grid labels, log-free
        /// status rows and message-box texts in this form go through it, while the " OK"/" NON OK"
        /// suffixes and the file-count suffix do not.
        /// </summary>
        private static string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }
        /// <summary>
        /// Maps a bare remote file name (no directory part) to the byte total expected for it;
        /// ht_byte_grid_row maps the same key to the grid row to update. Because the key has no
        /// directory, a later registration of the same name replaces the earlier one.
        /// </summary>
        private Hashtable ht_byte_total = new Hashtable();
        private Hashtable ht_byte_grid_row = new Hashtable();

        /// <summary>
        /// Read only by EnableAll: when Ftp.AutoHangUp is "1", the internet connection is dropped
        /// only if this is true.
        /// </summary>
        private bool request_dial = false;
        /// <summary>
        /// Set by the caller before the click: true limits the run to the application update check
        /// on the first server; false skips that check and runs the data exchange with the customer
        /// server instead.
        /// </summary>
        public bool cerca_solo_aggiornamenti_applicazione = false;

        public FrmSincronizza()
        {
            // The Export Full box is shown only to administrators; when checked, both export
            // queries drop their "not yet exported" filter, so every matching row is written out
            // again.
            InitializeComponent();
            chkExportFull.Visible = Program.I_AM_ADMINISTRATOR;
        }

        /// <summary>
        /// Appends a row with the text in column 0 and 0 in the progress column, and returns its
        /// index, which callers keep to update the same row later. The whole sync runs inside the
        /// click handler on the UI thread, so Refresh and DoEvents are what let the grid repaint
        /// while the work is still going on.
        /// </summary>
        private int AddRowToDataGrid(string testo)
        {
            int nr=dg.Rows.Add();
            dg[0,nr].Value = testo;
            dg[1,nr].Value = 0;
            dg.Refresh();
            Application.DoEvents();
            return nr;
        }
        /// <summary>
        /// The row-count check makes a stale index a silent no-op, for example one kept from before
        /// DisableAll cleared the grid. No repaint happens here; the text shows at the next
        /// Refresh.
        /// </summary>
        private void AppendStringToGrid(int nr,string str)
        {
            if (dg.Rows.Count > nr)
            {
                dg[0,nr].Value = dg[0,nr].Value.ToString()+str;
            }
        }
        /// <summary>
        /// Appends " OK" or " NON OK" and colours the text green or red. Only success forces the
        /// progress cell to 100; on failure the bar stays wherever the last SetProgress left it.
        /// </summary>
        private void SetStatusString(int nr, bool status)
        {
            if (dg.Rows.Count > nr)
            {
                string str;

                if (status)
                {
                    str = " OK";
                    dg[0, nr].Style.ForeColor = Color.Green;
                    dg[1, nr].Value = 100;
                }
                else
                {
                    str = " NON OK";
                    dg[0, nr].Style.ForeColor = Color.Red;
                }
                dg[0, nr].Value = dg[0, nr].Value.ToString() + str;
                
                dg.Refresh();
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Clamps the value into 0..100 before storing it, so 150 becomes 100 and -5 becomes 0;
        /// callers can pass raw percentages without checking them.
        /// </summary>
        private void SetProgress(int nr, int prog)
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

                dg[1,nr].Value = prog;
                dg.Refresh();
                Application.DoEvents();
            }
        }

        
        /// <summary>
        /// Handler attached to both FTP clients. It strips the directory from e.RemoteFile to match
        /// the keys stored by SetProgressFileTransfer, and ignores files that were never
        /// registered. e.ByteCount is treated as the bytes moved so far, so 512000 of 2048000 gives
        /// 25.
        /// </summary>
        void ftp_BytesTransferred(object sender, BytesTransferredEventArgs e)
        {

            string remoteFileName = Path.GetFileName(e.RemoteFile);
            long fileLen = e.ByteCount;

            if (ht_byte_total.Contains(remoteFileName))
            {
                long byte_total = (long)ht_byte_total[remoteFileName];
                int numero_riga_dg = (int)ht_byte_grid_row[remoteFileName];
                // The byte_total > 0 guard avoids a division by zero for empty files, whose row
                // simply stays at 0 until SetStatusString sets it to 100.
                if (byte_total > 0)
                {
                    // The product is computed in long before the cast, so large files cannot
                    // overflow an int in the intermediate step.
                    long percentage = 100 * fileLen / byte_total;
                    SetProgress(numero_riga_dg, (int)percentage);
                }

            }
        }
        /// <summary>
        /// Registers, or re-registers, which grid row and byte total belong to a file. The name is
        /// reduced to its bare file name so it matches what the handler derives from e.RemoteFile.
        /// </summary>
        private void SetProgressFileTransfer(int numero_riga_dg,string remoteFileName,long fileLen)
        {
            remoteFileName = Path.GetFileName(remoteFileName);
            // Hashtable.Add throws on a key that already exists, so any previous entry for the
            // same name is removed first; this lets the same file name be transferred again in one
            // session.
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

        private string GetUserFile(string user,string password)
        {
            try
            {
                StreamReader sr = new StreamReader(@".\FilesTemplate\user.xml");
                string str = sr.ReadToEnd();
                sr.Close();
                
                str = str.Replace("{CODICE}", user);
                str = str.Replace("{PASSWORD}", password);
                return str;
            }
            catch {
                return "";
            }
        }
        /// <summary>
        /// Builds a folder name stamped to the second under .\Sync\OUT\BACKUP and creates it if
        /// needed. Two calls within the same second return the same folder.
        /// </summary>
        private string GetTmpPathOut()
        {
            string str_temp_out_path = @".\Sync\OUT\BACKUP\"+DateTime.Now.ToString("yyyyMMddHHmmss")+@"\";
            if (!Directory.Exists(str_temp_out_path))
            {
                Directory.CreateDirectory(str_temp_out_path);
            }
            return str_temp_out_path;
        }
        /// <summary>
        /// Same pattern under .\Sync\IN\TEMP; the click handler deletes this folder, with its
        /// contents, once both downloads are done.
        /// </summary>
        private string GetTmpPathIn()
        {
            string str_temp_path = @".\Sync\IN\TEMP\"+DateTime.Now.ToString("yyyyMMddHHmmss")+@"\";
            if (!Directory.Exists(str_temp_path))
            {
                Directory.CreateDirectory(str_temp_path);
            }
            return str_temp_path;
        }
        /// <summary>
        /// Uploads under the temporary name "!tmp_&lt;name&gt;.tmp" and renames the file to its
        /// real name only after Put returns, so the final name on the server only ever refers to a
        /// complete file. Returns true on success and false on any failure; a missing local file
        /// returns false without adding a grid row.
        /// </summary>
        private bool SafeUploadFile(FTPClient ftp, string local_file, string remote_path, string descrizione)
        {
            if (File.Exists(local_file))
            {
                FileInfo fi = new FileInfo(local_file);
                string remote_file=remote_path + "/" + Path.GetFileName(local_file);
                string remote_file_tmp=remote_path + "/!tmp_"+Path.GetFileName(local_file)+".tmp";
                int numero_riga_dg=AddRowToDataGrid(descrizione);
                // Progress is registered under the temporary name, because that is the remote file
                // the transfer events report while Put is running.
                SetProgressFileTransfer(numero_riga_dg, remote_file_tmp, fi.Length);
                try
                {
                    try
                    {
                        // MkDir fails when the folder already exists, which is expected, so its
                        // exception is ignored; ChDir below fails for real if the path is still
                        // missing.
                        ftp.MkDir(remote_path);
                    }
                    catch
                    {
                        //cartella già creata
                    }
                    ftp.ChDir(remote_path);
                    ftp.TransferType = FTPTransferType.BINARY;
                    ftp.Put(local_file, remote_file_tmp);
                    // After ChDir the session sits in remote_path, so the temporary name and the
                    // bare final name are both resolved inside that folder.
                    ftp.Rename(remote_file_tmp, Path.GetFileName(remote_file));
                    SetStatusString(numero_riga_dg, true);
                    return true;
                }
                catch (Exception ex)
                {
                    SetStatusString(numero_riga_dg, false);
                    // Errors are logged and shown as a red row, and the method returns false, so
                    // the caller decides whether this counts as a sync error.
                    Program.gestoreLog.WriteLine("Errore: Si è verificato un errore nell'invio del file: " + ex.Message);
                }
            }
            return false;
        }
        /// <summary>
        /// Accepts only a non-empty name with no character that Path.GetInvalidFileNameChars
        /// rejects, such as path separators, and that is not "." or "..". A listed server name is
        /// therefore used only as a single file name when it is joined to the local folders below.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            return name.Trim() != "." && name.Trim() != "..";
        }
        /// <summary>
        /// Downloads every plain file in remote_path into local_path by way of tmp_path, then
        /// deletes each one on the server. Returns false if ChDir or the listing throws, or if any
        /// single file fails, and true for an empty folder. aggiornamenti_presenti becomes true as
        /// soon as one file has been moved into place. Both local paths must end with a separator,
        /// because file names are appended to them directly.
        /// </summary>
        private bool SafeDownloadFile(FTPClient ftp, string tmp_path, string local_path, string remote_path, bool only_zip, string descrizione, out bool aggiornamenti_presenti)
        {
            aggiornamenti_presenti = false;
            string temp_local_path=tmp_path;
            if (!Directory.Exists(local_path))
            {
                Directory.CreateDirectory(local_path);
            }
            if (!Directory.Exists(temp_local_path))
            {
                Directory.CreateDirectory(temp_local_path);
            }
            int numero_riga_dg=AddRowToDataGrid(descrizione);
            try
            {
                ftp.ChDir(remote_path);
                FTPFile[] files = ftp.DirDetails();
                //calcolo numero file
                int non_files = 0;
                // This count is only for the " [ n files]" label; it leaves out "." and ".."
                // entries and directories.
                for (int i = 0; i < files.Length; i++)
                {
                    if (files[i].Name.Trim() == "." || files[i].Name.Trim() == ".." || files[i].Dir)
                    {
                        non_files++;
                    }
                }
                // The listing row is marked complete before any file is fetched; each file then
                // gets its own indented row carrying its own result.
                SetProgress(numero_riga_dg, 100);
                SetStatusString(numero_riga_dg, true);
                int nr_file=files.Length-non_files;
                AppendStringToGrid(numero_riga_dg, string.Format(" [ {0} files]", nr_file.ToString()));

                bool error_on_downloads = false;
                
                foreach (FTPFile i in files)
                {
                    FTPFile file = i;
                    if (file.Name != "." && file.Name!="..")
                    {
                        if (!file.Dir)
                        {
                            // With only_zip set, only names ending in "zip" are fetched; the test
                            // is case-sensitive, so "DATA.ZIP" is skipped.
                            if (!only_zip || (only_zip && file.Name.Trim().EndsWith("zip")))
                            {
                                if (!IsPlainFileName(file.Name))
                                {
                                    // A rejected name counts as a download error but does not stop
                                    // the loop, so the remaining files are still fetched.
                                    error_on_downloads = true;
                                    Program.gestoreLog.WriteLine("ERRORE nome file non valido: {0}", file.Name);
                                    continue;
                                }
                                int numero_file_riga_dg=AddRowToDataGrid("    " + string.Format(_TL("download in corso file {0}..."),file.Name));
                                try
                                {
                                    SetProgressFileTransfer(numero_file_riga_dg, file.Name, file.Size);
                                    ftp.TransferType = FTPTransferType.BINARY;
                                    // The file is fetched into the temporary folder first and only
                                    // then moved over any existing copy in local_path, so a broken
                                    // transfer never replaces a good local file.
                                    if (File.Exists(temp_local_path + file.Name))
                                    {
                                        File.Delete(temp_local_path + file.Name);
                                    }
                                    ftp.Get(temp_local_path + file.Name, file.Name);
                                    if (File.Exists(local_path + file.Name))
                                    {
                                        File.Delete(local_path + file.Name);
                                    }
                                    File.Move(temp_local_path + file.Name, local_path + file.Name);
                                    // The remote file is deleted only after the local move has
                                    // succeeded; if any earlier step throws, the file stays on the
                                    // server and is fetched again by the next sync.
                                    ftp.Delete(file.Name);


                                    SetStatusString(numero_file_riga_dg, true);
                                    aggiornamenti_presenti = true;
                                }
                                catch (Exception ex)
                                {
                                    error_on_downloads = true;
                                    SetStatusString(numero_file_riga_dg, false);
                                    Program.gestoreLog.WriteLine("ERRORE nel download del file {0}: " + ex.Message, file.Name);
                                }
                            }
                        }
                    }
                }
                return !error_on_downloads;
            }
            catch
            {
                return false;
            }
        }

        // Numbers padded to one width, so that versions compare as numbers (1.10 after 1.9).
        private static string ChiaveVersione(string versione)
        {
            // For example "1.9.0" becomes "0000000001.0000000009.0000000000" and "1.10.0" becomes
            // "0000000001.0000000010.0000000000", so a plain string comparison puts 1.10 after
            // 1.9. Non-digit text, such as dots or an extension, is left as it is.
            return System.Text.RegularExpressions.Regex.Replace(versione, @"\d+", m => m.Value.PadLeft(10, '0'));
        }

        #region internet

        /// <summary>
        /// The caller only tells 0 apart from non-zero, so an automatic reconnection (2) is handled
        /// exactly like an existing connection (1).
        /// </summary>
        private int ChkInternetConnection()
        {
            //restituisce 1 se l'host è connesso, 0 se non è possibile connettersi, 2 se era offline ma si è connesso automaticamente
            if (QNet.IsConnectedToInternet())
                return 1;

            if (QNet.ConnectToInternet())
                return 2;

            return 0;
        }

        #endregion

        /// <summary>
        /// Disables START and the main action bar, so no other action can be launched while
        /// DoEvents pumps messages during the sync. It also clears the grid, so row indices start
        /// again from 0 on every run.
        /// </summary>
        private void DisableAll()
        {
            btnInviaRicevi.Enabled = false;
            FrmMain.frmActionBar.DisableAll();
            dg.Rows.Clear();
            this.Refresh();
            Application.DoEvents();
        }
        /// <summary>
        /// Re-enables the controls, then applies the hang-up setting Ftp.AutoHangUp: "2" always
        /// disconnects from the internet, "1" disconnects only when request_dial is set, and any
        /// other value leaves the connection up.
        /// </summary>
        private void EnableAll()
        {
            btnInviaRicevi.Enabled = true;
            FrmMain.frmActionBar.EnableAll();
            this.Refresh();
            Application.DoEvents();
            if (Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "2") //sempre
            {
                QNet.DisconnectFromInternet();
            }
            else
            {
                if (request_dial)
                {
                    if (Program.mainXML.GetXmlValue("Ftp.AutoHangUp") == "1")
                    {
                        QNet.DisconnectFromInternet();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the whole sync on the UI thread. aggiornamenti_presenti ends the run with a restart
        /// prompt, and flg_errore chooses between the error and success messages. The restart
        /// branch returns first, so when updates were downloaded no error or success message is
        /// shown.
        /// </summary>
        private void btnInviaRicevi_Click(object sender, EventArgs e)
        {
            DisableAll();
            Program.gestoreLog.WriteLine("Avvio procedura sincronizzazione dati via FTP...:");
            bool aggiornamenti_presenti = false;
            bool flg_errore = false;
            
            
            string ftp_dramevan_host = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Host");
            string ftp_dramevan_user = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.User");
            // Every '*' in the stored password is replaced with '=' before the value is passed to
            // QSecurity.Decifra at login.
            string ftp_dramevan_pass = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Pass").Replace("*", "=");
            string ftp_dramevan_port = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Port");
            string ftp_dramevan_pm = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.PassiveMode");
            string ftp_dramevan_dir = Program.mainXML.GetXmlValue("Ftp.DRAMEVAN.Directories.Update_dir");

            string ftp_host = Program.mainXML.GetXmlValue("Ftp.Customer.Host");
            string ftp_user = Program.mainXML.GetXmlValue("Ftp.Customer.User");
            string ftp_pass = Program.mainXML.GetXmlValue("Ftp.Customer.Pass");
            string ftp_port = Program.mainXML.GetXmlValue("Ftp.Customer.Port");
            string ftp_pm = Program.mainXML.GetXmlValue("Ftp.Customer.PassiveMode");
            string ftp_dir_dwn = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Download_dir");
            string ftp_dir_upl = Program.mainXML.GetXmlValue("Ftp.Customer.Directories.Upload_dir");

            // $USER in the configured folder templates is replaced with the current user's code.
            // The raw templates ftp_dir_dwn and ftp_dir_upl are kept, because the admin upload
            // loop substitutes each user's code in turn.
            string ftp_dir_dwn_user=ftp_dir_dwn.Replace("$USER", Program.CODICE_UTENTE);
            string ftp_dir_upl_user=ftp_dir_upl.Replace("$USER", Program.CODICE_UTENTE);

            int numero_riga_dg;
            //Controllo connessione internet
            numero_riga_dg=this.AddRowToDataGrid(_TL("Verifica connessione ad Internet..."));
            int int_connected = ChkInternetConnection();
            // Only 0 aborts: the check row turns red, the controls come back and nothing else
            // runs.
            if (int_connected == 0)
            {
                SetStatusString(numero_riga_dg, false);
                EnableAll();
                return;
            }
            SetStatusString(numero_riga_dg, true);
            SetProgress(numero_riga_dg, 100);



            FTPClient ftp = new FTPClient();//set up our FTP session
            // Attaching the handler lets every Get and Put on this client update its registered
            // grid row through the two hashtables.
            ftp.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
            bool ftp_connected = false;
            numero_riga_dg=this.AddRowToDataGrid(_TL("Connessione al server ftp in corso..."));
            // The connection row moves 33 → 66 → 100 for before connecting, after connecting, and
            // after login.
            SetProgress(numero_riga_dg, 33);
            try
            {
                ftp.RemoteHost = ftp_dramevan_host; //set the host we are connecting to
                // int.Parse throws on an empty or non-numeric port; the catch below reports this
                // as a failed connection.
                ftp.ControlPort = int.Parse(ftp_dramevan_port);
                ftp.CloseStreamsAfterTransfer = true;//we want to open/ close the stream with each transfer
                // Only the value "0" switches to active mode; any other value keeps the client's
                // default, and the log then reports passivemode=1.
                if (ftp_dramevan_pm == "0")
                {
                    ftp.ConnectMode = FTPConnectMode.ACTIVE;
                }

                Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}",ftp_dramevan_host, ftp_dramevan_user, ftp_dramevan_pm == "0" ? 0 : 1);

                ftp.Connect(); //attempt connection
                SetProgress(numero_riga_dg, 66);
                Program.gestoreLog.WriteLine("Effettuo login al server ftp");
                bool critto_ok;
                ftp.Login(ftp_dramevan_user, QSecurity.Decifra(ftp_dramevan_pass,Program.PRODUCT_KEY,out critto_ok)); //attempt login
                SetStatusString(numero_riga_dg, true);
                SetProgress(numero_riga_dg, 100);
                
                ftp_connected = true;
            }
            catch (Exception ex)
            {
                // On failure the row turns red and a second red row explains it; ftp_connected
                // stays false, so the update check below is skipped.
                SetStatusString(numero_riga_dg, false);
                EnableAll();
                Program.gestoreLog.WriteLine("ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                int numero_riga_dg2=this.AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                SetStatusString(numero_riga_dg2, false);
                ftp_connected = false;
            }

            // The application update check uses only this first connection and only when the
            // caller asked for updates alone.
            if (ftp_connected && cerca_solo_aggiornamenti_applicazione)
            {
                //aggiornamenti applicazione
                string version = Application.ProductVersion.ToString();
                numero_riga_dg = this.AddRowToDataGrid(_TL("Verifica aggiornamenti applicazione..."));
                string[] dirList;
                try
                {
                    ftp.ChDir(ftp_dramevan_dir);
                    // A listing failure is logged, sets flg_errore and falls back to an empty
                    // list, so the check ends with no download.
                    dirList = ftp.Dir();
                }
                catch (Exception ex)
                {
                    Program.gestoreLog.WriteLine("ERRORE verifica aggiornamenti applicazione: " + ex.Message);
                    flg_errore = true;
                    dirList = new string[0];
                }

                SetProgress(numero_riga_dg, 50);

                ArrayList filelist=new ArrayList();
                foreach (string s in dirList)
                {
                    if (s != "." && s != "..")
                    {
                        filelist.Add(s);
                    }
                }
                // Sorting by the padded version key puts the highest version last, so "2.10.zip"
                // sorts after "2.9.zip".
                filelist.Sort(Comparer<object>.Create((a, b) => ChiaveVersione((string)a).CompareTo(ChiaveVersione((string)b))));
                SetProgress(numero_riga_dg, 100);
                SetStatusString(numero_riga_dg, true);


                if (filelist.Count > 0)
                {
                    string last_file = filelist[filelist.Count - 1].ToString();
                    string remote_version = Path.GetFileNameWithoutExtension(last_file);
                    string current_version = version;
                    if (ChiaveVersione(remote_version).CompareTo(ChiaveVersione(current_version)) > 0)
                    {
                        //devo controllare se la remote version è maggiore di quella corrente
                        int numero_riga_dg_download = this.AddRowToDataGrid(string.Format(_TL("Download della versione {0} dell'applicativo"),remote_version));
                        try
                        {
                            // The remote size is fetched only so the progress row has a byte total
                            // to divide by.
                            long total_length = ftp.Size(last_file);
                            SetProgressFileTransfer(numero_riga_dg_download, last_file, total_length);
                            //backup prec release file
                            string backup_path = @".\Sync\IN\BackupUpdate\" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                            if (!Directory.Exists(backup_path))
                            {
                                Directory.CreateDirectory(backup_path);
                            }
                            string fileZip_backup = backup_path + @"\" + Path.GetFileName(last_file);
                            string fileZip_download = @".\Sync\IN\" + Path.GetFileName(last_file);
                            if (File.Exists(fileZip_backup))
                            {
                                File.Delete(fileZip_backup);
                            }
                            if (File.Exists(fileZip_download))
                            {
                                File.Delete(fileZip_download);
                            }
                            ftp.TransferType = FTPTransferType.BINARY;
                            ftp.Get(fileZip_backup, last_file);
                            File.Copy(fileZip_backup, fileZip_download, true);
                            SetStatusString(numero_riga_dg_download, true);

                            // Setting this flag makes the end of the handler ask for a restart and
                            // switch the state to RESTART.
                            aggiornamenti_presenti = true;
                        }
                        catch(Exception ex)
                        {
                            Program.gestoreLog.WriteLine("ERRORE download aggiornamento applicazione: "+ex.Message);
                            SetStatusString(numero_riga_dg_download, false);
                        }
                    }
                    else
                    {
                        int numero_riga_dg_nessuno = this.AddRowToDataGrid(_TL("Nessun aggiornamento disponibile"));
                        SetStatusString(numero_riga_dg_nessuno, true);
                    }
                }
                SetStatusString(numero_riga_dg, true);
                
            }

            //chiudo connessione
            if (ftp.IsConnected)
            {
                int numero_riga_dg2 = AddRowToDataGrid(_TL("Chiusura connessione ftp"));
                try
                {
                    ftp.Quit();
                    SetProgress(numero_riga_dg2, 100);
                    SetStatusString(numero_riga_dg2, true);
                    Program.gestoreLog.WriteLine("Disconnesso dal server dramevan");
                }
                catch
                {
                    SetStatusString(numero_riga_dg2, false);
                }
            }
            if (!cerca_solo_aggiornamenti_applicazione)
            {
                //Riconnessione ftp x dati
                ftp = new FTPClient();//set up our FTP session
                ftp.BytesTransferred += new BytesTransferredHandler(ftp_BytesTransferred);
                ftp_connected = false;
                numero_riga_dg = this.AddRowToDataGrid(string.Format(_TL("Connessione al server ftp {0} in corso..."), ftp_host));
                SetProgress(numero_riga_dg, 33);
                try
                {
                    ftp.RemoteHost = ftp_host; //set the host we are connecting to
                    ftp.ControlPort = int.Parse(ftp_port);
                    ftp.CloseStreamsAfterTransfer = true;//we want to open/ close the stream with each transfer
                    if (ftp_pm == "0")
                    {
                        ftp.ConnectMode = FTPConnectMode.ACTIVE;
                    }
                    Program.gestoreLog.WriteLine("Connessione al server ftp {0}, username {1}, passivemode={2}", ftp_host, ftp_user, ftp_pm == "0" ? 0 : 1);
                    ftp.Connect(); //attempt connection
                    SetProgress(numero_riga_dg, 66);
                    Program.gestoreLog.WriteLine("Effettuo login al server ftp");
                    bool critto_ok_pass;
                    ftp.Login(ftp_user, QSecurity.Decifra(ftp_pass, Program.PRODUCT_KEY, out critto_ok_pass)); //attempt login
                    SetStatusString(numero_riga_dg, true);
                    SetProgress(numero_riga_dg, 100);
                    ftp_connected = true;

                }
                catch (Exception ex)
                {
                    SetStatusString(numero_riga_dg, false);
                    EnableAll();
                    Program.gestoreLog.WriteLine("ERRORE: Impossibile stabilire la connessione con il server ftp: " + ex.Message);
                    int numero_riga_dg2 = this.AddRowToDataGrid(_TL("Impossibile stabilire la connessione con il server ftp"));
                    SetStatusString(numero_riga_dg2, false);
                    ftp_connected = false;
                    // Unlike the first server, a failure here sets flg_errore, so the final
                    // message reports errors.
                    flg_errore = true;
                }
                if (ftp_connected)
                {
                    // One timestamped output folder per run; each export below writes into a
                    // subfolder named after a user code.
                    string tmp_out_path = GetTmpPathOut();
                    #region creazione cartelle utenti

                    // Administrators also upload a user.xml into a folder named after each user's
                    // code on the customer server. Users whose Enable field is not "1" get a fixed
                    // string, passed through QSecurity.Cifra with the product key, in place of
                    // their stored password.
                    if (Program.I_AM_ADMINISTRATOR)
                    {
                        using (QDB q = new QDB())
                        {
                            q.SetQuery("select * from users");
                            numero_riga_dg = this.AddRowToDataGrid(_TL("Esportazione credenziali accesso operatori..."));
                            int cnt = 0;
                                try
                                {
                                    foreach (System.Data.DataRow dr in q.GetDataTable().Rows)
                                    {
                                        string user_dir = dr["codice"].ToString();
                                        string xml;
                                        if (dr["Enable"].ToString() == "1")
                                        {
                                            xml = GetUserFile(dr["codice"].ToString(), dr["password"].ToString());
                                        }
                                        else
                                        {
                                            xml = GetUserFile(dr["codice"].ToString(), QSecurity.Cifra("DISABLED_USER_PASSWORD_PLACEHOLDER",Program.PRODUCT_KEY));
                                        }
                                        // An empty template throws, which ends the whole loop:
                                        // users already handled keep their upload, the exception
                                        // text is appended to the row, and the row turns red.
                                        if (xml == "")
                                        {
                                            throw new IOException("Template file utente non disponibile");
                                        }
                                        try
                                        {
                                            //crea directory
                                            ftp.MkDir(user_dir);
                                        }
                                        catch
                                        {
                                        }
                                        //entra nella directory
                                        ftp.ChDir(user_dir);
                                        // The XML is sent from memory as ASCII bytes, so any
                                        // non-ASCII character in a code or password becomes '?'.
                                        ftp.Put(System.Text.Encoding.ASCII.GetBytes(xml), "user.xml");
                                        // Going back to the parent folder keeps each user's MkDir
                                        // and ChDir relative to the same starting folder.
                                        ftp.ChDir("..");
                                        // Progress uses the count before it is incremented, so
                                        // with 4 users the row shows 0, 25, 50 and 75;
                                        // SetStatusString then brings it to 100.
                                        SetProgress(numero_riga_dg, (cnt++) * 100 / q.GetDataTable().Rows.Count);
                                    }
                                    SetStatusString(numero_riga_dg, true);
                                }
                                catch (Exception ex)
                                {
                                    AppendStringToGrid(numero_riga_dg, ex.Message);
                                    SetStatusString(numero_riga_dg, false);
                                }
                        }
                    }
                    #endregion

                    // Becomes true if either export below found rows; only then are zips built and
                    // uploaded.
                    bool at_least_one = false;
                    //scrivo xml e lo metto in cross
                    //controlla Eeprom
                    using (QDB q = new QDB())
                    {
                        // The subquery keeps, for each CodiceCliente, CodiceCentrale and Versione,
                        // only the row with the latest DataOra.
                        string str_logs = "select * from log_eeprom_centrali as tbl ";
                        str_logs += "where DataOra = (select max(dataOra) from log_eeprom_centrali where CodiceCliente=tbl.codiceCliente and CodiceCentrale=tbl.CodiceCentrale and Versione=tbl.versione) ";
                        if (!chkExportFull.Checked)
                        {
                            // Rows count as not yet exported when the flag is 0, empty or null;
                            // Export Full skips this filter.
                            str_logs += "and (log_eeprom_centrali_exported_=0 or log_eeprom_centrali_exported_='' or log_eeprom_centrali_exported_ is null) ";
                        }
                        if (!Program.I_AM_ADMINISTRATOR)
                        {
                            // Non-administrators export only rows whose TimeStampSincronizzazione
                            // is not empty.
                            str_logs += "and TimeStampSincronizzazione<>'' ";
                        }
                        q.SetQuery(str_logs);
                        if (q.GetDataTable().Rows.Count > 0)
                        {
                            numero_riga_dg = this.AddRowToDataGrid(_TL("Esportazione programmazioni eeprom aggiornate"));
                            // The DataSet is named "data", which becomes the root element of the
                            // written XML.
                            System.Data.DataSet ds = new System.Data.DataSet("data");
                            ds.Tables.Add(q.GetDataTable());

                            // Administrators write the same file into every user's folder; other
                            // users write only into their own.
                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                q.SetQuery("select * from users", "eeprom_for_users");
                                foreach (System.Data.DataRow dr in q.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string user_dir = dr["codice"].ToString();
                                    if (!Directory.Exists(tmp_out_path + user_dir))
                                    {
                                        Directory.CreateDirectory(tmp_out_path + user_dir);

                                    }
                                    ds.WriteXml(tmp_out_path + user_dir + @"\log_eeprom_centrali.xml");
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(tmp_out_path + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(tmp_out_path + Program.CODICE_UTENTE);

                                }
                                ds.WriteXml(tmp_out_path + Program.CODICE_UTENTE + @"\log_eeprom_centrali.xml");
                            }

                            ds.Dispose();
                            SetStatusString(numero_riga_dg, true);
                            at_least_one = true;
                        }

                    }

                    using (QDB q = new QDB())
                    {
                        // Same export pattern for customers, without the timestamp condition for
                        // non-administrators.
                        string str_query = "select * from clienti ";
                        if (!chkExportFull.Checked)
                        {
                            str_query += "where(clienti_exported_ = 0 or clienti_exported_ = '' or clienti_exported_ is null) ";
                        }
                        q.SetQuery(str_query);
                        if (q.GetDataTable().Rows.Count > 0)
                        {
                            numero_riga_dg = this.AddRowToDataGrid(_TL("Esportazione nuove anagrafiche cliente"));
                            System.Data.DataSet ds = new System.Data.DataSet("data");
                            ds.Tables.Add(q.GetDataTable());

                            if (Program.I_AM_ADMINISTRATOR)
                            {
                                q.SetQuery("select * from users", "eeprom_for_users");
                                foreach (System.Data.DataRow dr in q.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string user_dir = dr["codice"].ToString();
                                    if (!Directory.Exists(tmp_out_path + user_dir))
                                    {
                                        Directory.CreateDirectory(tmp_out_path + user_dir);

                                    }
                                    ds.WriteXml(tmp_out_path + user_dir + @"\clienti.xml");
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(tmp_out_path + Program.CODICE_UTENTE))
                                {
                                    Directory.CreateDirectory(tmp_out_path + Program.CODICE_UTENTE);

                                }
                                ds.WriteXml(tmp_out_path + Program.CODICE_UTENTE + @"\clienti.xml");
                            }
                            SetStatusString(numero_riga_dg, true);

                            at_least_one = true;
                        }
                    }

                    if (at_least_one)
                    {
                        // Administrators zip each user's folder into
                        // tmp_out_path\data_<timestamp>.zip and upload it to the download template
                        // with $USER set to that user's code. The zip is written next to the user
                        // folders, not inside one, so it is not packed into the next user's zip.
                        if (Program.I_AM_ADMINISTRATOR)
                        {
                            using (QDB q = new QDB())
                            {
                                q.SetQuery("select * from users", "eeprom_for_users");
                                foreach (System.Data.DataRow dr in q.GetDataTable("eeprom_for_users").Rows)
                                {
                                    string user_dir = dr["codice"].ToString();

                                    // The whole user folder is packed recursively.
                                    FastZip backupZip = new FastZip();
                                    string zip_file_path = tmp_out_path + @"\" + @"data" + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                                    string ftp_path_remoto_coprto=ftp_dir_upl.Replace("$USER", user_dir)+@"/"+Path.GetFileName(zip_file_path);

                                    backupZip.CreateZip(zip_file_path, tmp_out_path + user_dir, true, "");

                                    // Any failed upload sets flg_errore, which in turn prevents
                                    // the exported flags from being set below.
                                    if (!SafeUploadFile(ftp, zip_file_path, ftp_dir_dwn.Replace("$USER", user_dir), _TL("Invio aggiornameni per l'utente")+" " + user_dir))
                                    {
                                        flg_errore = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Non-administrators zip their own folder as <code>_<timestamp>.zip
                            // and upload it to the download template with $USER set to "ADMIN".
                            string user_dir = "ADMIN";
                            {
                                FastZip backupZip = new FastZip();
                                string zip_file_path = tmp_out_path + @"\" + Program.CODICE_UTENTE + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
                                string ftp_path_remoto_coprto = ftp_dir_dwn.Replace("$USER", user_dir) + @"/" + Path.GetFileName(zip_file_path);

                                backupZip.CreateZip(zip_file_path, tmp_out_path + Program.CODICE_UTENTE, true, "");
                                try
                                {
                                    //crea directory
                                    ftp.MkDir(user_dir);
                                }
                                catch
                                {
                                }
                                if (!SafeUploadFile(ftp, zip_file_path, ftp_dir_dwn.Replace("$USER", user_dir), string.Format(_TL("Invio aggiornameni per l'utente {0}"),user_dir)))
                                {
                                    flg_errore = true;
                                }
                            }
                        }
                    }

                    // Only a run with no error so far sets the exported flag, on every row of both
                    // tables, so the next non-full export skips them. After an error the flags are
                    // left alone and the same rows are exported again next time.
                    if (!flg_errore)
                    {
                        //pulisce eeprom no export e aggiorna no export per evitare duplicati
                        using (QDB q = new QDB())
                        {
                            q.ExecuteQuery("update clienti set clienti_exported_=1");
                            q.ExecuteQuery("update log_eeprom_centrali set log_eeprom_centrali_exported_=1");
                        }
                    }

                    string tmp_in_path = GetTmpPathIn();

                    //dati locali
                    //sincronizzo dati locali
                    bool aggiornamenti_utente;
                    // The first download takes any file from /<user code>, the second only zips
                    // from the user's download folder; both go into .\Sync\IN through the same
                    // temporary folder. Failures count as errors only for non-administrators.
                    if (!SafeDownloadFile(ftp, tmp_in_path, @".\Sync\IN\", @"/" + Program.CODICE_UTENTE, false, _TL("Verifica aggiornamenti archivi"), out aggiornamenti_utente) && !Program.I_AM_ADMINISTRATOR)
                    {
                        flg_errore = true;
                    }
                    //dati comuni
                    //sincronizzo dati remoti
                    if (!SafeDownloadFile(ftp, tmp_in_path, @".\Sync\IN\", ftp_dir_dwn_user, true, _TL("Verifica aggiornamenti archivi"), out aggiornamenti_presenti) && !Program.I_AM_ADMINISTRATOR)
                    {
                        flg_errore = true;
                    }
                    // The second download has just overwritten aggiornamenti_presenti through its
                    // out parameter, so the first download's result is merged back in here.
                    aggiornamenti_presenti |= aggiornamenti_utente;
                    
                    //elimino cartella temporanea
                    try
                    {
                        // Deleting the temporary folder is attempted once per run; any failure is
                        // ignored and does not affect the result.
                        Directory.Delete(tmp_in_path, true);
                    }
                    catch { }                    

                    if (aggiornamenti_presenti)
                    {
                        numero_riga_dg = this.AddRowToDataGrid("    " + _TL("decompressione file zip in corso..."));
                        SetProgress(numero_riga_dg, 0);
                        // FrmMain.DecomprimiImportZip is called only when at least one file
                        // arrived, and its boolean result decides whether the row turns green or
                        // red.
                        bool critto_ok_dec = FrmMain.DecomprimiImportZip();
                        SetProgress(numero_riga_dg, 100);
                        SetStatusString(numero_riga_dg, critto_ok_dec);
                    }
                }
                //chiudo connessione
                if (ftp.IsConnected)
                {
                    int numero_riga_dg2 = AddRowToDataGrid(string.Format(_TL("Chiusura connessione ftp da server {0}"), ftp_host));
                    try
                    {
                        ftp.Quit();
                        SetProgress(numero_riga_dg2, 100);
                        SetStatusString(numero_riga_dg2, true);
                        Program.gestoreLog.WriteLine("Disconnesso dal server ftp");
                    }
                    catch
                    {
                        SetStatusString(numero_riga_dg2, false);
                    }
                }
            }
            // Controls are restored before any message box is shown, and the hang-up setting is
            // applied at this point.
            EnableAll();


            //gesione aggiornamenti archivi
            if (aggiornamenti_presenti)
            {
                MessageBox.Show(_TL("Sono presenti aggiornamenti sui dati.\nSi prega di riavviare l'applicativo"), _TL("Download aggiornamenti"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form switches the application state to RESTART and returns, so the error or
                // success message below is not shown.
                FrmMain.gestoreStato.CambiaStato(Jalranex.Class.GestioneStato.STATI.RESTART);
                return;
            }
            if (flg_errore)
            {
                MessageBox.Show(_TL("Si sono verificati errori nella connessione ftp.\nLe operazioni di sincronizzazione potrebbero non essere state completate.\nSi consiglia di rieseguire la sincronizzazione"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(_TL("Sincronizzazione eseguita con successo"), _TL("Conferma"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FrmSincronizza_Load(object sender, EventArgs e)
        {

        }
    }
}
