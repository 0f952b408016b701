/*
 * Holds one EEPROM image at a time and shows one docked control in pnlMain for each job. The
 * control can be the editor or a transfer to or from the panel. SetNewEEprom is the single way to
 * swap the image: it disposes the current panel, stores the image, enables exactly one of the
 * upgrade and downgrade buttons by the image's type and redraws the title bar. Every save, load
 * and transfer acts on the stored image in place. The spot field carries a session from btnSpot's
 * asynchronous callback into btnManageEE_Click, which uses it once.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Bik3.EEprom;
using Bik3.Windows.Panels;
using CoreLib.Connections;
using CoreLib.Forms;

namespace Bik3.Windows
{
    /// <summary>
    /// The panel's window: the customer's programming in the title bar, saved to the database or
    /// a .prg file, sent to the panel or read from it, migrated between EEPROM v1 and v2.
    /// </summary>
    public partial class ActiveForm : Form
    {
        /// <summary>
        /// The image that the editor, the saves and the transfers all act on; only SetNewEEprom
        /// replaces it.
        /// </summary>
        private Bik3EEprom eeprom;
        /// <summary>
        /// The session btnSpot opened, for the next editor.
        /// </summary>
        private ProtocolloA4 spot;

        public ActiveForm(Bik3EEprom eeprom)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because SetNewEEprom touches pnlMain and the
            // upgrade and downgrade buttons, which exist only after it.
            SetNewEEprom(eeprom);
        }

        /// <summary>
        /// Translates a fixed Italian text through the language manager; every message and title on
        /// this form passes through it.
        /// </summary>
        private static String _TL(String s)
        {
            return Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        #region METODI -------------------------------------------------
        /// <summary>
        /// Writes the customer, panel, version and dates of the programming into the title bar.
        /// </summary>
        public static void LoadLabelEEprom(Bik3EEprom eeprom)
        {
            // Without a title bar label there is nothing to write, so the method returns without
            // even reading the image.
            if (Bik3Class.mainP.LblTitleBar == null)
                return;
            // The customer code is padded to six digits, so 42 becomes "000042". The version's
            // high byte is the major part and its low byte the minor part, so 0x0203 (515) shows
            // as "2.3". The trailing newline puts the dates on a second line.
            string testo = string.Format(_TL("Cliente: {0} Tipo centrale: {1} Versione eeprom: {2}  {3}"), Bik3Class.mainP.CodiceCliente.ToString().PadLeft(6, '0'),
                eeprom.__DESCRIZIONE_CENTRALE, (eeprom.__VERSIONE_EEPROM >> 8) + "." + (eeprom.__VERSIONE_EEPROM & 0xFF), eeprom.__DESCRIZIONE) + "\n";
            // An empty string means no date is known; btnCaricaFile_Click clears both dates this
            // way.
            if (eeprom.__DATA_ULTIMA_MODIFICA != "")
                testo += _TL("Data ultimo salvataggio:") + " " + DataOra(eeprom.__DATA_ULTIMA_MODIFICA);
            if (eeprom.__DATA_ULTIMA_PROGRAMMAZIONE != "")
                testo += "   ---   " + _TL("Data ultima programmazione:") + " " + DataOra(eeprom.__DATA_ULTIMA_PROGRAMMAZIONE);
            Bik3Class.mainP.LblTitleBar.Text = testo;
        }

        /// <summary>
        /// Turns a 14-digit year-month-day-hour-minute-second stamp into day/month/year
        /// hour:minute:second; ParseExact throws FormatException on any other form.
        /// </summary>
        private static string DataOra(string yyyyMMddHHmmss)
        {
            return DateTime.ParseExact(yyyyMMddHHmmss, "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm:ss");
        }

        public void SetNewEEprom(Bik3EEprom eep)
        {
            // The open panel was built on the old image, so it is disposed before the image
            // changes.
            ClosePanel();
            eeprom = eep;
            // The two buttons are always opposite: a V1 image can only be upgraded and a V2 image
            // can only be downgraded.
            btnUpgrade.Enabled = !(eeprom is Bik3EEpromV2);
            btnDowngrade.Enabled = eeprom is Bik3EEpromV2;
            LoadLabelEEprom(eeprom);
        }

        private void ShowPanel(Control myControl)
        {
            // At most one control is kept in pnlMain; the previous one is disposed before the next
            // one is skinned, translated and docked.
            ClosePanel();
            Bik3Class.mainP.GestoreSkin.ApplyToControl(myControl);
            Bik3Class.mainP.GestoreLingua.TranslateForm(myControl, Bik3Class.IDLanguage);
            myControl.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(myControl);
            myControl.Show();
        }

        private void ClosePanel()
        {
            // Only the first control is disposed; ShowPanel never leaves more than one. Disposing
            // a WinForms control also removes it from its parent's Controls.
            if (pnlMain.Controls.Count > 0)
                pnlMain.Controls[0].Dispose();
        }

        private void SalvaSuDB(string descrizione, bool sincronizzazione)
        {
            // After a successful save, last_save_crc takes the image's global CRC. On failure it
            // is left as it was and an error is shown. The title bar is redrawn either way.
            if (eeprom.SaveToDB(Bik3Class.mainP.CodiceCliente, Bik3Class.IDCentrale, Bik3Class.VersioneEE, descrizione, sincronizzazione))
                Bik3Class.last_save_crc = eeprom.GetGCRC();
            else
                MessageBox.Show(_TL("Errore salvataggio su database"), _TL("Salva eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadLabelEEprom(eeprom);
        }

        /// <summary>
        /// Shows the transfer of the image over the connection: SYNC_DOWNLOAD sends it to the
        /// panel, SYNC_UPLOAD reads it from the panel. A transfer that ends with the panel's global
        /// CRC equal to the image's is saved to the database as the panel's programming.
        /// </summary>
        public ctrlSyncEEprom AvviaSync(ctrlSyncEEprom.SyncOperations operazione, IConnectable connessione)
        {
            // Each transfer gets its own ProtocolloA4 on the chosen connection.
            ctrlSyncEEprom sync = new ctrlSyncEEprom(operazione, eeprom, new ProtocolloA4(connessione));
            // Only a successful transfer is saved. It is saved with sincronizzazione true and a
            // description that tells a read from a write; a failed one leaves the database
            // untouched.
            sync.Terminato += delegate (bool esito)
            {
                if (esito)
                    SalvaSuDB(operazione == ctrlSyncEEprom.SyncOperations.SYNC_UPLOAD ? _TL("Salvataggio automatico a seguito di lettura eeprom centrale")
                                                                                     : _TL("Salvataggio automatico a seguito di programmazione centrale"), true);
            };
            ShowPanel(sync);
            // The running control is returned so a caller can follow it.
            return sync;
        }

        private void ScegliConnessione(ctrlSyncEEprom.SyncOperations operazione)
        {
            FrmChooseConnection frmCC = new FrmChooseConnection(Bik3Class.mainP);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmCC);
            frmCC.ShowDialog();
            // Nothing happens when the dialog is cancelled or yields no connection.
            if (frmCC.premuto_ok && frmCC.Connection != null)
                AvviaSync(operazione, frmCC.Connection);
        }
        #endregion -----------------------------------------------------

        #region GESTIONE EVENTI-----------------------------------------
        /// <summary>
        /// Opens the EEPROM editor on the loaded image; right after btnSpot has opened a session,
        /// in SPOT mode (each change written to the panel), and for the end user (XUser) with only
        /// the user's pages.
        /// </summary>
        public void btnManageEE_Click(object sender, EventArgs e)
        {
            // The session left by btnSpot is used once and cleared at once, so the next opening of
            // the editor is a plain one.
            ctrlProgrammaEE editor = spot != null ? new ctrlProgrammaEE(eeprom, spot, this) : new ctrlProgrammaEE(eeprom, this);
            spot = null;
            // The runtime type decides, so the same handler serves both windows.
            if (this is ActiveFormXUser)
                editor.SetXuserMode();
            ShowPanel(editor);
        }

        private void btnSpot_Click(object sender, EventArgs e)
        {
            FrmChooseConnection frmCC = new FrmChooseConnection(Bik3Class.mainP);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frmCC);
            frmCC.ShowDialog();
            // Cancel, or OK without a connection, leaves spot unset.
            if (!frmCC.premuto_ok || frmCC.Connection == null)
                return;
            ProtocolloA4 pa4 = new ProtocolloA4(frmCC.Connection);
            // The connection is set up asynchronously. On success the session is stored in spot
            // and the editor is opened through btnManageEE_Click, which takes it. On failure the
            // protocol's own error text is shown and spot stays null.
            new ProtocolloA4.StabilisciConnessione_Async(Bik3Class.mainP.CodiceCliente, eeprom.__TIPO_CONTRALE, eeprom.__VERSIONE_EEPROM, 0, 0,
                pa4, frmCC.Connection.ReceiveTimeout, delegate { spot = pa4; btnManageEE_Click(sender, e); },
                esito => MessageBox.Show(_TL(pa4.getErrorConnectionString(esito)), _TL("Errore durante la connessione."), MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        private void btnFirmware_Click(object sender, EventArgs e)
        {
            FrmAggiornaFirmware frm = new FrmAggiornaFirmware();
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        private void btnFirmwareRadio_Click(object sender, EventArgs e)
        {
            FrmAggiornaFWRadio frm = new FrmAggiornaFWRadio(eeprom);
            Bik3Class.mainP.GestoreLingua.TranslateForm(frm);
            Bik3Class.mainP.GestoreSkin.ApplyToForm(frm);
            frm.ShowDialog();
        }

        private void btnSalvaDB_Click(object sender, EventArgs e)
        {
            // A manual save is described by the current time and is not marked as a
            // synchronisation.
            SalvaSuDB(_TL("Salvataggio del") + " " + DateTime.Now.ToString(), false);
        }

        private void btnSalvaFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = _TL("Salva eeprom corrente su file");
            // The proposed name joins the customer, panel and version, e.g. customer 42, panel 3,
            // version 2 gives "42_eeprom_3_2.prg".
            dlg.FileName = Bik3Class.mainP.CodiceCliente + "_eeprom_" + Bik3Class.IDCentrale + "_" + Bik3Class.VersioneEE + ".prg";
            dlg.Filter = "PRG files (*.prg)|*.prg|All files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            if (eeprom.SaveToFile(dlg.FileName))
                MessageBox.Show(_TL("EEprom salvata con successo"), _TL("Save eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(_TL("Errore salvataggio EEprom"), _TL("Save eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnCaricaFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = _TL("Carica eeprom da file");
            dlg.Filter = "PRG files (*.prg)|*.prg|All files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            // The panel is disposed before the image is overwritten in place, whether or not the
            // load succeeds.
            ClosePanel();
            if (eeprom.LoadFromFile(dlg.FileName))
            {
                // A loaded file is marked by its description, and both dates are cleared, so the
                // title bar shows no save or programming date for it.
                eeprom.__DESCRIZIONE = _TL("Programmazione caricata da file");
                eeprom.__DATA_ULTIMA_MODIFICA = "";
                eeprom.__DATA_ULTIMA_PROGRAMMAZIONE = "";
                LoadLabelEEprom(eeprom);
                MessageBox.Show(_TL("EEprom caricata con successo"), _TL("Load eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(_TL("Errore caricamento EEprom"), _TL("Load eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnInvia_Click(object sender, EventArgs e)
        {
            ScegliConnessione(ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD);
        }

        private void btnRicevi_Click(object sender, EventArgs e)
        {
            ScegliConnessione(ctrlSyncEEprom.SyncOperations.SYNC_UPLOAD);
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // Repeats the button's enable rule, so a call on a V2 image does nothing; the user can
            // also refuse in ShowUpgradeMessage.
            if (eeprom is Bik3EEpromV2 || !Bik3Class.ShowUpgradeMessage())
                return;
            // Capture images are tested first, because they take their own conversion; every other
            // image goes through the BIK3 path.
            if (eeprom is CaptureEEprom)
                Bik3Class.SetNewEEprom(Bik3Class.UpgradeEEprom_CAPTURE_V1_V2((CaptureEEprom)eeprom));
            else
                Bik3Class.SetNewEEprom(Bik3Class.UpgradeEEprom_BIK3_V1_V2(eeprom));
        }

        private void btnDowngrade_Click(object sender, EventArgs e)
        {
            // No downgrade unless the image is V2 and the user confirms.
            if (!(eeprom is Bik3EEpromV2) || !Bik3Class.ShowDowngradeMessage())
                return;
            // CaptureEEpromV2 is tested first so it gets its own conversion; the rest are cast to
            // Bik3EEpromV2.
            if (eeprom is CaptureEEpromV2)
                Bik3Class.SetNewEEprom(Bik3Class.Downgrade_CAPTURE_V2_V1((CaptureEEpromV2)eeprom));
            else
                Bik3Class.SetNewEEprom(Bik3Class.Downgrade_BIK3_V2_V1((Bik3EEpromV2)eeprom));
        }
        #endregion -----------------------------------------------------
    }
}
