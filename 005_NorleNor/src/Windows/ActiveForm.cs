/*
 * Builds the left action bar of the window identified by IDCentrale and hosts one operation panel
 * at a time in pnlMain. The constructor reads the customer's access and programming codes and the
 * latest synchronized EEprom image from the database. It then fills the satellite selector from
 * the active satellites in that image. ShowPanel and btnDisconnect_Click switch the form between a
 * connected state, with codes and satellite locked, and a disconnected state where they can be
 * edited. Edits to the codes and the satellite choice are pushed straight to NorlenorClass.
 */
using System;
using System.Windows.Forms;
using CalvaTix;
using CalvaTix.QDB3;
using static CoreLib.Class.Utils;
using System.Collections.Generic;
using Xtream.EEprom;
using Bik3;
using Bik3.EEprom;
using CoreLib.EEProm;
using QConvert = CalvaTix.QConvert;

namespace NorleNor.Windows
{
    public partial class ActiveForm : Form
    {
        public const int IDCentrale = 153;
        public static XtreamEEprom last_xtream_sync_eeprom = null;
        public static Bik3EEprom last_capture_sync_eeprom = null;

        #region COSTRUTTORI --------------------------------------------
        public ActiveForm()
        {
            this.InitializeComponent();

            // Prefixes the form name with the central id, so the default name becomes
            // "153.ActiveForm".
            this.Name = IDCentrale + "." + this.Name;

            #region Codici Accesso e Programmazione

            using (QDB q = new QDB())
            {
                q.SetQuery("select * from norlenor_auth where codiceCliente='" + EscapeSql(NorlenorClass.mainP.CodiceCliente) + "'");
                int acc = q.GetRecordInteger(0, "codice_accesso");
                int prog = q.GetRecordInteger(0, "codice_programmazione");
                // Setting each box fires its TextChanged handler while the other box may still
                // hold its old text. The explicit SetCodiciAccesso call below then stores the
                // final pair. The "000000" format left-pads to six digits, so 42 becomes "000042",
                // matching MaxLength 6.
                this.txtCodiceAcc.Text = acc.ToString("000000");
                this.txtCodiceProg.Text = prog.ToString("000000");
                NorlenorClass.SetCodiciAccesso(acc, prog);
            }
            #endregion

            LoadLastXtreamEEprom();
            LoadCmbSatelliti();

            this.expProgCorr.Text = _TL("Operazioni");
            this.expando1.Text = _TL("Archivio locale");
            this.expando2.Text = _TL("Aggiorna firmware");
            this.expConnection.Text = _TL("Connessione");
        }

