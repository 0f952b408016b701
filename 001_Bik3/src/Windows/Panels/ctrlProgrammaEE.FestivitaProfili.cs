/*
 * Event handlers for a partial UserControl that edit records held in `eeprom`: copying one day's
 * timed schedule to every day, editing holiday date ranges, and loading user codes, user profiles,
 * scenarios and TCM profile functions into editor controls. Most list selections work the same
 * way: read the record at the selected index, then hand each control and its bitmap field to a
 * Fill helper. State that spans calls is kept through `gestEventi` parameters, which are keyed by
 * control and a string name. These parameters carry the record being edited and a once-only flag
 * that stops custom handlers from being subscribed again on every selection.
 */
using System;
using System.Windows.Forms;

using static CoreLib.Class.Utils;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        /// <summary>
        /// Copies the 16 operations of the selected day (hour, minute, type and `param3`) into all
        /// seven days of `eeprom.progr_orario.giorno`. Nothing happens when no day is selected.
        /// </summary>
        private void btnCopyLunDo_Click(object sender, EventArgs e)
        {

            if (lstProgOrarioGiorni.SelectedItem != null)
            {
                // The list item's `chiave` must hold a `Giorno`, otherwise this cast throws. The
                // copy source is that object itself, not an index.
                Bik3.EEprom.CustomBitmaps.Progr_orario.Giorno giorno = (Bik3.EEprom.CustomBitmaps.Progr_orario.Giorno)((CmbItem)lstProgOrarioGiorni.SelectedItem).chiave;

                // The loop covers all seven days, including the source day. If the source is one
                // of them, it is copied onto itself, which leaves it unchanged.
                for (int i = 0; i < 7; i++)
                {
                    for (int n = 0; n < 16; n++)
                    {
                        eeprom.progr_orario.giorno[i].operazione[n].ora.CopyFrom(giorno.operazione[n].ora);
                        eeprom.progr_orario.giorno[i].operazione[n].minuto.CopyFrom(giorno.operazione[n].minuto);
                        eeprom.progr_orario.giorno[i].operazione[n].tipo.CopyFrom(giorno.operazione[n].tipo);
                        eeprom.progr_orario.giorno[i].operazione[n].param3.CopyFrom(giorno.operazione[n].param3);
                    }
                }

            }
        }

        /// <summary>
        /// `ItemCheck` is raised before the check state changes, so `e.NewValue` gives the state
        /// being applied, while `GetItemChecked` would still return the old one. The record that is
        /// cleared is the one at `SelectedIndex`, while the row colour is applied at `e.Index`.
        /// </summary>
        private void chkLstFestivita_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            grpFestivita.Enabled = e.NewValue == CheckState.Checked;

            if (e.NewValue == CheckState.Unchecked)
            {
                if (chkLstFestivita.SelectedIndex >= 0)
                {
                    // Writes 0 as the lower-bound day. A later selection of this entry then cannot
                    // build a valid start date and falls back to today (see
                    // `chkLstFestivita_SelectedIndexChanged`).
                    eeprom.festivita[chkLstFestivita.SelectedIndex].giorno_inf.FromInt(0);
                    // In monitor mode, the changed field is also passed to `AddToSync` with the
                    // list, and the row is painted with `brush_modify`.
                    if (monitor_mode)
                    {
                        AddToSync(eeprom.festivita[chkLstFestivita.SelectedIndex].giorno_inf, chkLstFestivita);
                        chkLstFestivita.SetColoreRiga(e.Index, brush_modify);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the selected holiday's start and end in the two pickers. An unchecked entry
        /// disables the group and skips loading. Day and month come from the record, and the year
        /// is always the current one.
        /// </summary>
        private void chkLstFestivita_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = chkLstFestivita.SelectedIndex;
            if (sel >= 0)
            {
                grpFestivita.Enabled = true;
                if (!chkLstFestivita.GetItemChecked(sel))
                {
                    grpFestivita.Enabled = false;
                    return;
                }
                Bik3.EEprom.CustomBitmaps.Festivita fest = eeprom.festivita[sel];

                int inf_day = fest.giorno_inf.IntValue;
                int sup_day = fest.giorno_sup.IntValue;
                int inf_mon = fest.mese_inf.IntValue;
                int sup_mon = fest.mese_sup.IntValue;

                // Both dates start as today. If a stored day or month is out of range (day 0,
                // month 13, or 29 February in a non-leap year), the `DateTime` constructor throws
                // and the empty catch keeps the date that has not yet been replaced. For example,
                // with `giorno_inf` = 0, `di` stays today; if only the end is invalid, `di` is
                // correct and `dl` stays today.
                int anno = DateTime.Now.Year;
                DateTime di = DateTime.Today;
                DateTime dl = DateTime.Today;
                try
                {
                    di = new DateTime(anno, inf_mon, inf_day);
                    dl = new DateTime(anno, sup_mon, sup_day);
                }
                catch { };

                // The record is stored under "FEST" on the start picker before the values are set,
                // because both `ValueChanged` handlers read it from there. On later selections,
                // setting `Value` raises those handlers when the date differs, so the shown day
                // and month are written back. When today was used as a fallback, today's day and
                // month are written into the record.
                gestEventi.AddParametro(dt_inizio_fest, "FEST", fest);
                dt_inizio_fest.Value = di;
                dt_fine_fest.Value = dl;
                // The "CUSTOM_EVENT" flag makes the two handlers subscribe only once. Without it,
                // each selection would add another subscription. On the very first selection, the
                // values at 79–80 are assigned before any handler is attached.
                if (!(bool)gestEventi.GetParametro(dt_inizio_fest, "CUSTOM_EVENT", false))
                {
                    gestEventi.AddParametro(dt_inizio_fest, "CUSTOM_EVENT", true);
                    dt_inizio_fest.ValueChanged += new EventHandler(dt_inizio_fest_ValueChanged);
                    dt_fine_fest.ValueChanged += new EventHandler(dt_fine_fest_ValueChanged);
                }

            }
        }

        /// <summary>
        /// Writes the end picker's day and month into the upper bound of the record stored under
        /// "FEST" on the start picker, not on this picker. The year is discarded.
        /// </summary>
        private void dt_fine_fest_ValueChanged(object sender, EventArgs e)
        {
            Bik3.EEprom.CustomBitmaps.Festivita fest = (Bik3.EEprom.CustomBitmaps.Festivita)gestEventi.GetParametro(dt_inizio_fest, "FEST", null);
            DateTimePicker dt = (DateTimePicker)sender;

            DateTime data = dt.Value;

            // "FEST" is null until a holiday has been selected at least once.
            if (fest == null)
                return;
            // se altera la prima data sifissa al 1.1.xx e quella 
            // che scateniva l'evento diventa minore, viene richiamato due volte
            // una volta per il cambio del giorno,una volta per il cambio del mese
            // quindi viene richiamata ogni volta indeconsutemente dalla data scatenante
            // bisogna sapere la data stabile ove è legata persistente (in soluzione
            // anche attingendo a chkListBox con indice selezionato):
            // qui avendo all'interno del controllo del datetime una property che punta
            // alla struttura bit da aggiornare ecco che la recuperiamo e a lui
            // la diamo luogo per modificare

            int giorno = dt.Value.Day;
            int mese = dt.Value.Month;

            // Day is written before month, each as a separate field.
            fest.giorno_sup.FromInt(giorno);
            fest.mese_sup.FromInt(mese);
        }

        /// <summary>
        /// Mirrors the end-date handler: the start picker's day and month go into the lower bound
        /// of the record stored under "FEST".
        /// </summary>
        private void dt_inizio_fest_ValueChanged(object sender, EventArgs e)
        {
            Bik3.EEprom.CustomBitmaps.Festivita fest = (Bik3.EEprom.CustomBitmaps.Festivita)gestEventi.GetParametro(dt_inizio_fest, "FEST", null);
            DateTimePicker dt = (DateTimePicker)sender;

            DateTime data = dt.Value;

            if (fest == null)
                return;
            int giorno = dt.Value.Day;
            int mese = dt.Value.Month;

            fest.giorno_inf.FromInt(giorno);
            fest.mese_inf.FromInt(mese);
        }

        /// <summary>
        /// Loads the selected user's settings from two parallel arrays at the same index:
        /// `eeprom.utente` (sectors, profile, attributes, time bands, scenarios) and
        /// `eeprom.codice_utente.utente` (code digits).
        /// </summary>
        private void lstNumCodiceCliente_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = lstNumCodiceCliente.SelectedIndex;
            if (sel >= 0)
            {
                Bik3.EEprom.CustomBitmaps.Utente utente = eeprom.utente[sel];
                Bik3.EEprom.CustomBitmaps.Strutt_codice utente_cod = eeprom.codice_utente.utente[sel];

                //ricreiamo l'elenco dei settori
                CoreLib.EEProm.BITMAP64[] bit_settori = new CoreLib.EEProm.BITMAP64[Bik3.EEprom.Bik3EEprom.MAX_SETTORI];

                for (int i = 0; i < bit_settori.Length; i++)
                {
                    bit_settori[i] = new CoreLib.EEProm.BITMAP64("", eeprom.GetNomeSettore(i));
                    bit_settori[i].SetAt(i, true);
                }
                // One single-bit mask per sector, where entry i has bit i set. For example, row 2
                // ("Settore 3", numbered from 1) uses 0x04. The masks are shared by the three
                // check-box columns.
                CoreLib.EEProm.BITMAP8[] bit_label_sett = new CoreLib.EEProm.BITMAP8[Bik3.EEprom.Bik3EEprom.MAX_SETTORI];
                CoreLib.EEProm.BITMAP8[] bit_bit_sett = new CoreLib.EEProm.BITMAP8[Bik3.EEprom.Bik3EEprom.MAX_SETTORI];
                for (int i = 0; i < bit_label_sett.Length; i++)
                {
                    bit_label_sett[i] = new CoreLib.EEProm.BITMAP8("", _TL("Settore") + " " + (i + 1).ToString());
                    bit_bit_sett[i] = new CoreLib.EEProm.BITMAP8("", "");
                    bit_bit_sett[i].SetAt(i, true);
                }

                // Grid column 0 holds the labels. Columns 1–3 show the `settori`, `accen_ON` and
                // `accen_OFF` fields of the user, each row using its own mask.
                FillDataGridLabel(dgCodiciUtenteSett, 0, bit_label_sett);

                FillDataGridChekBox(dgCodiciUtenteSett, 1, utente.settori, bit_bit_sett);
                FillDataGridChekBox(dgCodiciUtenteSett, 2, utente.accen_ON, bit_bit_sett);
                FillDataGridChekBox(dgCodiciUtenteSett, 3, utente.accen_OFF, bit_bit_sett);

                // The profile number is limited to the range 1 to 8.
                int quanti = 8; // in fenice il massimo è a 14 ma i byte di fine sono indice 7...
                FillNumericUD(numProfiloCodiceUtente, utente.profilo, 1, quanti, true);
                // In Belgio mode, bit 0 of `attributi` is shown on its own check box. The
                // attribute list below is filled from the same byte.
                if (isBelgioMode())
                {
                    FillCheckBox(chkCodiciBelgioMasterUser, utente.attributi, 0);
                }

                // The same `attributi` byte is labelled with a different flag set when
                // `isFenice()` is true.
                if (!isFenice())
                    FillCheckListBox(chkLstAttributiCodiceCliente, utente.attributi, utente.FLAG_ATTRIBUTI);
                else
                    FillCheckListBox(chkLstAttributiCodiceCliente, utente.attributi, utente.FLAG_ATTRIBUTI_FENICE);

                FillCodeStringTextBox(txtStringaCodiceUtente, utente_cod.cifre);

                // Only indexes below 110 get an editable name from `stringheEep.utente`. The rest
                // show `GetNomeUtente` read-only. `UnSet_TextChanged` is called on the box before
                // its `Text` is assigned directly.
                if (sel < 110)
                {
                    FillStringTextBox(txtStringaUtente, eeprom.stringheEep.utente[sel]);
                    txtStringaUtente.Enabled = true;
                }
                else
                {
                    gestEventi.UnSet_TextChanged(txtStringaUtente);
                    txtStringaUtente.Text = eeprom.GetNomeUtente(sel);
                    txtStringaUtente.Enabled = false;
                }

                // `fasce_orarie` is split into two 4-bit fields with 16 choices each. Low-nibble
                // entries have values 0–15 under mask 15 (0x0F), and high-nibble entries have
                // values i<<4 under mask 240 (0xF0). For example, the byte 0x52 gives 0x02 for the
                // first band and 0x50 for the second.
                CoreLib.EEProm.BITMAP8[] l_4_bit = new CoreLib.EEProm.BITMAP8[16];
                CoreLib.EEProm.BITMAP8[] h_4_bit = new CoreLib.EEProm.BITMAP8[16];
                
                for (int i = 0; i < l_4_bit.Length; i++)
                {
                    l_4_bit[i] = new CoreLib.EEProm.BITMAP8("", i.ToString());
                    h_4_bit[i] = new CoreLib.EEProm.BITMAP8("", i.ToString());
                    l_4_bit[i].FromInt(i);
                    h_4_bit[i].FromInt(i<<4);
                }
                FillComboBox(cmbCodiceFascia1, utente.fasce_orarie, l_4_bit,true,15);
                FillComboBox(cmbCodiceFascia2, utente.fasce_orarie, h_4_bit, true, 240);

                // The display type is in bits 5–6 of `attributi`: 0x00, 0x20 or 0x40 under mask
                // 0x60. The value 0x60 has no entry.
                CoreLib.EEProm.BITMAP8[] tipo_visualizz = new CoreLib.EEProm.BITMAP8[3];
                tipo_visualizz[0] = new CoreLib.EEProm.BITMAP8("", _TL("Flat"));
                tipo_visualizz[1] = new CoreLib.EEProm.BITMAP8("", _TL("Compact"));
                tipo_visualizz[2] = new CoreLib.EEProm.BITMAP8("", _TL("Continua"));
                tipo_visualizz[0].IntValue = 0x00;
                tipo_visualizz[1].IntValue = 0x20;
                tipo_visualizz[2].IntValue = 0x40;

                FillComboBox(cmbCodeTipoVis, utente.attributi, tipo_visualizz, true, 0x60);

                // Scenarios A and B both range from 0 to `MAX_SCENARI`.
                FillNumericUD(numUtenteScenarioA, utente.scen_A, 0, Bik3.EEprom.Bik3EEprom.MAX_SCENARI);
                FillNumericUD(numUtenteScenarioB, utente.scen_B, 0, Bik3.EEprom.Bik3EEprom.MAX_SCENARI);
            }
        }

        /// <summary>
        /// Loads the selected user profile: its name string and four option bytes. Bytes 2 and 3
        /// use the Fenice flag sets when `isFenice()` is true.
        /// </summary>
        private void lstProfiloUtente_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = lstProfiloUtente.SelectedIndex;
            if (sel >= 0)
            {
                Bik3.EEprom.CustomBitmaps.Prof_utente prof = eeprom.prof_utente[sel];

                FillStringTextBox(txtNomeProfiloUtente, eeprom.stringhe.prof_ut[sel]);

                FillCheckListBox(chkLstProfiliUtenteOpzioni1, prof.opzioni[0], prof.FLAG_OPZIONI_0);
                FillCheckListBox(chkLstProfiliUtenteOpzioni2, prof.opzioni[1], prof.FLAG_OPZIONI_1);

                if (!isFenice())
                {
                    FillCheckListBox(chkLstProfiliUtenteOpzioni3, prof.opzioni[2], prof.FLAG_OPZIONI_2);
                    FillCheckListBox(chkLstProfiliUtenteOpzioni4, prof.opzioni[3], prof.FLAG_OPZIONI_3);
                }
                else
                {
                    FillCheckListBox(chkLstProfiliUtenteOpzioni3, prof.opzioni[2], prof.FLAG_OPZIONI_2_FENICE);
                    FillCheckListBox(chkLstProfiliUtenteOpzioni4, prof.opzioni[3], prof.FLAG_OPZIONI_3_FENICE);
                }

                // The reset-memory combo and its label are visible only for V2 EEPROM, and only
                // then is the combo filled.
                cmbProfUtenteResetMem.Visible = isEEpromV2();
                lblProfUtenteResetmem.Visible = isEEpromV2();

                if (isEEpromV2())
                {
                    // Three choices for bits 4–5 of `opzioni[3]` under mask 0x30: 0 (empty label),
                    // 0x10 "Allarmi", 0x20 "Allarmi + Tamper". The value 0x30 has no entry.
                    CoreLib.EEProm.BITMAP8[] codici = new CoreLib.EEProm.BITMAP8[3];
                    codici[0] = (CoreLib.EEProm.BITMAP8)new CoreLib.EEProm.BITMAP8("", "").FromInt(0);
                    codici[1] = (CoreLib.EEProm.BITMAP8)new CoreLib.EEProm.BITMAP8("", _TL("Allarmi")).FromInt(0x10);
                    codici[2] = (CoreLib.EEProm.BITMAP8)new CoreLib.EEProm.BITMAP8("", _TL("Allarmi + Tamper")).FromInt(0x20);

                    FillComboBox(cmbProfUtenteResetMem, prof.opzioni[3], codici, true, 0x30);
                    
                }
            }
        }

        /// <summary>
        /// Loads the selected scenario, whose entry in `eeprom.scenari` is an array of at least
        /// eight operations, one per combo.
        /// </summary>
        private void lstScenari_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = lstScenari.SelectedIndex;
            if (sel >= 0)
            {
                Bik3.EEprom.CustomBitmaps.Scenari[] scen = eeprom.scenari[sel];

                FillStringTextBox(txtStrScenario, eeprom.stringhe.scenario[sel]);


                // Each combo carries its operation's `sel` and `num` fields as "OP_SEL" and
                // "OP_NUM". These are replaced on every selection, before the combos are filled,
                // so they always point to the current scenario's operations.
                gestEventi.AddParametro(cmbScenarioOp1, "OP_SEL", scen[0].sel);
                gestEventi.AddParametro(cmbScenarioOp2, "OP_SEL", scen[1].sel);
                gestEventi.AddParametro(cmbScenarioOp3, "OP_SEL", scen[2].sel);
                gestEventi.AddParametro(cmbScenarioOp4, "OP_SEL", scen[3].sel);
                gestEventi.AddParametro(cmbScenarioOp5, "OP_SEL", scen[4].sel);
                gestEventi.AddParametro(cmbScenarioOp6, "OP_SEL", scen[5].sel);
                gestEventi.AddParametro(cmbScenarioOp7, "OP_SEL", scen[6].sel);
                gestEventi.AddParametro(cmbScenarioOp8, "OP_SEL", scen[7].sel);

                gestEventi.AddParametro(cmbScenarioOp1, "OP_NUM", scen[0].num);
                gestEventi.AddParametro(cmbScenarioOp2, "OP_NUM", scen[1].num);
                gestEventi.AddParametro(cmbScenarioOp3, "OP_NUM", scen[2].num);
                gestEventi.AddParametro(cmbScenarioOp4, "OP_NUM", scen[3].num);
                gestEventi.AddParametro(cmbScenarioOp5, "OP_NUM", scen[4].num);
                gestEventi.AddParametro(cmbScenarioOp6, "OP_NUM", scen[5].num);
                gestEventi.AddParametro(cmbScenarioOp7, "OP_NUM", scen[6].num);
                gestEventi.AddParametro(cmbScenarioOp8, "OP_NUM", scen[7].num);

                // Each combo's `Tag` holds its matching numeric box, `cmbScenarioOp1` with
                // `numScenarioOp1` and so on.
                cmbScenarioOp1.Tag = numScenarioOp1;
                cmbScenarioOp2.Tag = numScenarioOp2;
                cmbScenarioOp3.Tag = numScenarioOp3;
                cmbScenarioOp4.Tag = numScenarioOp4;
                cmbScenarioOp5.Tag = numScenarioOp5;
                cmbScenarioOp6.Tag = numScenarioOp6;
                cmbScenarioOp7.Tag = numScenarioOp7;
                cmbScenarioOp8.Tag = numScenarioOp8;

                // "EVT_ADD" on the first combo is null until the shared handler has been attached.
                // The flag stops all eight combos from gaining more subscriptions on later
                // selections.
                if (gestEventi.GetParametro(cmbScenarioOp1, "EVT_ADD", null) == null)
                {
                    gestEventi.AddParametro(cmbScenarioOp1, "EVT_ADD", true);
                    cmbScenarioOp1.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp2.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp3.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp4.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp5.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp6.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp7.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                    cmbScenarioOp8.SelectedIndexChanged += new EventHandler(cmbScenarioOp_SelectedIndexChanged);
                }


                // The option list is taken from operation 0 and used for all eight combos. The
                // Fenice list is used when `isFenice()` is true.
                CoreLib.EEProm.BITMAP8[] flag_op = scen[0].FLAG_OP;
                if (isFenice())
                    flag_op = scen[0].FLAG_OP_FENICE;
                FillComboBox(cmbScenarioOp1, scen[0].sel, flag_op);
                FillComboBox(cmbScenarioOp2, scen[1].sel, flag_op);
                FillComboBox(cmbScenarioOp3, scen[2].sel, flag_op);
                FillComboBox(cmbScenarioOp4, scen[3].sel, flag_op);
                FillComboBox(cmbScenarioOp5, scen[4].sel, flag_op);
                FillComboBox(cmbScenarioOp6, scen[5].sel, flag_op);
                FillComboBox(cmbScenarioOp7, scen[6].sel, flag_op);
                FillComboBox(cmbScenarioOp8, scen[7].sel, flag_op);
            }
        }

        // SECONDA PARTE

        private void cmbCodiciStatoStettori_SelectedIndexChanged(object sender, EventArgs e)
        {
            // devo andare ad impostare i valori x il profilo utente
            ComboBox cmb = (ComboBox)sender;
            // Maps the combo's selected index to bits 1 and 4 of `opzioni[3]` in the profile
            // stored as "parU". The mapping is: -1 sets both bits, 0 clears both, 1 sets bit 1
            // only, and 2 sets bit 4 only. Any higher index leaves both bits unchanged. Nothing is
            // written when no profile is stored.
            Bik3.EEprom.CustomBitmaps.Prof_utente prof =
                (Bik3.EEprom.CustomBitmaps.Prof_utente)gestEventi.GetParametro(cmb, "parU", null);
            if (prof != null)
            {
                if (cmb.SelectedIndex == -1)
                {
                    prof.opzioni[3].SetAt(1, true);
                    prof.opzioni[3].SetAt(4, true);
                }

                if (cmb.SelectedIndex == 0)
                {
                    prof.opzioni[3].SetAt(1, false);
                    prof.opzioni[3].SetAt(4, false);
                }
                if (cmb.SelectedIndex == 1)
                {
                    prof.opzioni[3].SetAt(1, true);
                    prof.opzioni[3].SetAt(4, false);
                }
                if (cmb.SelectedIndex == 2)
                {
                    prof.opzioni[3].SetAt(1, false);
                    prof.opzioni[3].SetAt(4, true);
                }

            }
        }

        /// <summary>
        /// Shows the TCM function slots of the profile at the selected index, reading the same
        /// `eeprom.prof_utente` array as the user-profile list. The index is also stored as
        /// "NUMERO_PROFILO" on the list.
        /// </summary>
        private void lstProfiloTcm_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = lstProfiloTcm.SelectedIndex;
            if (sel >= 0)
            {
                Bik3.EEprom.CustomBitmaps.Prof_utente prof = eeprom.prof_utente[sel];
                gestEventi.AddParametro(lstProfiloTcm, "NUMERO_PROFILO", sel);

                // `cmbTcmF_SelectedIndexChanged` is attached once to all eight combos, guarded by
                // "EVENTO_CUSTOM_1" on `cmbTcmF1`. Here the handler is attached before the combos
                // are filled, so any selection change the fill makes can already reach it.
                if (!(bool)gestEventi.GetParametro(cmbTcmF1, "EVENTO_CUSTOM_1", false))
                {
                    cmbTcmF1.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF2.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF3.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF4.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF51.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF52.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF53.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    cmbTcmF54.SelectedIndexChanged += new EventHandler(cmbTcmF_SelectedIndexChanged);
                    gestEventi.AddParametro(cmbTcmF1, "EVENTO_CUSTOM_1", true);
                }

                // Byte 0 of each slot holds the function code in its low 6 bits (mask 0x3f),
                // chosen from `FLAG_FUNZIONI`.
                FillComboBox(cmbTcmF1, prof.f_tcm[0][0], prof.FLAG_FUNZIONI,true,0x3f);
                FillComboBox(cmbTcmF2, prof.f_tcm[1][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF3, prof.f_tcm[2][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF4, prof.f_tcm[3][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF51, prof.f_tcm[4][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF52, prof.f_tcm[5][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF53, prof.f_tcm[6][0], prof.FLAG_FUNZIONI, true, 0x3f);
                FillComboBox(cmbTcmF54, prof.f_tcm[7][0], prof.FLAG_FUNZIONI, true, 0x3f);

                // Bit 7 of the same byte is shown on each slot's check box. Bit 6 is not shown by
                // any of these controls.
                FillCheckBox(chkTcmE1, prof.f_tcm[0][0], 7);
                FillCheckBox(chkTcmE2, prof.f_tcm[1][0], 7);
                FillCheckBox(chkTcmE3, prof.f_tcm[2][0], 7);
                FillCheckBox(chkTcmE4, prof.f_tcm[3][0], 7);
                FillCheckBox(chkTcmE51, prof.f_tcm[4][0], 7);
                FillCheckBox(chkTcmE52, prof.f_tcm[5][0], 7);
                FillCheckBox(chkTcmE53, prof.f_tcm[6][0], 7);
                FillCheckBox(chkTcmE54, prof.f_tcm[7][0], 7);

            }

        }
    }
}
