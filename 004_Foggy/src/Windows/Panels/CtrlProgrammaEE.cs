/*
 * Edits one device memory image: it loads the image from a database record or from the unit type's
 * default, binds its bit fields to the controls on this panel, and writes user edits back into
 * those fields as they happen. The image can then be saved to the database or a .prg file, or sent
 * to or read from the connected unit, with a global CRC compare. The Fill methods share one
 * pattern: unhook the control's generic handler through gestEventi, store the bound bitmap and
 * options on the control under named keys, set the displayed value, then rehook the handler. The
 * generic handlers read those keys back to know which bits to change. The Init methods call the
 * Fill methods for each screen area, and ReloadCurrentEEprom runs them all again whenever the
 * image content changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CoreLib.EEProm;
using Foggy.MyUserControls;
using Dotnetrix.Controls;
using System.ComponentModel;
using CoreLib.Connections;
using static CoreLib.Connections.ProtocolloA4;
using static CoreLib.Class.Utils;
using CoreLib;

namespace Foggy.Windows.Panels {
    /// <summary>
    /// Holds one FoggyEEprom for its whole lifetime; all load paths fill that object and then
    /// refresh the controls from it.
    /// </summary>
    public class CtrlProgrammaEE : UserControl {

        /// <summary>
        /// Attaches the mnuChek context menu to the checked list boxes built by FillCheckListBox.
        /// </summary>
        Foggy.Class.GestioneContextMenu gest_context = new Foggy.Class.GestioneContextMenu();
        /// <summary>
        /// Per-control store of named parameters and hooked handlers; a key written by a Fill
        /// method (for example "bitmap", "MASK", "TIPO_1") must be spelled the same way in the
        /// handler that reads it.
        /// </summary>
        Foggy.Class.GestoreEventi gestEventi = new Foggy.Class.GestoreEventi();

        /// <summary>
        /// False during the constructor's first ReloadCurrentEEprom and true afterwards; the Init
        /// methods test it so that the hand-written handlers are subscribed only once, even though
        /// later reloads (file load, device read) call the Init methods again.
        /// </summary>
        private bool eventi_manuali_caricati = false;

        /// <summary>
        /// Ultimo controllo premuto con il tasto destro del mouse
        /// </summary>
        private Control last_mouse_down_control = null;

        /// <summary>
        /// The image all controls edit; Fill methods keep references to bitmaps taken from it, and
        /// the field is assigned only in the constructor, so later loads call its methods and then
        /// refill the controls.
        /// </summary>
        private Foggy.EEprom.FoggyEEprom eeprom;

        /// <summary>
        /// Translates fixed UI text through the main form's language manager; every user-facing
        /// string built in code goes through it.
        /// </summary>
        private string _TL(string s) {
            return FoggyClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Converts the value to text and doubles each single quote so it can sit inside a quoted
        /// SQL literal, e.g. a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls the Init methods write into, and
        /// LoadEEpromFromDB must fill the image before ReloadCurrentEEprom binds controls to its
        /// bitmaps.
        /// </summary>
        public CtrlProgrammaEE() {
            InitializeComponent();
            eeprom = new Foggy.EEprom.FoggyEEprom();
            LoadEEpromFromDB();
            ReloadCurrentEEprom();
        }

        /// <summary>
        /// Refills every bound control from the current image; call it after anything replaces the
        /// image content, or the controls keep showing old values.
        /// </summary>
        private void ReloadCurrentEEprom() {
            InitNumTel();
            InitTc();
            InitOther();
            InitGsm();
            eventi_manuali_caricati = true;
        }

        /// <summary>
        /// Binds the SIM credit group: phone number, control SMS text, SMS limit, SMS flag,
        /// management type and credit threshold.
        /// </summary>
        private void InitGsm() {
            // The number is stored as digits in nibbles; passing true selects the cross-nibble
            // layout and the NOFILL write path in FillNumericStringTextBox.
            FillNumericStringTextBox(this.txtNumTelCreditoSim, eeprom.creditosim.num_tel, true);
            FillStringTextBox(this.txtSmsControlloCredito, eeprom.creditosim.stringa_credito);
            // The 0..255 range is one unsigned byte; an out-of-range stored value is caught in
            // FillNumericUD and shown as the minimum.
            FillNumericUD(this.numLimitatoreSms, eeprom.limiteSms, 0, 255);
            // Bit 0 of creditosim.parametri drives the SMS credit check box.
            FillCheckBox(this.chkUsaSmsCreditoSim, eeprom.creditosim.parametri, 0);
            // Three choices with raw values 0, 8 and 24; in order they become combo indexes 0, 1
            // and 2, which cmbTipoCreditoSim_SelectedValueChanged depends on.
            BITMAP8[] automatico = { (BITMAP8)new BITMAP8("", _TL("Nessuno")).FromInt(0), (BITMAP8)new BITMAP8("", _TL("Automatico")).FromInt(8), (BITMAP8)new BITMAP8("", _TL("Personalizzato")).FromInt(24) };
            // 24 is binary 11000, so only bits 3 and 4 take part in matching and writing; e.g.
            // parametri 9 (bits 0 and 3) gives 9 AND 24 = 8, which selects the second choice, and
            // picking the third later sets bits 3 and 4 while bit 0 stays as it was.
            int maschera = 24;
            FillComboBox(this.cmbTipoCreditoSim, eeprom.creditosim.parametri, automatico, true, maschera);
            // The handler is subscribed once and called directly to set the enabled state for the
            // first selection; on later reloads FillComboBox assigns SelectedIndex, which raises
            // the event through the subscription already in place.
            if (!eventi_manuali_caricati) {
                this.cmbTipoCreditoSim.SelectedValueChanged += new EventHandler(cmbTipoCreditoSim_SelectedValueChanged);
                cmbTipoCreditoSim_SelectedValueChanged(null, null);
            }

            // Built by hand rather than with FillComboBox, because the threshold is stored as a
            // count of half units rather than as flag bits.
            this.cmbSogliaCredito.Items.Clear();
            this.cmbSogliaCredito.DropDownStyle = ComboBoxStyle.DropDownList;
            // Runs 2.0, 2.5 ... 10.0, giving 17 items keyed val*2 = 4..20; e.g. 3.5 gets key 7 and
            // text "3.5€". Halves are exact in double, so the loop ends exactly at 10.
            for (double val=2;val<=10;val+=0.5){
                this.cmbSogliaCredito.Items.Add(new CmbItem((int)(val*2),val.ToString("0.0€")));
            }
            // Selects the item whose key equals the stored value; if none matches, the list was
            // just cleared, so the combo stays blank and the stored value is left alone.
            foreach(CmbItem item in this.cmbSogliaCredito.Items){
                if ((int)(item.chiave) == eeprom.sogliaCreditoSim.IntValue) {
                    this.cmbSogliaCredito.SelectedItem=item;
                    break;
                }
            }
            // Subscribed after the initial selection so that selection does not write back; on
            // reloads the handler is already attached and the assignment above just writes the
            // same key back.
            if (!eventi_manuali_caricati) this.cmbSogliaCredito.SelectedValueChanged += new EventHandler(this.cmbSogliaCredito_SelectedValueChanged);        
        }

        /// <summary>
        /// Enables the credit fields by management type: index 0 disables all of them; index 1
        /// enables threshold and SIM expiry; index 2 also enables the phone number, SMS flag and
        /// SMS text and shows the warning label. Index -1 (no selection) leaves the current state.
        /// </summary>
        void cmbTipoCreditoSim_SelectedValueChanged(object sender, EventArgs e) {
            if (this.cmbTipoCreditoSim.SelectedIndex == 0) {
                this.cmbSogliaCredito.Enabled = false;
                this.numScadenzaSim_mese.Enabled = false;
                this.numScadenzaSim_anno.Enabled = false;
                this.lblWarningSim.Hide();
                this.txtNumTelCreditoSim.Enabled = false;
                this.chkUsaSmsCreditoSim.Enabled = false;
                this.txtSmsControlloCredito.Enabled = false;
            }
            if (this.cmbTipoCreditoSim.SelectedIndex == 1) {
                this.cmbSogliaCredito.Enabled = true;
                this.numScadenzaSim_mese.Enabled = true;
                this.numScadenzaSim_anno.Enabled = true;
                this.lblWarningSim.Hide();
                this.txtNumTelCreditoSim.Enabled = false;
                this.chkUsaSmsCreditoSim.Enabled = false;
                this.txtSmsControlloCredito.Enabled = false;
            }
            if (this.cmbTipoCreditoSim.SelectedIndex == 2) {
                this.cmbSogliaCredito.Enabled = true;
                this.numScadenzaSim_mese.Enabled = true;
                this.numScadenzaSim_anno.Enabled = true;
                this.lblWarningSim.Show();
                this.txtNumTelCreditoSim.Enabled = true;
                this.chkUsaSmsCreditoSim.Enabled = true;
                this.txtSmsControlloCredito.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the remote-control grid: 16 label rows in column 0 and four check-box columns
        /// bound to bits 0..3 of the tcm.tasti entries.
        /// </summary>
        private void InitTc() {
            // The array returned here is overwritten element by element in the loop below.
            BITMAP8[] tclabel = BITMAP8.GetBitmap8Array("label", 16);
            for (int contr = 0; contr < 16; contr++) {
                // Labels read "Telecomando n. 01" to "16" with two-digit zero padding.
                tclabel[contr] = new BITMAP8("", _TL("Telecomando n. ") + (contr + 1).ToString(
                    "00"));
                // Only Descrizione reaches the grid; FillDataGridLabel ignores the numeric value
                // set here.
                tclabel[contr].FromInt(contr);
            }
            // Column 0 is filled only on the first call, because FillDataGridLabel records
            // COLUMN_LOADED_0 and skips later reloads.
            FillDataGridLabel(this.dgEvtTc, 0, tclabel);
            // Uses the per-row overload: the cell at row r, column c reflects bit c-1 of tasti[r],
            // so column 1 is bit 0 of each entry.
            FillDataGridChekBox(this.dgEvtTc, 1, eeprom.tcm.tasti, 0);
            FillDataGridChekBox(this.dgEvtTc, 2, eeprom.tcm.tasti, 1);
            FillDataGridChekBox(this.dgEvtTc, 3, eeprom.tcm.tasti, 2);
            FillDataGridChekBox(this.dgEvtTc, 4, eeprom.tcm.tasti, 3);
        }

        /// <summary>
        /// Binds the general options: heating lock, language, working mode, SIM and liquid expiry
        /// dates, automatic liquid management.
        /// </summary>
        private void InitOther() {
            // Bit 0 of eeprom.parametri is the heating lock box; bit 2 is used below for automatic
            // liquid management.
            FillCheckBox(this.chkBloccaRisc, eeprom.parametri, 0);
            // Language values start at 1; the unmasked FillComboBox selects the item its
            // FlagContainer reports as equal to the stored value, so an unmatched value leaves no
            // selection.
            BITMAP8[] lingue = {
                (BITMAP8)new BITMAP8("", _TL("ITALIANO")).FromInt(1),
                (BITMAP8)new BITMAP8("", _TL("INGLESE")).FromInt(2),
                (BITMAP8)new BITMAP8("", _TL("FIAMMINGO")).FromInt(3),
                (BITMAP8)new BITMAP8("", _TL("FRANCESE")).FromInt(4)
            };
            FillComboBox(this.cmbLingua, eeprom.lingua, lingue);
            BITMAP8[] modi = {
                (BITMAP8)new BITMAP8("", _TL("Modo 1")).FromInt(0),
                (BITMAP8)new BITMAP8("", _TL("Modo 2")).FromInt(1),
                (BITMAP8)new BITMAP8("", _TL("Modo 3")).FromInt(2),
                (BITMAP8)new BITMAP8("", _TL("Modo 4")).FromInt(3),
                (BITMAP8)new BITMAP8("", _TL("Modo 5")).FromInt(4),
                (BITMAP8)new BITMAP8("", _TL("Modo 6")).FromInt(5),
                (BITMAP8)new BITMAP8("", _TL("Modo 7")).FromInt(6),
                (BITMAP8)new BITMAP8("", _TL("Modo 8")).FromInt(7),
            };
            // Working modes are stored as 0..7 and shown as "Modo 1".."Modo 8".
            FillComboBox(this.cmbModoFunz, eeprom.modoErogazione, modi);
            // Element 1 of each date array feeds the month control (0..12) and element 0 the year
            // control (12..99); a stored value outside those limits makes the Value assignment
            // throw, which FillNumericUD catches and replaces with the minimum.
            FillNumericUD(this.numScadenzaSim_mese, eeprom.dataAvvisoScadSim[1], 0, 12);
            FillNumericUD(this.numScadenzaSim_anno, eeprom.dataAvvisoScadSim[0], 12, 99);
            FillNumericUD(this.numScadenzaLiq_mese, eeprom.dataAvvScadLiquido[1], 0, 12);
            FillNumericUD(this.numScadenzaLiq_anno, eeprom.dataAvvScadLiquido[0], 12, 99);
            // Bit 2 of eeprom.parametri: automatic liquid management.
            FillCheckBox(this.chkGestLiquidoAuto, eeprom.parametri,2);
            // Subscribed once; the direct call that follows runs on every reload so the liquid
            // expiry fields match the box whether or not setting Checked raised the event.
            if(!eventi_manuali_caricati)  this.chkGestLiquidoAuto.CheckedChanged += new System.EventHandler(this.chkGestLiquidoAuto_CheckedChanged);
            chkGestLiquidoAuto_CheckedChanged(null, null);
        }

        /// <summary>
        /// Automatic liquid management disables manual entry of the liquid expiry date; the stored
        /// date is left untouched.
        /// </summary>
        void chkGestLiquidoAuto_CheckedChanged(object sender, EventArgs e) {
            this.numScadenzaLiq_mese.Enabled = !this.chkGestLiquidoAuto.Checked;
            this.numScadenzaLiq_anno.Enabled = !this.chkGestLiquidoAuto.Checked;
        }

        /// <summary>
        /// Writes the selected key, in half units, into sogliaCreditoSim; e.g. choosing "6.5€"
        /// stores 13. A null selection (cleared list) writes nothing.
        /// </summary>
        private void cmbSogliaCredito_SelectedValueChanged(object sender, EventArgs e) {
            if (this.cmbSogliaCredito.SelectedItem != null) {
                int val=(int)((CmbItem)this.cmbSogliaCredito.SelectedItem).chiave;
                eeprom.sogliaCreditoSim.FromInt(val);
            }
        }

        /// <summary>
        /// Lists six phone profiles keyed 0..5 and shown as "Profilo 01".."Profilo 06".
        /// </summary>
        private void InitNumTel() {
            this.lstNumTel.Items.Clear();
            for (int contr = 0; contr < 6; contr++) {
                this.lstNumTel.Items.Add(new CmbItem(contr, _TL("Profilo") + " " + (contr + 1).ToString("00")));
            }
            // On the first pass only the handler is subscribed and nothing is selected, so the
            // number box and event groups stay disabled as set in the layout; on reloads selecting
            // index 0 fires the handler and rebinds them to profile 01 of the new data.
            if (!eventi_manuali_caricati) this.lstNumTel.SelectedIndexChanged += new EventHandler(lstNumTel_SelectedIndexChanged);
            else this.lstNumTel.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Rebinds the shared number box and event boxes to the selected profile; each event bitmap
        /// in eventi_ntel holds one bit per profile, e.g. selecting "Profilo 03" (index 2) binds
        /// chkEvtGsm to bit 2 of eventi_ntel.gsm. Index -1 leaves the controls as they were.
        /// </summary>
        private void lstNumTel_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.lstNumTel.SelectedIndex >= 0) {
                this.txtNumTel.Enabled = true;
                this.grpTelAbilit.Enabled = true;
                this.grpTelEvt.Enabled = true;
                // num_tel holds one byte array per profile, indexed like the list.
                BITMAP8[] bitmap = eeprom.num_tel[this.lstNumTel.SelectedIndex];
                FillNumericStringTextBox(this.txtNumTel, bitmap, true);
                int cur_index=this.lstNumTel.SelectedIndex;
                FillCheckBox(this.chkEvtAcc, eeprom.eventi_ntel.accensione, cur_index);
                FillCheckBox(this.chkEvtAnomalie, eeprom.eventi_ntel.anomalie, cur_index);
                FillCheckBox(this.chkEvtTamper, eeprom.eventi_ntel.tamper, cur_index);
                FillCheckBox(this.chkEvtGsm, eeprom.eventi_ntel.gsm, cur_index);
                FillCheckBox(this.chkEvtLiq, eeprom.eventi_ntel.liquido, cur_index);
                FillCheckBox(this.chkEvtEm, eeprom.eventi_ntel.emissione, cur_index);
                FillCheckBox(this.chkEvtRete, eeprom.eventi_ntel.rete, cur_index);
                FillCheckBox(this.chkEvtRtc, eeprom.eventi_ntel.rtc, cur_index);
                FillCheckBox(this.chkEvtTeleg, eeprom.eventi_ntel.telegestione, cur_index);
            }
        }

        /// <summary>
        /// Loads the saved image for the current client, unit code and version; without a saved
        /// record it falls back to the unit type's default image. The title bar is refreshed only
        /// when decoding succeeds.
        /// </summary>
        private void LoadEEpromFromDB() {
            using (CalvaTix.QDB3.QDB db = new CalvaTix.QDB3.QDB()) {
                // LIMIT 1 takes a single row even if several match; only the client code is quoted
                // and escaped, the two numeric ids are joined in as they are.
                db.SetQuery("select * from  log_eeprom_centrali where codiceCliente='" + SqlText(FoggyClass.mainP.CodiceCliente) + "' and codiceCentrale=" + FoggyClass.mainP.IdCentrale + " and versione=" + FoggyClass.mainP.VesrsioneEEprom + " LIMIT 1");
                string eeprom64 = db.GetRecordString(0, "EEprom");
                // An empty EEprom column is taken as "no saved record" and sends control to the
                // default image.
                if (eeprom64.Length > 0) {
                    // FromBase64String reports failure by returning false; then only an error box
                    // is shown and the image keeps the state it had from its constructor.
                    bool esito = eeprom.FromBase64String(eeprom64);
                    if (esito == true) {
                        // Metadata copied from the row is what LoadLabelEEprom later shows in the
                        // title bar.
                        eeprom.__TIPO_CONTRALE = db.GetRecordInteger(0, "codiceCentrale");
                        eeprom.__DATA_ULTIMA_MODIFICA = db.GetRecordString(0, "dataora");
                        eeprom.__DATA_ULTIMA_PROGRAMMAZIONE = db.GetRecordString(0, "timestampsincronizzazione");
                        eeprom.__VERSIONE_EEPROM = db.GetRecordInteger(0, "versione");
                        eeprom.__DESCRIZIONE = db.GetRecordString(0, "descrizione");
                        LoadLabelEEprom();
                    } else {
                        MessageBox.Show(_TL("Errore Load programmazione"), _TL("Errore caricamento"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } else {
                    // Default image for the unit type and version from the centrali table.
                    db.SetQuery("select * from centrali where codice="+FoggyClass.mainP.IdCentrale+" and versione="+FoggyClass.mainP.VesrsioneEEprom);
                    // On a decoding failure here nothing is shown and the title bar is not
                    // updated.
                    bool esito = eeprom.FromBase64String(db.GetRecordString(0, "EEpromDefault"));
                    if (esito == true) {
                        eeprom.__TIPO_CONTRALE = FoggyClass.mainP.IdCentrale;
                        // The description marks the image as the default; the last-programming
                        // date is cleared so the title omits it.
                        eeprom.__DESCRIZIONE = _TL("PROGRAMMAZIONE DI DEFAULT");
                        eeprom.__DATA_ULTIMA_PROGRAMMAZIONE = "";
                        eeprom.__VERSIONE_EEPROM = FoggyClass.mainP.VesrsioneEEprom;                        
                        eeprom.__DESCRIZIONE_CENTRALE = db.GetRecordString(0, "descrizione");
                        LoadLabelEEprom();
                    }

                }
            }
        }

        /// <summary>
        /// Builds the title bar text from the client code and the image metadata, adding the
        /// last-save and last-programming dates only when present.
        /// </summary>
        private void LoadLabelEEprom() {
            string data1 = eeprom.__DATA_ULTIMA_MODIFICA;
            string data2 = eeprom.__DATA_ULTIMA_PROGRAMMAZIONE;
            string data_pp1 = "";
            if (data1 != "") {
                // Expects at least 14 characters laid out as four-digit year, month, day, hour,
                // minute, second and reorders them to dd/MM/yyyy HH:mm:ss; a shorter non-empty
                // string makes Substring throw.
                data_pp1 = data1.Substring(6, 2) + "/" + data1.Substring(4, 2) + "/" + data1.Substring(0, 4) + " " + data1.Substring(8, 2) + ":" + data1.Substring(10, 2) + ":" + data1.Substring(12, 2);
            }
            string data_pp2 = "";
            if (data2 != "") {
                // Same reordering for the last-programming timestamp.
                data_pp2 = data2.Substring(6, 2) + "/" + data2.Substring(4, 2) + "/" + data2.Substring(0, 4) + " " + data2.Substring(8, 2) + ":" + data2.Substring(10, 2) + ":" + data2.Substring(12, 2);
            }
            // The client code is left-padded with zeros to six characters, e.g. 42 becomes
            // "000042"; the format line ends with a newline so the dates go on a second line.
            string output = string.Format(_TL("Cliente: {0} Tipo centrale: {1} Versione eeprom: {2}  {3}") + "\n", FoggyClass.mainP.CodiceCliente.ToString().PadLeft(6,'0'),eeprom.__DESCRIZIONE_CENTRALE,eeprom.__VERSIONE_EEPROM,eeprom.__DESCRIZIONE);
            if (data_pp1 != "") {
                output += _TL("Data ultimo salvataggio:") + " " + data_pp1 ;
            }
            if (data_pp2 != "") {
                // The separator is added only when the programming date exists, so a lone save
                // date shows without it.
                output += "   ---   "+_TL("Data ultima programmazione:")+" "+data_pp2;
            }
            FoggyClass.mainP.LblTitleBar.Text = output;
        }

        #region FILL_METHOD

        /// <summary>
        /// Binds a check box to one bit; a null bitmap leaves the box untouched and unbound. The
        /// handler is removed before Checked is set, so loading never writes back, and it is
        /// reattached afterwards.
        /// </summary>
        private void FillCheckBox(CheckBox chk, BITMAP_N bitmap, int numero_bit) {
            if (bitmap != null) {
                gestEventi.UnSet_CheckedChanged(chk);
                chk.ForeColor = SystemColors.ControlText;
                if (bitmap.GetAt(numero_bit)) {
                    chk.Checked = true;
                } else {
                    chk.Checked = false;
                }
                gestEventi.AddParametro(chk, "bitmap", bitmap);
                gestEventi.AddParametro(chk, "numero_bit", numero_bit);
                gestEventi.Set_CheckedChanged(chk, new EventHandler(chk_CheckedChanged));
            }
        }

        /// <summary>
        /// Same binding for a radio button; its handler treats the bitmap as one-hot, clearing all
        /// bits before setting its own.
        /// </summary>
        private void FillRadioButton(RadioButton rdb, BITMAP_N bitmap, int numero_bit) {
            if (bitmap != null) {
                gestEventi.UnSet_CheckedChanged(rdb);
                gestEventi.AddParametro(rdb, "bitmap", bitmap);
                gestEventi.AddParametro(rdb, "numero_bit", numero_bit);
                if (bitmap.GetAt(numero_bit)) {
                    rdb.Checked = true;
                } else {
                    rdb.Checked = false;
                }
                gestEventi.Set_CheckedChanged(rdb, new EventHandler(rdb_CheckedChanged));
            }
        }

        /// <summary>
        /// One list item per flag, each a FlagContainer pairing the shared bitmap with that flag;
        /// ItemCheck is unhooked while items are added with their current state so the load does
        /// not write back. Right-click tracking and the context menu are attached last.
        /// </summary>
        private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N bitmap, BITMAP_N[] flag) {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();
            // Clears any custom state kept by the derived list box before it is refilled.
            if (chkLst is Foggy.MyUserControls.QCheckedListBox)
                ((Foggy.MyUserControls.QCheckedListBox)chkLst).ResetCustomProperty();
            for (int contr = 0; contr < flag.Length; contr++) {
                FlagContainer itm = new FlagContainer(bitmap, flag[contr], flag[contr].Descrizione);
                chkLst.Items.Add(itm, itm.Get());
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();
            gestEventi.Set_MouseDown(chkLst, new MouseEventHandler(Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, this.mnuChek);
        }

        /// <summary>
        /// Spreads the flags over several bitmaps: it walks flag.Length/8 bitmaps and, for each,
        /// all ByteCount*8 bits, taking flags in order; e.g. 16 flags on two one-byte bitmaps put
        /// items 0..7 on bitmap[0] and 8..15 on bitmap[1].
        /// </summary>
        private void FillCheckListBox(CheckedListBox chkLst, BITMAP_N[] bitmap, BITMAP_N[] flag) {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();
            int flag_counter = 0;
            for (int byteCount = 0; byteCount < flag.Length / 8; byteCount++) {
                for (int bitCounter = 0; bitCounter < bitmap[byteCount].ByteCount * 8; bitCounter++) {
                    FlagContainer itm = new FlagContainer(bitmap[byteCount], flag[flag_counter], flag[flag_counter].Descrizione);
                    chkLst.Items.Add(itm, itm.Get());
                    flag_counter++;
                }
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();
            gestEventi.Set_MouseDown(chkLst, new MouseEventHandler(Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, this.mnuChek);
        }

        /// <summary>
        /// Unmasked form: 0xFFFF is passed only as a placeholder, since use_mask is false.
        /// </summary>
        private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag) {
            FillComboBox(cmb, bitmap, flag, false, 0xFFFF);
        }

        /// <summary>
        /// Fills a drop-down list with one FlagContainer per flag and selects the one matching the
        /// stored value, either through FlagContainer equality or, with use_mask, by comparing only
        /// the masked bits. The mask settings are stored on the control for
        /// cmb_SelectedIndexChanged.
        /// </summary>
        private void FillComboBox(ComboBox cmb, BITMAP_N bitmap, BITMAP_N[] flag, bool use_mask, int mask) {
            gestEventi.UnSet_SelectedIndexChanged(cmb);
            cmb.SuspendLayout();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.ForeColor = SystemColors.ControlText;
            cmb.Items.Clear();
            for (int contr = 0; contr < flag.Length; contr++) {
                FlagContainer itm = new FlagContainer(bitmap, flag[contr], flag[contr].Descrizione);
                cmb.Items.Add(itm);
                // Matching works on fresh copies sized to the bound bitmap, so the comparison
                // never changes the image.
                if (use_mask) {
                    BITMAP_N bitmap_copy = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N flag_copy = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N mask_copy = new BITMAP_N(bitmap.ByteCount * 8).FromInt(mask);
                    bitmap_copy.CopyFrom(bitmap);
                    flag_copy.CopyFrom(flag[contr]);
                    BITMAP_N cmp1 = bitmap_copy.GetAND(mask_copy);
                    BITMAP_N cmp2 = flag_copy.GetAND(mask_copy);
                    if (cmp1.IntValue == cmp2.IntValue) {
                        // Every matching item overwrites the selection, so when several flags
                        // match the last one wins; with no match the list stays unselected after
                        // Items.Clear.
                        cmb.SelectedIndex = contr;
                    }
                } else {
                    if (itm.Uguale()) {
                        cmb.SelectedIndex = contr;
                    }
                }
            }
            // Saved for cmb_SelectedIndexChanged, which reads them back under the same keys.
            gestEventi.AddParametro(cmb, "USE_MASK", use_mask);
            gestEventi.AddParametro(cmb, "MASK", mask);
            gestEventi.Set_SelectedIndexChanged(cmb, new EventHandler(this.cmb_SelectedIndexChanged));
            cmb.ResumeLayout();
        }

        /// <summary>
        /// The track bar keeps the bitmap in its own Bitmap property, which QTrackBar_ValueChange
        /// reads instead of the parameter store.
        /// </summary>
        private void FillQTRackBar(QTrackBar qtb, BITMAP_N bitmap, int minimo, int massimo) {
            gestEventi.UnSet_ChangeValueEvent(qtb);
            qtb.SuspendLayout();
            qtb.MinValue = minimo;
            qtb.MaxValue = massimo;
            qtb.Bitmap = bitmap;
            qtb.Value = bitmap.ToInt();
            gestEventi.Set_ChangeValueEvent(qtb, new EventHandler(this.QTrackBar_ValueChange));
            qtb.ResumeLayout();
        }

        /// <summary>
        /// Plain numeric binding: the shown value is the bitmap's integer value.
        /// </summary>
        private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo) {
            FillNumericUD(nud, bitmap, minimo, massimo, false);
        }

        /// <summary>
        /// With oc_style an all-ones bitmap is shown as 0 and any other value as value+1; e.g. a
        /// one-byte 0xFF shows 0 and 4 shows 5. NumericUpDown_ValueChange reverses this. The
        /// tooltip shows the allowed range as "min...max".
        /// </summary>
        private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo, bool oc_style) {
            toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));
            gestEventi.UnSet_ValueChanged(nud);
            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);
            nud.ForeColor = SystemColors.ControlText;
            nud.Minimum = minimo;
            nud.Maximum = massimo;
            // Assigning a value outside Minimum..Maximum throws; the catch logs the control name
            // and shows the minimum, and since the handler is still unhooked the bitmap keeps its
            // old value until the user edits.
            try {
                if (oc_style) {
                    if (bitmap.GetNOT().IntValue == 0) {
                        nud.Value = 0;
                    } else {
                        nud.Value = bitmap.ToInt() + 1;

                    }
                } else {
                    nud.Value = bitmap.ToInt();
                }
            } catch {
                FoggyClass.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                nud.Value = minimo;
            }
            gestEventi.Set_ValueChanged(nud, new EventHandler(this.NumericUpDown_ValueChange));
        }

        /// <summary>
        /// Binds a bit field inside a larger bitmap: shown value = (value AND mask) &gt;&gt;
        /// l_shift; e.g. 0xB4 with mask 0x30 and shift 4 gives 0x30 &gt;&gt; 4 = 3. All four
        /// settings are stored for NumericUpDown_ValueChange.
        /// </summary>
        private void FillNumericUD(NumericUpDown nud, BITMAP_N bitmap, int minimo, int massimo,int mask,int l_shift,bool oc_style) {
            toolTip.SetToolTip(nud, string.Format("{0}...{1}", minimo, massimo));
            gestEventi.UnSet_ValueChanged(nud);
            nud.ForeColor = SystemColors.ControlText;
            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);
            gestEventi.AddParametro(nud, "mask", mask);
            gestEventi.AddParametro(nud, "l_shift", l_shift);
            nud.Minimum = minimo;
            nud.Maximum = massimo;
            try {
                int val=(bitmap.ToInt()&mask)>>l_shift;
                if (oc_style) {
                    // In oc_style the field shows 0 when every masked bit is set, otherwise
                    // field+1; in the example above both masked bits are set, so 0 is shown.
                    if (bitmap.GetNOT().GetAND(mask).IntValue == 0) {
                        val = 0;
                    } else {
                        val = val + 1;

                    }
                }
                nud.Value = val;
            } catch {
                FoggyClass.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                nud.Value = nud.Minimum;
            }
            gestEventi.Set_ValueChanged(nud, new EventHandler(this.NumericUpDown_ValueChange));
        }

        /// <summary>
        /// Text binding without the numeric-only option.
        /// </summary>
        private void FillStringTextBox(TextBox txt, BITMAP8[] buff) {
            FillStringTextBox(txt, buff, false);
        }


        /// <summary>
        /// Binds an ASCII text field; MaxLength equals the byte count, so one character per byte.
        /// </summary>
        private void FillStringTextBox(TextBox txt, BITMAP8[] buff, bool only_numeric) {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            // Limits typing to the storage size before the handler ever sees the text.
            txt.MaxLength = buff.Length;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetAsciiString(buff, only_numeric);
            gestEventi.AddParametro(txt, "ONLY_NUMERIC", only_numeric);
            gestEventi.Set_TextChanged(txt, new EventHandler(this.txt_TextChanged));
            gestEventi.Set_Click(txt, new EventHandler(this.txt_Click));
        }

        private void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff) {
            FillNumericStringTextBox(txt, buff, false);
        }

        /// <summary>
        /// Binds a digit string stored two digits per byte, so MaxLength is twice the byte count,
        /// e.g. 8 bytes allow 16 digits. cross_nible chooses between the plain nibble handler and
        /// the cross-nibble one with NOFILL.
        /// </summary>
        private void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff, bool cross_nible) {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            // Set first while no handler is attached; the assignment in the chosen branch then
            // runs with the handler attached, which writes only if its own rendering of the bytes
            // differs from the text.
            txt.Text = BITMAP8.GetNibbleNumericStringExt(buff);
            if (!cross_nible) {
                gestEventi.Set_TextChanged(txt, new EventHandler(this.txt_TextChanged_numeric));
                txt.Text = BITMAP8.GetNibbleNumericStringExt(buff);
            } else {
                gestEventi.AddParametro(txt, "NOFILL", true);
                gestEventi.Set_TextChanged(txt, new EventHandler(this.txt_TextChanged_numeric_cross));
                txt.Text = BITMAP8.GetCrossNibbleNumericStringExt(buff);
            }
            gestEventi.Set_Click(txt, new EventHandler(this.txt_Click));
        }

        /// <summary>
        /// Cross-nibble code field without zero padding.
        /// </summary>
        private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff) { FillCodeStringTextBox(txt, buff, false); }

        /// <summary>
        /// Cross-nibble code field whose handler left-pads input with zeros to full width.
        /// </summary>
        private void FillCodeStringTextBoxZeroPad(TextBox txt, BITMAP8[] buff) { FillCodeStringTextBox(txt, buff, true); }

        /// <summary>
        /// Binds a code field shown in cross-nibble digit order, two digits per byte; the ZEROPAD
        /// key is only added when requested, and the handler reads a missing key as false.
        /// </summary>
        private void FillCodeStringTextBox(TextBox txt, BITMAP8[] buff, bool zero_pad) {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = BITMAP8.GetCrossNibbleNumericStringExt(buff);
            if (zero_pad) {
                gestEventi.AddParametro(txt, "ZEROPAD", true);
            }
            gestEventi.Set_TextChanged(txt, new EventHandler(this.txt_TextChanged_numeric_cross));
            gestEventi.Set_Click(txt, new EventHandler(this.txt_Click));
        }

        /// <summary>
        /// Selects the whole text on click so typing replaces the value instead of inserting into
        /// it.
        /// </summary>
        private void txt_Click(object sender, EventArgs e) {
            if (sender is TextBox) {
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }


        /// <summary>
        /// Only each bitmap's Descrizione is used as the row label.
        /// </summary>
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, BITMAP_N[] labelName) {
            List<string> labelname_list = new List<string>();
            foreach (BITMAP_N bitmap in labelName) {
                labelname_list.Add(bitmap.Descrizione);
            }
            FillDataGridLabel(dgv, numeroColonna, labelname_list.ToArray());
        }

        /// <summary>
        /// Runs once per column: the COLUMN_LOADED_ flag makes later reloads skip it. It sets
        /// grid-wide options, adds rows until there is one per label and writes read-only labels;
        /// any exception inside the try is swallowed, leaving the grid partly filled.
        /// </summary>
        private void FillDataGridLabel(DataGridView dgv, int numeroColonna, string[] labelName) {
            if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0) == 0) {
                dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.AllowDrop = false;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.RowHeadersVisible = false;
                dgv.AllowUserToResizeColumns = false;
                dgv.AllowUserToResizeRows = false;
                dgv.Columns[numeroColonna].ReadOnly = true;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                dgv.SuspendLayout();
                gestEventi.UnSet_CellValueChanged(dgv);
                try {
                    int RowCount = dgv.Rows.Count;
                    int newRowCount = labelName.Length - RowCount;
                    // Rows are only ever added, so the grid ends up with as many rows as its
                    // longest column needs.
                    if (newRowCount > 0) dgv.Rows.Add(newRowCount);
                    for (int contr = 0; contr < labelName.Length; contr++) {
                        dgv[numeroColonna, contr].Value = labelName[contr];
                    }
                } catch {
                }
                // Fill mode is set after filling, so column widths are recomputed once rather than
                // per cell.
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ResumeLayout();
                gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
            }
        }

        /// <summary>
        /// Builds one mask per byte of the bitmap, mask r setting bit r, so row r shows bit r; e.g.
        /// a two-byte bitmap gives two rows for bits 0 and 1.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap) {
            BITMAP_N[] masks = new BITMAP_N[bitmap.ByteCount];
            for (int conta_name_bitmap = 0; conta_name_bitmap < bitmap.ByteCount; conta_name_bitmap++) {
                masks[conta_name_bitmap] = new BITMAP_N(bitmap.ByteCount * 8);
                masks[conta_name_bitmap].SetAt(conta_name_bitmap, true);
            }
            FillDataGridChekBox(dgv, numeroColonna, bitmap, masks);
        }

        /// <summary>
        /// Check-box column where row r is checked when the bitmap shares any bit with flag[r]. The
        /// first load adds rows and greys out, as read-only, rows beyond the flag count; later
        /// loads reset the colour to white and refresh the values. Bitmap, flags and type "CHKBOX"
        /// are stored under column-suffixed keys for dgv_CellValueChanged.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N bitmap, BITMAP_N[] flag) {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0) == 0) {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int RowCount = dgv.Rows.Count;
                    int newRowCount = flag.Length - RowCount;
                    if (newRowCount > 0) dgv.Rows.Add(newRowCount);
                    for (int contr = 0; contr < flag.Length; contr++) {
                        if ((bitmap.GetAND(flag[contr])).ToInt() != 0) {
                            dgv[numeroColonna, contr].Value = true;
                        } else {
                            dgv[numeroColonna, contr].Value = false;
                        }
                    }
                    // Rows that exist only for other columns get a read-only grey cell in this
                    // column.
                    for (int contr = flag.Length; contr < dgv.Rows.Count; contr++) {
                        dgv[numeroColonna, contr].ReadOnly = true;
                        dgv[numeroColonna, contr].Style.BackColor = Color.LightGray;
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                } else {
                    for (int contr = 0; contr < flag.Length; contr++) {
                        dgv[numeroColonna, contr].Style.BackColor = Color.White;
                        if ((bitmap.GetAND(flag[contr])).ToInt() != 0) {
                            dgv[numeroColonna, contr].Value = true;
                        } else {
                            dgv[numeroColonna, contr].Value = false;
                        }
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CHKBOX");
                gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna, bitmap);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna, flag);
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            } catch {
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Check-box column where row r shows bit numero_bit of bitmap[r]; stored as type "CHKBOX2"
        /// with the array and bit number. Reloads refresh values only and do not add rows.
        /// </summary>
        private void FillDataGridChekBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmap, int numero_bit) {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0) == 0) {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int RowCount = dgv.Rows.Count;
                    int newRowCount = bitmap.Length - RowCount;
                    if (newRowCount > 0) {
                        dgv.Rows.Add(newRowCount);
                    }
                    for (int contr = 0; contr < bitmap.Length; contr++) {
                        if (bitmap[contr].GetAt(numero_bit)) {
                            dgv[numeroColonna, contr].Value = true;
                        } else {
                            dgv[numeroColonna, contr].Value = false;
                        }
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                } else {
                    for (int contr = 0; contr < bitmap.Length; contr++) {
                        dgv[numeroColonna, contr].Style.BackColor = Color.White;
                        if (bitmap[contr].GetAt(numero_bit)) {
                            dgv[numeroColonna, contr].Value = true;
                        } else {
                            dgv[numeroColonna, contr].Value = false;
                        }
                    }

                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CHKBOX2");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna, bitmap);
                gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna, numero_bit);
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            } catch {
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout();
        }

        /// <summary>
        /// -1 means no mask: rows are matched on their whole integer value.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags) {
            FillDataGridComboBox(dgv, numeroColonna, bitmaps, flags, -1);
        }

        /// <summary>
        /// Combo-box column: each row's cell lists every flag description and shows the one
        /// matching bitmaps[r], either by whole value or by the bits in flag_mask only. The first
        /// load fills the item lists; reloads only change the shown value.
        /// </summary>
        private void FillDataGridComboBox(DataGridView dgv, int numeroColonna, BITMAP_N[] bitmaps, BITMAP_N[] flags,int flag_mask) {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            // The mask bitmap takes its width from flags[0], so an empty flag array throws here,
            // before the try.
            BITMAP_N flag_mask_bitmap = new BITMAP_N(flags[0].ByteCount * 8).FromInt(flag_mask);
            try {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0) == 0) {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int RowCount = dgv.Rows.Count;
                    int newRowCount = bitmaps.Length - RowCount;
                    if (newRowCount > 0) dgv.Rows.Add(newRowCount);
                    for (int contr = 0; contr < bitmaps.Length; contr++) {
                        DataGridViewComboBoxCell cel = (DataGridViewComboBoxCell)dgv[numeroColonna, contr];
                        cel.Items.Clear();
                        foreach (BITMAP_N flag in flags) {
                            cel.Items.Add(flag.Descrizione);
                            // Without a break on the first load, a later matching flag replaces an
                            // earlier one; the reload path below stops at the first match.
                            if (flag_mask < 0) {
                                if (bitmaps[contr].ToInt() == flag.ToInt()) {
                                    cel.Value = flag.Descrizione;
                                }
                            } else {
                                if (bitmaps[contr].GetAND(flag_mask_bitmap).IntValue == flag.GetAND(flag_mask_bitmap).IntValue) {
                                    cel.Value = flag.Descrizione;
                                }
                            }
                        }
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                } else {
                    for (int contr = 0; contr < bitmaps.Length; contr++) {
                        dgv[numeroColonna, contr].Style.ForeColor = SystemColors.ControlText;
                        DataGridViewComboBoxCell cel = (DataGridViewComboBoxCell)dgv[numeroColonna, contr];
                        foreach (BITMAP_N flag in flags) {
                            if (flag_mask < 0) {
                                if (bitmaps[contr].ToInt() == flag.ToInt()) {
                                    cel.Value = flag.Descrizione;
                                    break;
                                }
                            } else {
                                if (bitmaps[contr].GetAND(flag_mask_bitmap).IntValue == flag.GetAND(flag_mask_bitmap).IntValue) {
                                    cel.Value = flag.Descrizione;
                                    break;
                                }
                            }
                        }
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CMBBOX");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna, bitmaps);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna, flags);
                gestEventi.AddParametro(dgv, "MASK_" + numeroColonna, flag_mask);
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            } catch {
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Text column showing each row's bytes as cross-nibble digits; input length is capped at
        /// twice the byte count of the first row. Stored as type "TXT_CODE_BOX".
        /// </summary>
        private void FillDataGridCodeString(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps) {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0) == 0) {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    int RowCount = dgv.Rows.Count;
                    int newRowCount = bitmaps.Length - RowCount;
                    if (newRowCount > 0) dgv.Rows.Add(newRowCount);
                    for (int contr = 0; contr < bitmaps.Length; contr++) {
                        DataGridViewTextBoxCell cel = (DataGridViewTextBoxCell)dgv[numeroColonna, contr];
                        if (bitmaps.Length > 0) cel.MaxInputLength = bitmaps[0].Length * 2;
                        cel.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[contr]);
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                } else {
                    for (int i = 0; i < bitmaps.Length; i++) {
                        dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
                        DataGridViewTextBoxCell cel = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
                        cel.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "TXT_CODE_BOX");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna, bitmaps);
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            } catch {
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout();
        }

        #endregion
        #region EVENT

        /// <summary>
        /// Only acts on a check that sets a bit not yet set: it clears the whole bitmap and sets
        /// this button's bit, so buttons sharing a bitmap keep exactly one bit on. Unchecking
        /// writes nothing.
        /// </summary>
        private void rdb_CheckedChanged(object sender, EventArgs e) {
            if (sender is RadioButton) {
                RadioButton rdb=(RadioButton)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(rdb, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(rdb, "numero_bit", (int)-1);
                if (bitmap != null && numero_bit >= 0) {
                    if (rdb.Checked && !bitmap.GetAt(numero_bit)) {
                        bitmap.SetZERO();
                        bitmap.SetAt(numero_bit, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the box state into its bit only when they differ; a missing bitmap or bit number
        /// (-1) is ignored.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e) {
            if (sender is CheckBox) {
                CheckBox chk = (CheckBox)sender;
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(chk, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(chk, "numero_bit", (int)-1);
                if (bitmap != null && numero_bit >= 0) {
                    if (bitmap.GetAt(numero_bit) != chk.Checked) {
                        bitmap.SetAt(numero_bit, chk.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so NewValue is the state to store; Set
        /// and UnSet apply the item's flag to its shared bitmap.
        /// </summary>
        private void chkList_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (e.NewValue == CheckState.Checked) {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).Set();
            } else {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).UnSet();
            }
        }

        /// <summary>
        /// Writes the selected flag into the bound bitmap. Without a mask it calls Zero then Set on
        /// the item; with a mask only bits set in the mask are copied from the flag, e.g. mask 24,
        /// flag 8 and bitmap 1 give bitmap 9, since bit 3 goes on, bit 4 goes off and bit 0 is
        /// untouched.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e) {
            bool use_mask = (bool)gestEventi.GetParametro((Control)sender, "USE_MASK", false);
            int mask=(int)gestEventi.GetParametro((Control)sender, "MASK", 0xFFFF);
            if (((ComboBox)sender).SelectedItem != null) {
                ((FlagContainer)((ComboBox)sender).SelectedItem).Get();
                if (!use_mask) {
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Zero();
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Set();
                } else {
                    // Bit width of the bound bitmap, used both to size the mask and as the loop
                    // bound.
                    int numero_bit=((FlagContainer)((ComboBox)sender).SelectedItem).bitmap.ByteCount*8;
                    BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    BITMAP_N flag = ((FlagContainer)((ComboBox)sender).SelectedItem).flag;
                    BITMAP_N mask_bitmap=new BITMAP_N(numero_bit);
                    mask_bitmap.FromInt(mask);
                    for (int contr=0; contr < numero_bit; contr++) {
                        if (mask_bitmap.GetAt(contr)) {
                            bitmap.SetAt(contr, flag.GetAt(contr));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the slider position into its bitmap only when the two differ.
        /// </summary>
        private void QTrackBar_ValueChange(object sender, EventArgs e) {
            QTrackBar qtb = (QTrackBar)sender;
            if (qtb.Bitmap != null && qtb.Bitmap.ToInt() != qtb.Value) {
                qtb.Bitmap.FromInt(qtb.Value);
            }
        }

        /// <summary>
        /// Reverses the FillNumericUD mappings: undoes oc_style, masks and shifts the value into
        /// place, clears the target bits in the bitmap and ORs the new value in. Controls bound by
        /// the overloads without a mask read the default 0xFFFF and shift 0.
        /// </summary>
        private void NumericUpDown_ValueChange(object sender, EventArgs e) {
            NumericUpDown nud = (NumericUpDown)sender;
            BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(nud, "bitmap", null);
            bool oc_style = (bool)gestEventi.GetParametro(nud, "oc_style", false);
            int mask=(int)gestEventi.GetParametro(nud, "mask", (int)0xFFFF);
            int l_shift = (int)gestEventi.GetParametro(nud, "l_shift", 0);
            if (bitmap != null) {
                int int_old = bitmap.ToInt();
                int int_new = (int)nud.Value;
                if (oc_style) {
                    // oc_style: 0 maps back to all ones, any other value to value-1; e.g. 5 is
                    // stored as 4.
                    if (int_new == 0) {
                        int_new = 0xFFFF;
                    } else {
                        int_new--;
                    }
                }
               
                // The default mask 0xFFFF means no masking of the entered value.
                if(mask!=0xFFFF){
                    int_new &= mask;
                }
                int new_val=(int_new<<l_shift);
                // The shifted value passes through a bitmap of the same width as the target before
                // it is merged.
                BITMAP_N n =new BITMAP_N(bitmap.ByteCount*8);
                n.IntValue=new_val; 
                new_val=n.IntValue ;
                // The mask is inverted and ANDed with the bitmap, clearing the bits the field
                // owns; with the default 0xFFFF mask this clears the bitmap, so the entered value
                // replaces it outright, e.g. 37 is stored as 37.
                BITMAP_N maschera=new BITMAP_N(bitmap.ByteCount*8);
                maschera.FromInt(mask);
                maschera.CopyFrom(maschera.GetNOT());
                bitmap.CopyFrom(bitmap.GetAND(maschera));
                bitmap.FromInt(new_val|bitmap.ToInt());
                int a=bitmap.ToInt(); 
            }
        }

        /// <summary>
        /// Stores typed text into the bound bytes when it differs, ignoring surrounding spaces,
        /// then reads it back; if the stored form differs from what was typed, the box is rewritten
        /// and the cursor moved to the end. That rewrite raises TextChanged again, and the second
        /// pass finds the two equal and stops.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e) {
            TextBox txt = (TextBox)sender;
            BITMAP8[] hexstring = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (hexstring!=null) {
                string txt_str_old=BITMAP8.GetAsciiString(hexstring);                
                string txt_str = txt.Text;
                if (txt_str_old.Trim() != txt_str.Trim()) {
                    BITMAP8.SetAsciiString(hexstring, txt_str);
                }
                string txt_str_new=BITMAP8.GetAsciiString(hexstring);
                if (txt_str.Trim() != txt_str_new.Trim()) {
                    txt.Text = txt_str_new.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Same round trip for plain nibble digit strings.
        /// </summary>
        private void txt_TextChanged_numeric(object sender, EventArgs e) {
            TextBox txt = (TextBox)sender;
            BITMAP8[] numeric = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (numeric != null) {
                string txt_str_old = BITMAP8.GetNibbleNumericString(numeric);
                string txt_str = txt.Text;
                if (txt_str_old.Trim() != txt_str.Trim()) {
                    BITMAP8.SetNibbleNumericString(numeric, txt_str);
                }
                string txt_str_new = BITMAP8.GetNibbleNumericString(numeric);
                if (txt_str.Trim() != txt_str_new.Trim()) {
                    txt.Text = txt_str_new.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Same round trip in cross-nibble order. ZEROPAD left-pads to two digits per byte before
        /// storing, e.g. 4 bytes and "123" become "00000123"; NOFILL picks the setter without
        /// padding. The final compare ignores leading zeros so padded storage does not bounce back
        /// into the box.
        /// </summary>
        private void txt_TextChanged_numeric_cross(object sender, EventArgs e) {
            TextBox txt = (TextBox)sender;
            BITMAP8[] numeric = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (numeric != null) {
                string txt_str_old = BITMAP8.GetCrossNibbleNumericStringExt(numeric);
                string txt_str = txt.Text;
                if (txt_str_old.Trim() != txt_str.Trim()) {
                    if ((bool)gestEventi.GetParametro(txt, "ZEROPAD", false)) txt_str = txt_str.PadLeft(numeric.Length * 2, '0');
                    if ((bool)gestEventi.GetParametro(txt, "NOFILL", false)) {
                        BITMAP8.SetCrossNibbleNoPAdNumericStringExt(numeric, txt_str);
                    } else {
                        BITMAP8.SetCrossNibbleNumericString(numeric, txt_str);
                    }
                }
                string txt_str_new = BITMAP8.GetCrossNibbleNumericStringExt(numeric);
                if (txt_str.TrimStart('0') != txt_str_new.TrimStart('0')) {
                    txt.Text = txt_str_new.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Same round trip for a dotted IPv4 address held in the bound bytes, ignoring leading
        /// zeros when comparing.
        /// </summary>
        private void txt_TextChanged_ip4_address(object sender, EventArgs e) {
            TextBox txt = (TextBox)sender;
            BITMAP8[] numeric = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (numeric != null) {
                string txt_str_old = BITMAP8.GetIP4AddressString(numeric);
                string txt_str = txt.Text;
                if (txt_str_old.Trim() != txt_str.Trim()) {
                    BITMAP8.SetIP4AddressString(numeric, txt_str);
                }
                string txt_str_new = BITMAP8.GetIP4AddressString(numeric);
                if (txt_str.TrimStart('0') != txt_str_new.TrimStart('0')) {
                    txt.Text = txt_str_new.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Dispatches a cell edit by the column's stored TIPO_ key; header cells (index -1) and
        /// columns with no or unknown type are ignored.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) {
                DataGridView dgv = (DataGridView)sender;
                switch ((string)gestEventi.GetParametro((Control)sender, "TIPO_" + e.ColumnIndex, "")) {
                    // ORs the row's flag in when checked, or ANDs it out when cleared; e.g. bitmap
                    // 0x05 and flag 0x02 give 0x07 checked, and 0x07 goes back to 0x05 when
                    // cleared. Rows past the flag count are ignored.
                    case ("CHKBOX"): {
                            BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro((Control)sender, "BITMAP_" + e.ColumnIndex, null);
                            BITMAP_N[] flag = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "FLAG[]_" + e.ColumnIndex, null);
                            if (flag.Length > e.RowIndex) {
                                BITMAP_N comparator = flag[e.RowIndex];
                                bitmap.ToInt();
                                if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value) {
                                    bitmap.CopyFrom(bitmap.GetOR(comparator));
                                } else {
                                    bitmap.CopyFrom(bitmap.GetAND(comparator.GetNOT()));
                                }
                                bitmap.ToInt();
                            }
                            break;
                        }
                    // Sets or clears bit numero_bit of the row's bitmap from the cell value.
                    case ("CHKBOX2"): {
                            BITMAP_N[] bitmap = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "BITMAP[]_" + e.ColumnIndex, null);
                            int numero_bit = (int)gestEventi.GetParametro((Control)sender, "NBIT_" + e.ColumnIndex, (int)-1);
                            if (bitmap.Length > e.RowIndex && numero_bit >= 0) {
                                bool old_val = bitmap[e.RowIndex].GetAt(numero_bit);
                                bitmap[e.RowIndex].SetAt(numero_bit, (bool)dgv[e.ColumnIndex, e.RowIndex].Value);
                                bool new_val = bitmap[e.RowIndex].GetAt(numero_bit);
                            }
                            break;
                        }
                    // Finds the flag whose description equals the chosen text and writes it into
                    // the row's bitmap: the whole flag without a mask, only the masked bits with
                    // one. No matching description means nothing is written.
                    case ("CMBBOX"): {
                            BITMAP_N[] bitmap = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "BITMAP[]_" + e.ColumnIndex, null);
                            BITMAP_N[] flags = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "FLAG[]_" + e.ColumnIndex, null);
                            int flag_mask = (int)gestEventi.GetParametro((Control)sender, "MASK_" + e.ColumnIndex, (int)-1);
                            BITMAP_N flag_mask_bitmap = new BITMAP_N(bitmap[0].ByteCount * 8).FromInt(flag_mask);
                            DataGridViewComboBoxCell cel = (DataGridViewComboBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            string svalue = cel.Value.ToString();
                            if (bitmap.Length > e.RowIndex) {
                                // Despite its name, copia is the bound bitmap object itself, so
                                // the writes below land directly in the image.
                                BITMAP_N copia = bitmap[e.RowIndex];
                                copia.ToInt();
                                foreach (BITMAP_N flag_val in flags) {
                                    if (flag_val.Descrizione == svalue) {
                                        if (flag_mask < 0) {
                                            copia.CopyFrom(flag_val);
                                        } else {
                                            for (int contr = 0; contr < copia.ByteCount * 8; contr++) {
                                                if (flag_mask_bitmap.GetAt(contr)) {
                                                    copia.SetAt(contr, flag_val.GetAt(contr));
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                                copia.ToInt();
                            }
                            break;
                        }
                    // Parses the cell's digits back into the row's bytes in cross-nibble order; an
                    // empty cell (null value) is stored as an empty string.
                    case ("TXT_CODE_BOX"): {
                            BITMAP_N[][] bitmap = (BITMAP_N[][])gestEventi.GetParametro((Control)sender, "BITMAP[][]_" + e.ColumnIndex, null);
                            DataGridViewTextBoxCell cel = (DataGridViewTextBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            if (bitmap.Length > e.RowIndex) {
                                BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                                BITMAP8.SetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex], cel.Value == null ? "" : cel.Value.ToString());
                                BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                            }

                            break;
                        }
                    default: break;
                }

            }
        }
        #endregion


        /// <summary>
        /// Checks every item of the last right-clicked list; each SetItemChecked raises ItemCheck,
        /// so every item's flag is written to its bitmap.
        /// </summary>
        private void selezionaTuttoToolStripMenuItem_Click(object sender, EventArgs e) {
            if (last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
                CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
                for (int i = 0; i < chk.Items.Count; i++) {
                    chk.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Only a right click is recorded, so the context menu actions apply to the list the menu
        /// was opened on.
        /// </summary>
        private void Memorizza_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && sender is Control) {
                last_mouse_down_control = (Control)sender;
            }
        }

        /// <summary>
        /// Clears every item of the last right-clicked list, writing through ItemCheck like the
        /// select-all action.
        /// </summary>
        private void selezionaNessunoToolStripMenuItem_Click(object sender, EventArgs e) {
            if (last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
                CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
                for (int i = 0; i < chk.Items.Count; i++) {
                    chk.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Toggles every item of the last right-clicked list.
        /// </summary>
        private void invertiSelezioneToolStripMenuItem_Click(object sender, EventArgs e) {
            if (last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
                CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
                for (int i = 0; i < chk.Items.Count; i++) {
                    chk.SetItemChecked(i, !chk.GetItemChecked(i));
                }
            }
        }

        /// <summary>
        /// Checks items in a 1-based inclusive range from the two text boxes: the defaults 1 and 32
        /// cover indexes 0..31. A start that reads as 0 is clamped to index 0, an end that reads as
        /// 0 becomes -1 and selects nothing, and the end is also capped at the item count.
        /// </summary>
        private void selezionaToolStripMenuItem_Click(object sender, EventArgs e) {
            if (last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
                int da = CalvaTix.QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
                int a = CalvaTix.QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
                if (da < 0) da = 0;
                CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
                for (int i = da; i < chk.Items.Count && i <= a; i++) {
                    chk.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// Same range rules as the range select above, but clears the items.
        /// </summary>
        private void deselezionaToolStripMenuItem_Click(object sender, EventArgs e) {
            if (last_mouse_down_control != null && last_mouse_down_control is CheckedListBox) {
                int da = CalvaTix.QConvert.GetIntOrZero(toolStripTextBoxDa.Text) - 1;
                int a = CalvaTix.QConvert.GetIntOrZero(toolStripTextBoxA.Text) - 1;
                if (da < 0) da = 0;
                CheckedListBox chk = (CheckedListBox)last_mouse_down_control;
                for (int i = da; i < chk.Items.Count && i <= a; i++) {
                    chk.SetItemChecked(i, false);
                }
            }

        }

        /// <summary>
        /// Replaces this panel in its parent with a tree view over the same image, then shows the
        /// image's global CRC in hex; it needs a parent and is reachable only through a label
        /// hidden in the layout.
        /// </summary>
        private void lblDebugEEprom_Click(object sender, EventArgs e) {
            this.Parent.Controls.Add(new ctrlTreeView(eeprom));
            this.Parent.Controls.Remove(this);
            MessageBox.Show(eeprom.GetGCRC().ToString("X"));
        }

        /// <summary>
        /// Saves only after the user confirms; the success message follows SaveToDb directly and
        /// does not inspect any result from it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            DialogResult rez = MessageBox.Show(_TL("Salvare la programmazione corrente nel database?"),
                _TL("Conferma salvataggio eeprom"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (rez == DialogResult.Yes) {
                SaveToDb();
                MessageBox.Show(_TL("Programmazione memorizzata con successo"),
                    _TL("Conferma salvataggio"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes any stored row for this client, unit and version, then has the image write
        /// itself with a timestamped description, and refreshes the title bar. The delete runs on
        /// its own connection, closed before the save starts.
        /// </summary>
        private void SaveToDb() {
            using (CalvaTix.QDB3.QDB db = new CalvaTix.QDB3.QDB()) {
                db.ExecuteQuery("delete from  log_eeprom_centrali where codiceCliente='" + SqlText(FoggyClass.mainP.CodiceCliente) + "' and codiceCentrale=" + FoggyClass.mainP.IdCentrale + " and versione=" + FoggyClass.mainP.VesrsioneEEprom);
            }
            eeprom.SaveToDB(FoggyClass.mainP.CodiceCliente, FoggyClass.mainP.IdCentrale, FoggyClass.mainP.VesrsioneEEprom, _TL("Salvataggio del") + " " + DateTime.Now.ToString());
            LoadLabelEEprom();
        }

        /// <summary>
        /// Loads an image from a .prg file, marks it as file-loaded with empty dates and refreshes
        /// title and controls even when loading fails, then reports the result.
        /// </summary>
        private void btnFromFile_Click(object sender, EventArgs e) {
            this.openFileDialog.Reset();
            this.openFileDialog.Title = _TL("Carica eeprom da file");
            this.openFileDialog.InitialDirectory = Application.StartupPath;
            this.openFileDialog.Filter = "PRG files (*.prg)|*.prg|All files (*.*)|*.*";
            this.openFileDialog.FilterIndex = 0;
            this.openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                string file = this.openFileDialog.FileName;
                bool esito = this.eeprom.LoadFromFile(file);
                System.Console.WriteLine(eeprom.ByteCount);
                // The leading newline puts the description on its own line in the title bar.
                eeprom.__DESCRIZIONE = _TL("\nProgrammazione caricata da file");
                eeprom.__DATA_ULTIMA_MODIFICA = "";
                eeprom.__DATA_ULTIMA_PROGRAMMAZIONE = "";

                LoadLabelEEprom();
                ReloadCurrentEEprom();
                if (esito) {
                    MessageBox.Show(_TL("EEprom caricata con successo"), _TL("Load eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    MessageBox.Show(_TL("Errore caricamento EEprom"), _TL("Load eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
            }
        }

        /// <summary>
        /// Writes the current image to a .prg file; the suggested name is
        /// &lt;client&gt;_eeprom_foggy_&lt;version&gt;.prg in the application folder.
        /// </summary>
        private void btnToFile_Click(object sender, EventArgs e) {
            this.saveFileDialog.Reset();
            this.saveFileDialog.Title = _TL("Salva eeprom corrente su file");
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.InitialDirectory = Application.StartupPath;
            this.saveFileDialog.FileName = FoggyClass.mainP.CodiceCliente+"_eeprom_foggy_"+FoggyClass.mainP.VesrsioneEEprom + ".prg";
            saveFileDialog.Filter = "PRG files (*.prg)|*.prg|All files (*.*)|*.*";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                string selectedFile = saveFileDialog.FileName;
                bool esito = eeprom.SaveToFile(selectedFile);
                System.Console.WriteLine(eeprom.ByteCount);
                if (esito) {
                    MessageBox.Show(_TL("EEprom salvata con successo"), _TL("Save eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    MessageBox.Show(_TL("Errore salvataggio EEprom"), _TL("Save eeprom"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Needs a live connection; without one nothing happens. After a SendData is built with the
        /// image bytes, the unit's global CRC is requested and compared with the local one; only a
        /// match saves the image to the database. A mismatch shows an error and a second box with
        /// both CRCs in hex.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e) {
            bool eq = FoggyClass.EnsureConnection(0);
            if (eq) {
                FogSystemProtocol fsp = FoggyClass.fsp;
                SendData send = new SendData(fsp.GetPa4, 15000, true, 0, eeprom.ToByteArray(), null, null, null);
                ushort crc;
                bool esito_crc = fsp.GetPa4.RequestGlobalCRC(out crc);
                if (esito_crc && crc == eeprom.GetGCRC()) {
                    SaveToDb();
                    MessageBox.Show(_TL("EEprom scritta con successo."), _TL("Scrittura EEProm"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    MessageBox.Show(_TL("Errore scritta eeprom"), _TL("Scrittura EEProm"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show("Stato CRC: " + esito_crc + "\nCRC INTERNO:" + eeprom.GetGCRC().ToString("X") + "\nCRC FOGGY:" + crc.ToString("X"));
                }
            }
        }

        /// <summary>
        /// Reads the image from the unit: received chunks keyed by byte offset are laid over a copy
        /// of the current image, parsed, and accepted only if the local CRC then equals the unit's.
        /// On acceptance the controls are refreshed and the image saved; otherwise the backup bytes
        /// are restored.
        /// </summary>
        private void btnRecive_Click(object sender, EventArgs e) {
            bool eq = FoggyClass.EnsureConnection(0);
            if (eq) {
                FogSystemProtocol fsp = FoggyClass.fsp;
                // Backup taken before any change, restored on a CRC mismatch.
                byte[] eeprom_vecchia=eeprom.ToByteArray();
                // Starts from the current image so offsets not received keep their present bytes.
                byte[] nuova_extra = eeprom.ToByteArray();
                ReciveData rev = new ReciveData(fsp.GetPa4, 15000, true, 0, nuova_extra, null, null, null);
                ReciveStatus errore;
                Dictionary<int, byte[]> dati;
                rev.GetSyncResult(out dati, out errore);
                // Copies each chunk to its offset, dropping bytes past the image end; e.g. key 100
                // with four bytes fills offsets 100..103.
                foreach (int key in dati.Keys) {
                    for (int count = 0; count < dati[key].Length; count++) {
                        if (key + count < nuova_extra.Length) nuova_extra[key + count] = dati[key][count];
                    }
                }
                eeprom.FromByteArray(nuova_extra, 0);
                ushort crc;
                bool esito_crc = fsp.GetPa4.RequestGlobalCRC(out crc);
                if (esito_crc && crc == eeprom.GetGCRC()) {
                    ReloadCurrentEEprom();
                    SaveToDb();
                    MessageBox.Show(_TL("EEprom letta con successo"), _TL("Lettura EEProm"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    MessageBox.Show(_TL("Errore lettura eeprom"), _TL("Lettura EEProm"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MessageBox.Show("Stato CRC: " + esito_crc + "\nCRC INTERNO:" + eeprom.GetGCRC().ToString("X") + "\nCRC FOGGY:" + crc.ToString("X"));
                    // The controls were not refreshed on this path, so they already show values
                    // matching the restored bytes.
                    eeprom.FromByteArray(eeprom_vecchia, 0);
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the tooltip and context menu and is disposed with the panel in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public Dotnetrix.Controls.TabControlEX tabControlMain;
        private Dotnetrix.Controls.TabPageEX tabPageInstall;
        private Dotnetrix.Controls.TabControlEX tbcInstallazione;
        private Dotnetrix.Controls.TabPageEX tabPageEX13;
        /// <summary>
        /// Public, unlike the other layout controls; hidden in the layout, it opens the debug tree
        /// view.
        /// </summary>
        public System.Windows.Forms.Label lblDebugEEprom;
        /// <summary>
        /// FillNumericUD sets each numeric control's tooltip to its allowed range.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Context menu attached to checked list boxes; its actions work on the list recorded by
        /// Memorizza_MouseDown.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mnuChek;
        private System.Windows.Forms.ToolStripMenuItem selezionaTuttoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selezionaNessunoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertiSelezioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selezionePersonalizzataToolStripMenuItem;
        /// <summary>
        /// Start of the 1-based range used by the range select and clear actions; defaults to "1".
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxDa;
        /// <summary>
        /// End of that range, inclusive; defaults to "32".
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxA;
        private System.Windows.Forms.ToolStripMenuItem selezionaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deselezionaToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkBloccaRisc;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Column 0 holds labels, columns 1..4 map to bits 0..3 of each remote-control entry.
        /// </summary>
        private System.Windows.Forms.DataGridView dgEvtTc;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_lbl_tcm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_chk0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_chk1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_chk2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgc_chk3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numScadenzaLiq_anno;
        private System.Windows.Forms.NumericUpDown numScadenzaLiq_mese;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnRecive;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Profile list; its selection decides which profile the number box and event boxes edit.
        /// </summary>
        private System.Windows.Forms.ListBox lstNumTel;
        private System.Windows.Forms.TextBox txtNumTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grpTelEvt;
        private System.Windows.Forms.CheckBox chkEvtEm;
        private System.Windows.Forms.CheckBox chkEvtLiq;
        private System.Windows.Forms.CheckBox chkEvtGsm;
        private System.Windows.Forms.CheckBox chkEvtTamper;
        private System.Windows.Forms.CheckBox chkEvtAnomalie;
        private System.Windows.Forms.CheckBox chkEvtAcc;
        private System.Windows.Forms.CheckBox chkEvtRete;
        private System.Windows.Forms.GroupBox grpTelAbilit;
        private System.Windows.Forms.CheckBox chkEvtTeleg;
        private System.Windows.Forms.CheckBox chkEvtRtc;
        private System.Windows.Forms.ComboBox cmbSogliaCredito;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbLingua;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbModoFunz;
        private System.Windows.Forms.Button btnFromFile;
        private System.Windows.Forms.Button btnToFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox grpCreditoSim;
        private System.Windows.Forms.NumericUpDown numLimitatoreSms;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSmsControlloCredito;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chkUsaSmsCreditoSim;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtNumTelCreditoSim;
        private System.Windows.Forms.CheckBox chkGestLiquidoAuto;
        private System.Windows.Forms.ComboBox cmbTipoCreditoSim;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numScadenzaSim_anno;
        private System.Windows.Forms.NumericUpDown numScadenzaSim_mese;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Shown only when the credit management type is index 2.
        /// </summary>
        private System.Windows.Forms.Label lblWarningSim;

        /// <summary>
        /// Disposes the component container when disposing is true, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; only the four file, device and save buttons and the debug label get
        /// Click handlers here, while input and grid handlers are attached at runtime by the Fill
        /// and Init methods.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new Dotnetrix.Controls.TabControlEX();
            this.tabPageInstall = new Dotnetrix.Controls.TabPageEX();
            this.tbcInstallazione = new Dotnetrix.Controls.TabControlEX();
            this.tabPageEX13 = new Dotnetrix.Controls.TabPageEX();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbModoFunz = new System.Windows.Forms.ComboBox();
            this.chkBloccaRisc = new System.Windows.Forms.CheckBox();
            this.grpCreditoSim = new System.Windows.Forms.GroupBox();
            this.lblWarningSim = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numScadenzaSim_anno = new System.Windows.Forms.NumericUpDown();
            this.numScadenzaSim_mese = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTipoCreditoSim = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSmsControlloCredito = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbSogliaCredito = new System.Windows.Forms.ComboBox();
            this.chkUsaSmsCreditoSim = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNumTelCreditoSim = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFromFile = new System.Windows.Forms.Button();
            this.btnToFile = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grpTelAbilit = new System.Windows.Forms.GroupBox();
            this.chkEvtTeleg = new System.Windows.Forms.CheckBox();
            this.chkEvtRtc = new System.Windows.Forms.CheckBox();
            this.grpTelEvt = new System.Windows.Forms.GroupBox();
            this.chkEvtRete = new System.Windows.Forms.CheckBox();
            this.chkEvtEm = new System.Windows.Forms.CheckBox();
            this.chkEvtLiq = new System.Windows.Forms.CheckBox();
            this.chkEvtGsm = new System.Windows.Forms.CheckBox();
            this.chkEvtTamper = new System.Windows.Forms.CheckBox();
            this.chkEvtAnomalie = new System.Windows.Forms.CheckBox();
            this.chkEvtAcc = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNumTel = new System.Windows.Forms.TextBox();
            this.lstNumTel = new System.Windows.Forms.ListBox();
            this.btnRecive = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkGestLiquidoAuto = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numScadenzaLiq_anno = new System.Windows.Forms.NumericUpDown();
            this.numScadenzaLiq_mese = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgEvtTc = new System.Windows.Forms.DataGridView();
            this.dgc_lbl_tcm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_chk0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgc_chk1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgc_chk2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgc_chk3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numLimitatoreSms = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbLingua = new System.Windows.Forms.ComboBox();
            this.lblDebugEEprom = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mnuChek = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selezionaTuttoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionaNessunoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertiSelezioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selezionePersonalizzataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxDa = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxA = new System.Windows.Forms.ToolStripTextBox();
            this.selezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselezionaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControlMain.SuspendLayout();
            this.tabPageInstall.SuspendLayout();
            this.tbcInstallazione.SuspendLayout();
            this.tabPageEX13.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpCreditoSim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaSim_anno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaSim_mese)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.grpTelAbilit.SuspendLayout();
            this.grpTelEvt.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaLiq_anno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaLiq_mese)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvtTc)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitatoreSms)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.mnuChek.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatTab;
            this.tabControlMain.Controls.Add(this.tabPageInstall);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.HotColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlMain.HotTrack = true;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlMain.Multiline = true;
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.SelectedTabColor = System.Drawing.Color.Khaki;
            this.tabControlMain.SelectedTabFontStyle = System.Drawing.FontStyle.Bold;
            this.tabControlMain.Size = new System.Drawing.Size(875, 594);
            this.tabControlMain.TabIndex = 2;
            this.tabControlMain.UseVisualStyles = false;
            // 
            // tabPageInstall
            // 
            this.tabPageInstall.Controls.Add(this.tbcInstallazione);
            this.tabPageInstall.Location = new System.Drawing.Point(4, 25);
            this.tabPageInstall.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageInstall.Name = "tabPageInstall";
            this.tabPageInstall.Size = new System.Drawing.Size(867, 565);
            this.tabPageInstall.TabIndex = 0;
            this.tabPageInstall.Text = "Installazione";
            // 
            // tbcInstallazione
            // 
            this.tbcInstallazione.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbcInstallazione.Appearance = Dotnetrix.Controls.TabAppearanceEX.FlatButtons;
            this.tbcInstallazione.Controls.Add(this.tabPageEX13);
            this.tbcInstallazione.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcInstallazione.Location = new System.Drawing.Point(0, 0);
            this.tbcInstallazione.Margin = new System.Windows.Forms.Padding(2);
            this.tbcInstallazione.Multiline = true;
            this.tbcInstallazione.Name = "tbcInstallazione";
            this.tbcInstallazione.SelectedIndex = 0;
            this.tbcInstallazione.Size = new System.Drawing.Size(867, 565);
            this.tbcInstallazione.TabIndex = 2;
            this.tbcInstallazione.UseVisualStyles = false;
            // 
            // tabPageEX13
            // 
            this.tabPageEX13.Controls.Add(this.groupBox7);
            this.tabPageEX13.Controls.Add(this.grpCreditoSim);
            this.tabPageEX13.Controls.Add(this.btnFromFile);
            this.tabPageEX13.Controls.Add(this.btnToFile);
            this.tabPageEX13.Controls.Add(this.groupBox4);
            this.tabPageEX13.Controls.Add(this.btnRecive);
            this.tabPageEX13.Controls.Add(this.btnSend);
            this.tabPageEX13.Controls.Add(this.groupBox3);
            this.tabPageEX13.Controls.Add(this.btnSave);
            this.tabPageEX13.Controls.Add(this.dgEvtTc);
            this.tabPageEX13.Controls.Add(this.groupBox2);
            this.tabPageEX13.Controls.Add(this.groupBox1);
            this.tabPageEX13.Controls.Add(this.lblDebugEEprom);
            this.tabPageEX13.Location = new System.Drawing.Point(4, 4);
            this.tabPageEX13.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEX13.Name = "tabPageEX13";
            this.tabPageEX13.Size = new System.Drawing.Size(859, 536);
            this.tabPageEX13.TabIndex = 0;
            this.tabPageEX13.Text = "Sistema";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.cmbModoFunz);
            this.groupBox7.Controls.Add(this.chkBloccaRisc);
            this.groupBox7.Location = new System.Drawing.Point(9, 68);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(228, 94);
            this.groupBox7.TabIndex = 31;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Modo funzionamento";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(4, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(220, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "parametri attivi solo con dip 1-2-3 posti su ON";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "Modo funz.";
            // 
            // cmbModoFunz
            // 
            this.cmbModoFunz.FormattingEnabled = true;
            this.cmbModoFunz.Location = new System.Drawing.Point(78, 20);
            this.cmbModoFunz.Name = "cmbModoFunz";
            this.cmbModoFunz.Size = new System.Drawing.Size(121, 21);
            this.cmbModoFunz.TabIndex = 22;
            // 
            // chkBloccaRisc
            // 
            this.chkBloccaRisc.AutoSize = true;
            this.chkBloccaRisc.Location = new System.Drawing.Point(16, 47);
            this.chkBloccaRisc.Name = "chkBloccaRisc";
            this.chkBloccaRisc.Size = new System.Drawing.Size(219, 17);
            this.chkBloccaRisc.TabIndex = 19;
            this.chkBloccaRisc.Text = "Blocca riscaldamento ad impianto spento";
            this.chkBloccaRisc.UseVisualStyleBackColor = true;
            // 
            // grpCreditoSim
            // 
            this.grpCreditoSim.Controls.Add(this.lblWarningSim);
            this.grpCreditoSim.Controls.Add(this.label4);
            this.grpCreditoSim.Controls.Add(this.label3);
            this.grpCreditoSim.Controls.Add(this.numScadenzaSim_anno);
            this.grpCreditoSim.Controls.Add(this.numScadenzaSim_mese);
            this.grpCreditoSim.Controls.Add(this.label2);
            this.grpCreditoSim.Controls.Add(this.cmbTipoCreditoSim);
            this.grpCreditoSim.Controls.Add(this.label14);
            this.grpCreditoSim.Controls.Add(this.txtSmsControlloCredito);
            this.grpCreditoSim.Controls.Add(this.label12);
            this.grpCreditoSim.Controls.Add(this.cmbSogliaCredito);
            this.grpCreditoSim.Controls.Add(this.chkUsaSmsCreditoSim);
            this.grpCreditoSim.Controls.Add(this.label11);
            this.grpCreditoSim.Controls.Add(this.txtNumTelCreditoSim);
            this.grpCreditoSim.Controls.Add(this.label1);
            this.grpCreditoSim.Location = new System.Drawing.Point(9, 168);
            this.grpCreditoSim.Name = "grpCreditoSim";
            this.grpCreditoSim.Size = new System.Drawing.Size(228, 325);
            this.grpCreditoSim.TabIndex = 30;
            this.grpCreditoSim.TabStop = false;
            this.grpCreditoSim.Text = "Credito SIM";
            // 
            // lblWarningSim
            // 
            this.lblWarningSim.ForeColor = System.Drawing.Color.Red;
            this.lblWarningSim.Location = new System.Drawing.Point(6, 177);
            this.lblWarningSim.Name = "lblWarningSim";
            this.lblWarningSim.Size = new System.Drawing.Size(220, 40);
            this.lblWarningSim.TabIndex = 25;
            this.lblWarningSim.Text = "Attenzione: modificare i valori solo in accordo con assistenza tecnica DRAMEVAN";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(83, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "anno";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "mese";
            // 
            // numScadenzaSim_anno
            // 
            this.numScadenzaSim_anno.Location = new System.Drawing.Point(86, 145);
            this.numScadenzaSim_anno.Name = "numScadenzaSim_anno";
            this.numScadenzaSim_anno.Size = new System.Drawing.Size(60, 20);
            this.numScadenzaSim_anno.TabIndex = 12;
            // 
            // numScadenzaSim_mese
            // 
            this.numScadenzaSim_mese.Location = new System.Drawing.Point(20, 145);
            this.numScadenzaSim_mese.Name = "numScadenzaSim_mese";
            this.numScadenzaSim_mese.Size = new System.Drawing.Size(60, 20);
            this.numScadenzaSim_mese.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(129, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "data avviso scadenza sim";
            // 
            // cmbTipoCreditoSim
            // 
            this.cmbTipoCreditoSim.FormattingEnabled = true;
            this.cmbTipoCreditoSim.Location = new System.Drawing.Point(9, 43);
            this.cmbTipoCreditoSim.Name = "cmbTipoCreditoSim";
            this.cmbTipoCreditoSim.Size = new System.Drawing.Size(213, 21);
            this.cmbTipoCreditoSim.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Gestione credito sim:";
            // 
            // txtSmsControlloCredito
            // 
            this.txtSmsControlloCredito.Location = new System.Drawing.Point(9, 296);
            this.txtSmsControlloCredito.Name = "txtSmsControlloCredito";
            this.txtSmsControlloCredito.Size = new System.Drawing.Size(213, 20);
            this.txtSmsControlloCredito.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 280);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(157, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Messaggio sms controllo credito";
            // 
            // cmbSogliaCredito
            // 
            this.cmbSogliaCredito.FormattingEnabled = true;
            this.cmbSogliaCredito.Location = new System.Drawing.Point(83, 74);
            this.cmbSogliaCredito.Name = "cmbSogliaCredito";
            this.cmbSogliaCredito.Size = new System.Drawing.Size(63, 21);
            this.cmbSogliaCredito.TabIndex = 7;
            // 
            // chkUsaSmsCreditoSim
            // 
            this.chkUsaSmsCreditoSim.AutoSize = true;
            this.chkUsaSmsCreditoSim.Location = new System.Drawing.Point(6, 261);
            this.chkUsaSmsCreditoSim.Name = "chkUsaSmsCreditoSim";
            this.chkUsaSmsCreditoSim.Size = new System.Drawing.Size(187, 17);
            this.chkUsaSmsCreditoSim.TabIndex = 5;
            this.chkUsaSmsCreditoSim.Text = "Usa sms per il controllo credito sim";
            this.chkUsaSmsCreditoSim.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 217);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(146, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Numero telefonico credito sim";
            // 
            // txtNumTelCreditoSim
            // 
            this.txtNumTelCreditoSim.Location = new System.Drawing.Point(9, 233);
            this.txtNumTelCreditoSim.Name = "txtNumTelCreditoSim";
            this.txtNumTelCreditoSim.Size = new System.Drawing.Size(213, 20);
            this.txtNumTelCreditoSim.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "soglia credito";
            // 
            // btnFromFile
            // 
            this.btnFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFromFile.Location = new System.Drawing.Point(272, 510);
            this.btnFromFile.Name = "btnFromFile";
            this.btnFromFile.Size = new System.Drawing.Size(100, 23);
            this.btnFromFile.TabIndex = 29;
            this.btnFromFile.Text = "Leggi da file";
            this.btnFromFile.UseVisualStyleBackColor = true;
            this.btnFromFile.Click += new System.EventHandler(this.btnFromFile_Click);
            // 
            // btnToFile
            // 
            this.btnToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToFile.Location = new System.Drawing.Point(380, 510);
            this.btnToFile.Name = "btnToFile";
            this.btnToFile.Size = new System.Drawing.Size(100, 23);
            this.btnToFile.TabIndex = 28;
            this.btnToFile.Text = "Scrivi su file";
            this.btnToFile.UseVisualStyleBackColor = true;
            this.btnToFile.Click += new System.EventHandler(this.btnToFile_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.grpTelAbilit);
            this.groupBox4.Controls.Add(this.grpTelEvt);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.txtNumTel);
            this.groupBox4.Controls.Add(this.lstNumTel);
            this.groupBox4.Location = new System.Drawing.Point(423, 24);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(381, 240);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Telefonico";
            // 
            // grpTelAbilit
            // 
            this.grpTelAbilit.Controls.Add(this.chkEvtTeleg);
            this.grpTelAbilit.Controls.Add(this.chkEvtRtc);
            this.grpTelAbilit.Enabled = false;
            this.grpTelAbilit.Location = new System.Drawing.Point(177, 190);
            this.grpTelAbilit.Name = "grpTelAbilit";
            this.grpTelAbilit.Size = new System.Drawing.Size(198, 44);
            this.grpTelAbilit.TabIndex = 4;
            this.grpTelAbilit.TabStop = false;
            this.grpTelAbilit.Text = "Abilitazioni";
            // 
            // chkEvtTeleg
            // 
            this.chkEvtTeleg.AutoSize = true;
            this.chkEvtTeleg.Location = new System.Drawing.Point(100, 19);
            this.chkEvtTeleg.Name = "chkEvtTeleg";
            this.chkEvtTeleg.Size = new System.Drawing.Size(87, 17);
            this.chkEvtTeleg.TabIndex = 2;
            this.chkEvtTeleg.Text = "Telegestione";
            this.chkEvtTeleg.UseVisualStyleBackColor = true;
            // 
            // chkEvtRtc
            // 
            this.chkEvtRtc.AutoSize = true;
            this.chkEvtRtc.Location = new System.Drawing.Point(3, 19);
            this.chkEvtRtc.Name = "chkEvtRtc";
            this.chkEvtRtc.Size = new System.Drawing.Size(43, 17);
            this.chkEvtRtc.TabIndex = 1;
            this.chkEvtRtc.Text = "Rtc";
            this.chkEvtRtc.UseVisualStyleBackColor = true;
            // 
            // grpTelEvt
            // 
            this.grpTelEvt.Controls.Add(this.chkEvtRete);
            this.grpTelEvt.Controls.Add(this.chkEvtEm);
            this.grpTelEvt.Controls.Add(this.chkEvtLiq);
            this.grpTelEvt.Controls.Add(this.chkEvtGsm);
            this.grpTelEvt.Controls.Add(this.chkEvtTamper);
            this.grpTelEvt.Controls.Add(this.chkEvtAnomalie);
            this.grpTelEvt.Controls.Add(this.chkEvtAcc);
            this.grpTelEvt.Enabled = false;
            this.grpTelEvt.Location = new System.Drawing.Point(177, 67);
            this.grpTelEvt.Name = "grpTelEvt";
            this.grpTelEvt.Size = new System.Drawing.Size(198, 117);
            this.grpTelEvt.TabIndex = 3;
            this.grpTelEvt.TabStop = false;
            this.grpTelEvt.Text = "Eventi";
            // 
            // chkEvtRete
            // 
            this.chkEvtRete.AutoSize = true;
            this.chkEvtRete.Location = new System.Drawing.Point(100, 65);
            this.chkEvtRete.Name = "chkEvtRete";
            this.chkEvtRete.Size = new System.Drawing.Size(49, 17);
            this.chkEvtRete.TabIndex = 6;
            this.chkEvtRete.Text = "Rete";
            this.chkEvtRete.UseVisualStyleBackColor = true;
            // 
            // chkEvtEm
            // 
            this.chkEvtEm.AutoSize = true;
            this.chkEvtEm.Location = new System.Drawing.Point(100, 42);
            this.chkEvtEm.Name = "chkEvtEm";
            this.chkEvtEm.Size = new System.Drawing.Size(73, 17);
            this.chkEvtEm.TabIndex = 5;
            this.chkEvtEm.Text = "Emissione";
            this.chkEvtEm.UseVisualStyleBackColor = true;
            // 
            // chkEvtLiq
            // 
            this.chkEvtLiq.AutoSize = true;
            this.chkEvtLiq.Location = new System.Drawing.Point(100, 19);
            this.chkEvtLiq.Name = "chkEvtLiq";
            this.chkEvtLiq.Size = new System.Drawing.Size(60, 17);
            this.chkEvtLiq.TabIndex = 4;
            this.chkEvtLiq.Text = "Liquido";
            this.chkEvtLiq.UseVisualStyleBackColor = true;
            // 
            // chkEvtGsm
            // 
            this.chkEvtGsm.AutoSize = true;
            this.chkEvtGsm.Location = new System.Drawing.Point(6, 88);
            this.chkEvtGsm.Name = "chkEvtGsm";
            this.chkEvtGsm.Size = new System.Drawing.Size(47, 17);
            this.chkEvtGsm.TabIndex = 3;
            this.chkEvtGsm.Text = "Gsm";
            this.chkEvtGsm.UseVisualStyleBackColor = true;
            // 
            // chkEvtTamper
            // 
            this.chkEvtTamper.AutoSize = true;
            this.chkEvtTamper.Location = new System.Drawing.Point(6, 65);
            this.chkEvtTamper.Name = "chkEvtTamper";
            this.chkEvtTamper.Size = new System.Drawing.Size(62, 17);
            this.chkEvtTamper.TabIndex = 2;
            this.chkEvtTamper.Text = "Tamper";
            this.chkEvtTamper.UseVisualStyleBackColor = true;
            // 
            // chkEvtAnomalie
            // 
            this.chkEvtAnomalie.AutoSize = true;
            this.chkEvtAnomalie.Location = new System.Drawing.Point(6, 42);
            this.chkEvtAnomalie.Name = "chkEvtAnomalie";
            this.chkEvtAnomalie.Size = new System.Drawing.Size(69, 17);
            this.chkEvtAnomalie.TabIndex = 1;
            this.chkEvtAnomalie.Text = "Anomalie";
            this.chkEvtAnomalie.UseVisualStyleBackColor = true;
            // 
            // chkEvtAcc
            // 
            this.chkEvtAcc.AutoSize = true;
            this.chkEvtAcc.Location = new System.Drawing.Point(6, 19);
            this.chkEvtAcc.Name = "chkEvtAcc";
            this.chkEvtAcc.Size = new System.Drawing.Size(82, 17);
            this.chkEvtAcc.TabIndex = 0;
            this.chkEvtAcc.Text = "Accensione";
            this.chkEvtAcc.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(177, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Numero telefonico";
            // 
            // txtNumTel
            // 
            this.txtNumTel.Enabled = false;
            this.txtNumTel.Location = new System.Drawing.Point(177, 35);
            this.txtNumTel.Name = "txtNumTel";
            this.txtNumTel.Size = new System.Drawing.Size(198, 20);
            this.txtNumTel.TabIndex = 1;
            // 
            // lstNumTel
            // 
            this.lstNumTel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstNumTel.FormattingEnabled = true;
            this.lstNumTel.Location = new System.Drawing.Point(3, 16);
            this.lstNumTel.Name = "lstNumTel";
            this.lstNumTel.Size = new System.Drawing.Size(154, 212);
            this.lstNumTel.TabIndex = 0;
            // 
            // btnRecive
            // 
            this.btnRecive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRecive.Location = new System.Drawing.Point(488, 510);
            this.btnRecive.Name = "btnRecive";
            this.btnRecive.Size = new System.Drawing.Size(100, 23);
            this.btnRecive.TabIndex = 26;
            this.btnRecive.Text = "Leggi da Foggy";
            this.btnRecive.UseVisualStyleBackColor = true;
            this.btnRecive.Click += new System.EventHandler(this.btnRecive_Click);
            // 
            // btnSend
            // 
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSend.Location = new System.Drawing.Point(596, 510);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 23);
            this.btnSend.TabIndex = 25;
            this.btnSend.Text = "Invia a Foggy";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkGestLiquidoAuto);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.numScadenzaLiq_anno);
            this.groupBox3.Controls.Add(this.numScadenzaLiq_mese);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(243, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(164, 122);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Gestione Liquido";
            // 
            // chkGestLiquidoAuto
            // 
            this.chkGestLiquidoAuto.AutoSize = true;
            this.chkGestLiquidoAuto.Location = new System.Drawing.Point(9, 21);
            this.chkGestLiquidoAuto.Name = "chkGestLiquidoAuto";
            this.chkGestLiquidoAuto.Size = new System.Drawing.Size(79, 17);
            this.chkGestLiquidoAuto.TabIndex = 25;
            this.chkGestLiquidoAuto.Text = "Automatico";
            this.chkGestLiquidoAuto.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(92, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "anno";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "mese";
            // 
            // numScadenzaLiq_anno
            // 
            this.numScadenzaLiq_anno.Location = new System.Drawing.Point(95, 92);
            this.numScadenzaLiq_anno.Name = "numScadenzaLiq_anno";
            this.numScadenzaLiq_anno.Size = new System.Drawing.Size(60, 20);
            this.numScadenzaLiq_anno.TabIndex = 4;
            // 
            // numScadenzaLiq_mese
            // 
            this.numScadenzaLiq_mese.Location = new System.Drawing.Point(29, 92);
            this.numScadenzaLiq_mese.Name = "numScadenzaLiq_mese";
            this.numScadenzaLiq_mese.Size = new System.Drawing.Size(60, 20);
            this.numScadenzaLiq_mese.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "data avviso scadenza liquido";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(704, 510);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Salva su DB";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgEvtTc
            // 
            this.dgEvtTc.AllowUserToAddRows = false;
            this.dgEvtTc.AllowUserToDeleteRows = false;
            this.dgEvtTc.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgEvtTc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEvtTc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_lbl_tcm,
            this.dgc_chk0,
            this.dgc_chk1,
            this.dgc_chk2,
            this.dgc_chk3});
            this.dgEvtTc.Location = new System.Drawing.Point(243, 269);
            this.dgEvtTc.Margin = new System.Windows.Forms.Padding(2);
            this.dgEvtTc.Name = "dgEvtTc";
            this.dgEvtTc.RowHeadersWidth = 5;
            this.dgEvtTc.RowTemplate.Height = 24;
            this.dgEvtTc.Size = new System.Drawing.Size(561, 224);
            this.dgEvtTc.TabIndex = 22;
            // 
            // dgc_lbl_tcm
            // 
            this.dgc_lbl_tcm.FillWeight = 40F;
            this.dgc_lbl_tcm.HeaderText = "Tasto";
            this.dgc_lbl_tcm.Name = "dgc_lbl_tcm";
            // 
            // dgc_chk0
            // 
            this.dgc_chk0.FillWeight = 15F;
            this.dgc_chk0.HeaderText = "Nebbia ON";
            this.dgc_chk0.Name = "dgc_chk0";
            // 
            // dgc_chk1
            // 
            this.dgc_chk1.FillWeight = 15F;
            this.dgc_chk1.HeaderText = "Nebbia OFF";
            this.dgc_chk1.Name = "dgc_chk1";
            // 
            // dgc_chk2
            // 
            this.dgc_chk2.FillWeight = 15F;
            this.dgc_chk2.HeaderText = "ARM";
            this.dgc_chk2.Name = "dgc_chk2";
            // 
            // dgc_chk3
            // 
            this.dgc_chk3.FillWeight = 15F;
            this.dgc_chk3.HeaderText = "DISARM";
            this.dgc_chk3.Name = "dgc_chk3";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.numLimitatoreSms);
            this.groupBox2.Location = new System.Drawing.Point(243, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(164, 112);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Opzioni SIM";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Limitatore SMS";
            // 
            // numLimitatoreSms
            // 
            this.numLimitatoreSms.Location = new System.Drawing.Point(95, 44);
            this.numLimitatoreSms.Name = "numLimitatoreSms";
            this.numLimitatoreSms.Size = new System.Drawing.Size(60, 20);
            this.numLimitatoreSms.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cmbLingua);
            this.groupBox1.Location = new System.Drawing.Point(9, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 48);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opzioni";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Lingua";
            // 
            // cmbLingua
            // 
            this.cmbLingua.FormattingEnabled = true;
            this.cmbLingua.Location = new System.Drawing.Point(68, 19);
            this.cmbLingua.Name = "cmbLingua";
            this.cmbLingua.Size = new System.Drawing.Size(121, 21);
            this.cmbLingua.TabIndex = 20;
            // 
            // lblDebugEEprom
            // 
            this.lblDebugEEprom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDebugEEprom.AutoSize = true;
            this.lblDebugEEprom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDebugEEprom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblDebugEEprom.Location = new System.Drawing.Point(3, 520);
            this.lblDebugEEprom.Name = "lblDebugEEprom";
            this.lblDebugEEprom.Size = new System.Drawing.Size(160, 13);
            this.lblDebugEEprom.TabIndex = 14;
            this.lblDebugEEprom.Text = "Mostra struttura EEProm (debug)";
            this.lblDebugEEprom.Visible = false;
            this.lblDebugEEprom.Click += new System.EventHandler(this.lblDebugEEprom_Click);
            // 
            // mnuChek
            // 
            this.mnuChek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selezionaTuttoToolStripMenuItem,
            this.selezionaNessunoToolStripMenuItem,
            this.invertiSelezioneToolStripMenuItem,
            this.selezionePersonalizzataToolStripMenuItem});
            this.mnuChek.Name = "mnuChek";
            this.mnuChek.Size = new System.Drawing.Size(201, 92);
            // 
            // selezionaTuttoToolStripMenuItem
            // 
            this.selezionaTuttoToolStripMenuItem.Name = "selezionaTuttoToolStripMenuItem";
            this.selezionaTuttoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionaTuttoToolStripMenuItem.Text = "Seleziona Tutto";
            // 
            // selezionaNessunoToolStripMenuItem
            // 
            this.selezionaNessunoToolStripMenuItem.Name = "selezionaNessunoToolStripMenuItem";
            this.selezionaNessunoToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionaNessunoToolStripMenuItem.Text = "Seleziona Nessuno";
            // 
            // invertiSelezioneToolStripMenuItem
            // 
            this.invertiSelezioneToolStripMenuItem.Name = "invertiSelezioneToolStripMenuItem";
            this.invertiSelezioneToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.invertiSelezioneToolStripMenuItem.Text = "Inverti selezione";
            // 
            // selezionePersonalizzataToolStripMenuItem
            // 
            this.selezionePersonalizzataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxDa,
            this.toolStripTextBoxA,
            this.selezionaToolStripMenuItem,
            this.deselezionaToolStripMenuItem});
            this.selezionePersonalizzataToolStripMenuItem.Name = "selezionePersonalizzataToolStripMenuItem";
            this.selezionePersonalizzataToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.selezionePersonalizzataToolStripMenuItem.Text = "Selezione personalizzata";
            // 
            // toolStripTextBoxDa
            // 
            this.toolStripTextBoxDa.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripTextBoxDa.Name = "toolStripTextBoxDa";
            this.toolStripTextBoxDa.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxDa.Text = "1";
            // 
            // toolStripTextBoxA
            // 
            this.toolStripTextBoxA.BackColor = System.Drawing.Color.LightSteelBlue;
            this.toolStripTextBoxA.Name = "toolStripTextBoxA";
            this.toolStripTextBoxA.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxA.Text = "32";
            // 
            // selezionaToolStripMenuItem
            // 
            this.selezionaToolStripMenuItem.Name = "selezionaToolStripMenuItem";
            this.selezionaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.selezionaToolStripMenuItem.Text = "Seleziona";
            // 
            // deselezionaToolStripMenuItem
            // 
            this.deselezionaToolStripMenuItem.Name = "deselezionaToolStripMenuItem";
            this.deselezionaToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.deselezionaToolStripMenuItem.Text = "Deseleziona";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // CtrlProgrammaEE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "CtrlProgrammaEE";
            this.Size = new System.Drawing.Size(875, 594);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageInstall.ResumeLayout(false);
            this.tbcInstallazione.ResumeLayout(false);
            this.tabPageEX13.ResumeLayout(false);
            this.tabPageEX13.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpCreditoSim.ResumeLayout(false);
            this.grpCreditoSim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaSim_anno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaSim_mese)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpTelAbilit.ResumeLayout(false);
            this.grpTelAbilit.PerformLayout();
            this.grpTelEvt.ResumeLayout(false);
            this.grpTelEvt.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaLiq_anno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScadenzaLiq_mese)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvtTc)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitatoreSms)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.mnuChek.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