        private String _TL(String s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        #endregion -----------------------------------------------------

        #region METODI -------------------------------------------------

        /// <summary>
        /// Doubles backslashes and single quotes so the customer code can sit inside a quoted SQL
        /// literal, so O'Brien becomes O''Brien.
        /// </summary>
        private static String EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Loads at most one EEprom image into the static fields. It takes the newest row for the
        /// first group of central codes as an XtreamEEprom. The newest row for the second group
        /// replaces it only if its timestamp text sorts after the first one.
        /// </summary>
        private void LoadLastXtreamEEprom()
        {
            // Both fields are reset first, so a reload never keeps an image from an earlier
            // customer or call.
            last_xtream_sync_eeprom = null;
            last_capture_sync_eeprom = null;
            using (QDB q = new QDB())
            {
                String sql = "select CodiceCentrale,EEprom,TimestampSincronizzazione ";
                sql += "from log_eeprom_centrali ";
                sql += "where codiceCliente='" + EscapeSql(NorlenorClass.mainP.CodiceCliente) + "' and codicecentrale in (117,116,115,114,111,110,109)  ";
                sql += "order by TimestampSincronizzazione desc ";
                sql += "limit 1 ";
                q.SetQuery(sql);
                int codiceCentrale = q.GetRecordInteger(0, "CodiceCentrale");
                String sTimestampEE = q.GetRecordString(0, "TimestampSincronizzazione");
                String sEEprom = q.GetRecordString(0, "EEprom");

                if ((codiceCentrale > 0) && (sEEprom.Length > 0))
                {
                    XtreamEEprom xt_eeprom = new XtreamEEprom(codiceCentrale);
                    if (xt_eeprom.FromBase64String(sEEprom))
                    {
                        last_xtream_sync_eeprom = xt_eeprom;
                    }
                }

                sql = "select CodiceCentrale,Versione,EEprom,TimestampSincronizzazione ";
                sql += "from log_eeprom_centrali ";
                sql += "where codiceCliente='" + EscapeSql(NorlenorClass.mainP.CodiceCliente) + "' and codicecentrale in (164,163,162,161,160)  ";
                sql += "order by TimestampSincronizzazione desc ";
                sql += "limit 1 ";
                q.SetQuery(sql);
                codiceCentrale = q.GetRecordInteger(0, "CodiceCentrale");
                sEEprom = q.GetRecordString(0, "EEprom");

                // The timestamps are compared as strings, so this relies on their stored text
                // sorting in time order.
                if ((codiceCentrale > 0) && (sEEprom.Length > 0) && (q.GetRecordString(0, "TimestampSincronizzazione").CompareTo(sTimestampEE) > 0))
                {
                    // The Xtream image is dropped before parsing the capture image, so if parsing
                    // fails both fields end up null.
                    last_xtream_sync_eeprom = null;
                    Bik3EEprom capture_eeprom = Bik3Class.GetEEpromCapture(codiceCentrale, q.GetRecordInteger(0, "Versione"));
                    if (capture_eeprom.FromBase64String(sEEprom))
                    {
                        last_capture_sync_eeprom = capture_eeprom;
                    }
                }
            }
        }

        /// <summary>
        /// Lists satellite numbers, one-based, for every active slot whose type is 24 or 25. For
        /// example, an active slot at index 2 with type 24 adds "Satellite 3" with key 3.
        /// LoadLastXtreamEEprom leaves at most one of the two images non-null, so the two loops
        /// never add the same number twice.
        /// </summary>
        private void LoadCmbSatelliti()
        {
            List<int> satelliti_xtream = new List<int>();
            int max_index = 32;

            if (last_xtream_sync_eeprom != null)
            {
                for (int i = 0; i < last_xtream_sync_eeprom.tipo_satelliti.Length; i++)
                {
                    int tipoSat = last_xtream_sync_eeprom.tipo_satelliti[i].ToInt();
                    bool active = last_xtream_sync_eeprom.param_gen.bmp_satelliti.GetAt(i);
                    if (active)
                    {
                        if (tipoSat == 24 || tipoSat == 25)
                        {
                            satelliti_xtream.Add(i + 1);
                        }
                    }
                }
            }

            if (last_capture_sync_eeprom != null)
            {
                for (int i = 0; i < last_capture_sync_eeprom.tipo_satelliti.Length; i++)
                {
                    int tipoSat = last_capture_sync_eeprom.tipo_satelliti[i].ToInt();
                    bool active = last_capture_sync_eeprom.param_gen.bmp_satelliti.GetAt(i);
                    if (active)
                    {
                        if (tipoSat == 24 || tipoSat == 25)
                        {
                            satelliti_xtream.Add(i + 1);
                        }
                    }
                }
            }

            // With no image, or no matching slot, every number from 1 to max_index (32) is offered
            // instead.
            if (satelliti_xtream.Count <= 0)
            {
                for (int i = 0; i < max_index; i++)
                {
                    satelliti_xtream.Add(i + 1);
                }
            }

            this.cmbSatellite.Items.Clear();
            // Key 0 is the direct choice and always comes first.
            this.cmbSatellite.Items.Add(new CmbItem(0, _TL("Diretta")));
            foreach (int x in satelliti_xtream)
            {
               this.cmbSatellite.Items.Add(new CmbItem(x, _TL("Satellite") + " " + x.ToString()));
            }
            // Selecting index 0 fires cmbSatellite_SelectedIndexChanged, so the current satellite
            // starts at 0.
            this.cmbSatellite.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces whatever is in pnlMain with myControl after applying skin and translation. A
        /// null control only closes the current panel and leaves the lock state unchanged.
        /// </summary>
        public void ShowPanel(Control myControl)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.ClosePanel();
            if (myControl == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }
            NorlenorClass.mainP.GestoreSkin.ApplyToControl(myControl);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(myControl, IDCentrale);
            this.pnlMain.Controls.Clear();
            this.pnlMain.Controls.Add(myControl);
            myControl.Dock = DockStyle.Fill;
            // Pending window messages are processed before the new panel is shown.
            Application.DoEvents();
            myControl.Show();

            Cursor.Current = Cursors.Default;
            // While a panel is open the satellite and codes cannot be changed; btnDisconnect_Click
            // undoes this.
            this.btnDisconnect.Enabled = true;
            this.cmbSatellite.Enabled = false;
            this.txtCodiceAcc.Enabled = false;
            this.txtCodiceProg.Enabled = false;
        }

        /// <summary>
        /// Disposes only the first hosted control, which is the single panel ShowPanel adds.
        /// </summary>
        public void ClosePanel()
        {
            if ((this.pnlMain.Controls.Count > 0) && (this.pnlMain.Controls[0] != null))
                this.pnlMain.Controls[0].Dispose();
        }
        #endregion -----------------------------------------------------

        #region GESTIONE EVENTI-----------------------------------------

        private void btnGestSensori_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlGestSensori());
        }

