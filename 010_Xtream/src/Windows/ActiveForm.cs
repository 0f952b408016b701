/*
 * Builds the panel window: a label describing the loaded image, three buttons and a main panel
 * that holds one transfer control at a time. Saving writes the image to the database and, on
 * success, calls Salvato to record its CRC, so the library's Close no longer warns of unsaved
 * changes. Sending and reading first ask for a connection, then AvviaSync runs the transfer, and a
 * successful transfer triggers a save flagged as a synchronisation. The label is rebuilt after
 * every save attempt, whether it succeeded or not.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using CoreLib.Forms;
using Xtream.EEprom;
using SyncOperations = Bik3.Windows.Panels.ctrlSyncEEprom.SyncOperations;

namespace Xtream.Windows
{
    /// <summary>
    /// The panel's window: the programming loaded (customer, panel, version, description and
    /// dates), saved to the database, sent to the panel or read from it with ctrlSyncEEprom.
    /// </summary>
    public class ActiveForm : Form
    {
        /// <summary>
        /// Protected so that a subclass's Salvato override can read the current CRC.
        /// </summary>
        protected readonly CoreLib.EEProm.EEProm eeprom;
        private readonly MainParameters mainP;
        private readonly Label lblProgrammazione = new Label();
        private readonly Panel pnlMain = new Panel();

        /// <summary>
        /// XtreamClass.mainP is the static field of LibreriaCentrale&lt;XtreamEEprom&gt;, separate
        /// from Raptor's. Init sets it before it builds this form.
        /// </summary>
        public ActiveForm(XtreamEEprom eeprom)
            : this(eeprom, XtreamClass.mainP)
        {
        }

        protected ActiveForm(CoreLib.EEProm.EEProm eeprom, MainParameters mainP)
        {
            this.eeprom = eeprom;
            this.mainP = mainP;
            Name = "ActiveForm";
            FlowLayoutPanel pnlPulsanti = new FlowLayoutPanel();
            pnlPulsanti.Dock = DockStyle.Top;
            pnlPulsanti.AutoSize = true;
            // The description carries the current time in the default format of the running
            // culture.
            pnlPulsanti.Controls.Add(Pulsante("btnSalvaDB", "Salva su database", delegate { SalvaSuDB(_TL("Salvataggio del") + " " + DateTime.Now.ToString(), false); }));
            pnlPulsanti.Controls.Add(Pulsante("btnInvia", "Invia alla centrale", delegate { ScegliConnessione(SyncOperations.SYNC_DOWNLOAD); }));
            pnlPulsanti.Controls.Add(Pulsante("btnRicevi", "Leggi dalla centrale", delegate { ScegliConnessione(SyncOperations.SYNC_UPLOAD); }));
            lblProgrammazione.Dock = DockStyle.Top;
            lblProgrammazione.AutoSize = true;
            pnlMain.Dock = DockStyle.Fill;
            // WinForms docks controls from the last added to the first. The label therefore takes
            // the top edge, the buttons sit under it, and pnlMain, added first, fills the
            // remaining space.
            Controls.Add(pnlMain);
            Controls.Add(pnlPulsanti);
            Controls.Add(lblProgrammazione);
            LoadLabelEEprom();
        }

        private string _TL(string s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        private Button Pulsante(string nome, string testo, EventHandler click)
        {
            Button ret = new Button();
            ret.Name = nome;
            ret.Text = testo;
            ret.AutoSize = true;
            ret.Click += click;
            return ret;
        }

        private void LoadLabelEEprom()
        {
            // The customer code is padded to six digits, so 123 becomes "000123". The version is
            // shown as high byte "." low byte, so 256 becomes "1.0" and 0x0203 becomes "2.3".
            string testo = string.Format(_TL("Cliente: {0} Tipo centrale: {1} Versione eeprom: {2}  {3}"), mainP.CodiceCliente.ToString().PadLeft(6, '0'),
                eeprom.__TIPO_CONTRALE + " " + eeprom.__DESCRIZIONE_CENTRALE, (eeprom.__VERSIONE_EEPROM >> 8) + "." + (eeprom.__VERSIONE_EEPROM & 0xFF), eeprom.__DESCRIZIONE) + "\n";
            // An empty date is left out. Any other value must have the form yyyyMMddHHmmss, or
            // ParseExact in DataOra throws a FormatException.
            if (eeprom.__DATA_ULTIMA_MODIFICA != "")
                testo += _TL("Data ultimo salvataggio:") + " " + DataOra(eeprom.__DATA_ULTIMA_MODIFICA);
            if (eeprom.__DATA_ULTIMA_PROGRAMMAZIONE != "")
                testo += "   ---   " + _TL("Data ultima programmazione:") + " " + DataOra(eeprom.__DATA_ULTIMA_PROGRAMMAZIONE);
            lblProgrammazione.Text = testo;
        }

        private static string DataOra(string yyyyMMddHHmmss)
        {
            return DateTime.ParseExact(yyyyMMddHHmmss, "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy HH:mm:ss");
        }

        /// <summary>
        /// Tells the panel library that the image as it is now is saved.
        /// </summary>
        protected virtual void Salvato()
        {
            // This writes Xtream's own static field. A form over another library's image must
            // override Salvato, or that library's Close would keep reporting changes.
            XtreamClass.last_save_crc = eeprom.GetGCRC();
        }

        private void SalvaSuDB(string descrizione, bool sincronizzazione)
        {
            // If the save fails, the stored CRC stays as it was, so Close still warns.
            if (eeprom.SaveToDB(mainP.CodiceCliente, eeprom.__TIPO_CONTRALE, eeprom.__VERSIONE_EEPROM, descrizione, sincronizzazione))
                Salvato();
            else
                MessageBox.Show(_TL("Errore salvataggio su database"), _TL("Salva eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloaded in both branches, so the label shows the header as the save left it.
            LoadLabelEEprom();
        }

        /// <summary>
        /// Shows the transfer over the connection: SYNC_DOWNLOAD sends the image to the panel,
        /// SYNC_UPLOAD reads it from the panel. A transfer that ends with the panel's global CRC
        /// equal to the image's is saved to the database as the panel's programming.
        /// </summary>
        public Bik3.Windows.Panels.ctrlSyncEEprom AvviaSync(SyncOperations operazione, IConnectable connessione)
        {
            // The transfer runs protocol A4 over the connection the user chose.
            Bik3.Windows.Panels.ctrlSyncEEprom sync = new Bik3.Windows.Panels.ctrlSyncEEprom(operazione, eeprom, new ProtocolloA4(connessione), mainP);
            sync.Terminato += delegate (bool esito)
            {
                // A failed transfer saves nothing. A successful one saves with sincronizzazione
                // set to true.
                if (esito)
                    SalvaSuDB(operazione == SyncOperations.SYNC_UPLOAD ? _TL("Salvataggio automatico a seguito di lettura eeprom centrale")
                                                                       : _TL("Salvataggio automatico a seguito di programmazione centrale"), true);
            };
            // Disposing the previous transfer control also removes it from pnlMain, so only one is
            // ever shown.
            if (pnlMain.Controls.Count > 0)
                pnlMain.Controls[0].Dispose();
            // Skin and translation are applied before the control is shown.
            mainP.GestoreSkin.ApplyToControl(sync);
            mainP.GestoreLingua.TranslateForm(sync);
            sync.Dock = DockStyle.Fill;
            pnlMain.Controls.Add(sync);
            return sync;
        }

        private void ScegliConnessione(SyncOperations operazione)
        {
            FrmChooseConnection frmCC = new FrmChooseConnection(mainP);
            mainP.GestoreSkin.ApplyToForm(frmCC);
            frmCC.ShowDialog();
            // Cancelling the dialog, or choosing no connection, starts nothing.
            if (frmCC.premuto_ok && frmCC.Connection != null)
                AvviaSync(operazione, frmCC.Connection);
        }
    }
}