        private void btnSinottico_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlSinottico());
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlArchivioRec());
        }

        private void btnStorico_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlStoricoEventi());
        }

        private void btnLib_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlLibreriaSegnali());
        }

        /// <summary>
        /// Closes the panel and disconnects before opening the modal upgrade chooser.
        /// </summary>
        private void btnFirmUpgrade_Click(object sender, EventArgs e)
        {
            this.ClosePanel();
            NorlenorClass.ForceDisconnect();
            FrmChooseUpgradeFirmware f = new FrmChooseUpgradeFirmware();
            NorlenorClass.mainP.GestoreSkin.ApplyToForm(f);
            NorlenorClass.mainP.GestoreLingua.TranslateForm(f, IDCentrale);
            f.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new Panels.pnlNoteImpianto());
        }

        /// <summary>
        /// Reverses the locking done by ShowPanel after closing the panel and disconnecting.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.ClosePanel();
            NorlenorClass.ForceDisconnect();

            this.btnDisconnect.Enabled = false;
            this.cmbSatellite.Enabled = true;
            this.txtCodiceAcc.Enabled = true;
            this.txtCodiceProg.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Both code handlers send the pair together, so editing one box keeps the other value in
        /// NorlenorClass current.
        /// </summary>
        private void txtCodiceAcc_TextChanged(object sender, EventArgs e)
        {
            NorlenorClass.SetCodiciAccesso(QConvert.GetIntOrZero(this.txtCodiceAcc.Text),
                                         QConvert.GetIntOrZero(this.txtCodiceProg.Text));
        }

        private void txtCodiceProg_TextChanged(object sender, EventArgs e)
        {
            NorlenorClass.SetCodiciAccesso(QConvert.GetIntOrZero(this.txtCodiceAcc.Text),
                                         QConvert.GetIntOrZero(this.txtCodiceProg.Text));
        }

        private void btnUpgradeSat_Click(object sender, EventArgs e)
        {
            this.ClosePanel();
            NorlenorClass.ForceDisconnect();
        }

        /// <summary>
        /// Keys run from 0 to 32 and fit in a byte. Any failure, such as no selected item, falls
        /// back to satellite 0.
        /// </summary>
        private void cmbSatellite_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                NorlenorClass.NumeroSatelliteCorrente = Byte.Parse(((CmbItem)this.cmbSatellite.SelectedItem).chiave.ToString());
            }
            catch
            {
                NorlenorClass.NumeroSatelliteCorrente = 0;
            }
           
        }
        #endregion -----------------------------------------------------
    }
}
