/*
 * Event handlers that edit an in-memory EEPROM image held in `eeprom` for the selected TCM
 * profile, user codes, PID and phone-number records. The TCM function combos choose which numeric
 * field is enabled, its label and its range, clearing any stored value that falls outside that
 * range. The erase, delete and reset buttons ask for confirmation before clearing data. Selecting
 * a phone number fills many controls from that record. While it sets the protocol and interface
 * combos from code, their handlers are detached through `gestEventi` and then reattached, so later
 * selection changes run with the handlers in place.
 */
using System;
using System.Windows.Forms;

using Bik3.Windows;
using Bik3.EEprom;
using static Bik3.EEprom.CustomBitmaps;
using Bik3.Class;
using static CoreLib.Class.Utils;
using CoreLib;
using CoreLib.EEProm;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        /// <summary>
        /// Finds which of the eight TCM combos raised the event and uses that position (0 to 7) to
        /// pick its label, its NumericUpDown and the `f_tcm` slot in the current profile. The
        /// profile index comes from the NUMERO_PROFILO parameter stored on `lstProfiloTcm`, and a
        /// missing parameter yields -1, which skips all work.
        /// </summary>
        private void cmbTcmF_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            int idx_prog = (int)gestEventi.GetParametro(lstProfiloTcm, "NUMERO_PROFILO", -1);
            // The default of 0 is the slot for `cmbTcmF1`, which the chain below does not test
            // for.
            int idx_comb = 0;

            if (combo == cmbTcmF2)
            {
                idx_comb = 1;
            }
            else if (combo == cmbTcmF3)
            {
                idx_comb = 2;
            }
            else if (combo == cmbTcmF4)
            {
                idx_comb = 3;
            }
            else if (combo == cmbTcmF51)
            {
                idx_comb = 4;
            }
            else if (combo == cmbTcmF52)
            {
                idx_comb = 5;
            }
            else if (combo == cmbTcmF53)
            {
                idx_comb = 6;
            }
            else if (combo == cmbTcmF54)
            {
                idx_comb = 7;
            }

            // Work is done only when a profile is selected and the combo has an item, since the
            // item is cast to `FlagContainer` right after.
            if (idx_prog >= 0 && idx_comb >= 0 && combo.SelectedItem != null)
            {
                // `max` and `nome_campo` stay 0 and empty for any flag value not listed below, so
                // the label is cleared and the numeric control is disabled further down.
                int max = 0;
                BITMAP_N flag = ((FlagContainer)combo.SelectedItem).flag;

                string nome_campo = "";
                // Flag values 2, 3 and 4 use the OC limit. Values 8 to 12 and 24 to 26 use
                // `MAX_SETTORI + 1` with a sector label, and 14 uses the scenario limit. For
                // example, flag 9 sets `max` to `MAX_SETTORI + 1` and labels the field "Settore".
                if (flag.IntValue == 2)
                {
                    max = Bik3EEprom.MAX_OC;
                    nome_campo = _TL("OC");
                }
                else if (flag.IntValue == 3)
                {
                    max = Bik3EEprom.MAX_OC;
                    nome_campo = _TL("OC");
                }
                else if (flag.IntValue == 4)
                {
                    max = Bik3EEprom.MAX_OC;
                    nome_campo = _TL("OC");
                }
                else if (flag.IntValue == 8)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 9)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 10)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 11)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 12)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 14)
                {
                    max = Bik3EEprom.MAX_SCENARI;
                    nome_campo = _TL("N. Scenario");
                }
                else if (flag.IntValue == 24)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 25)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }
                else if (flag.IntValue == 26)
                {
                    max = Bik3EEprom.MAX_SETTORI + 1;
                    nome_campo = _TL("Settore");
                }

                // Each combo position has its own label, and the label names do not follow the
                // combo order. For example, position 1 (`cmbTcmF2`) writes `label122` and position
                // 4 (`cmbTcmF51`) writes `label110`.
                if (idx_comb == 0)
                {
                    label112.Text = nome_campo;
                }
                else if (idx_comb == 1)
                {
                    label122.Text = nome_campo;
                }
                else if (idx_comb == 2)
                {
                    label114.Text = nome_campo;
                }
                else if (idx_comb == 3)
                {
                    label124.Text = nome_campo;
                }
                else if (idx_comb == 4)
                {
                    label110.Text = nome_campo;
                }
                else if (idx_comb == 5)
                {
                    label120.Text = nome_campo;
                }
                else if (idx_comb == 6)
                {
                    label116.Text = nome_campo;
                }
                else if (idx_comb == 7)
                {
                    label118.Text = nome_campo;
                }

                // The NumericUpDown is matched against the sender again, separately from
                // `idx_comb`. A sender that matches none of the combos leaves `num` null, so no
                // stored value is touched.
                NumericUpDown num = null;

                if (combo == cmbTcmF1)
                {
                    num = numTcmF1;
                }
                if (combo == cmbTcmF2)
                {
                    num = numTcmF2;
                }
                if (combo == cmbTcmF3)
                {
                    num = numTcmF3;
                }
                if (combo == cmbTcmF4)
                {
                    num = numTcmF4;
                }
                if (combo == cmbTcmF51)
                {
                    num = numTcmF51;
                }
                if (combo == cmbTcmF52)
                {
                    num = numTcmF52;
                }
                if (combo == cmbTcmF53)
                {
                    num = numTcmF53;
                }
                if (combo == cmbTcmF54)
                {
                    num = numTcmF54;
                }
                
                if (num != null)
                {
                    // The field can be edited only when the selected flag produced a range.
                    num.Enabled = (max != 0);
                    if (flag.IntValue == 14)
                    { // scenari
                        // Only the low byte of the second entry of `f_tcm[idx_comb]` is compared.
                        // If it is at or above `max`, the whole value is rewritten to 0 before the
                        // control is filled. For example, a low byte of 20 against a `max` of 16
                        // becomes 0.
                        if ((((BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1]).IntValue & 255) >= max)
                        {
                            ((BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1]).FromInt(0);
                        }
                        // The scenario branch differs from the other branch only in the third
                        // argument (0 rather than 1) and the final flag passed to `FillNumericUD`.
                        FillNumericUD(num, (BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1], 0, max, 255, 0, false);
                    }
                    else
                    {
                        if ((((BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1]).IntValue & 255) >= max)
                        {
                            ((BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1]).FromInt(0);
                        }
                        FillNumericUD(num, (BITMAP_N)eeprom.prof_utente[idx_prog].f_tcm[idx_comb][1], 1, max, 255, 0, true );
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, the loop writes an empty digit string into each user code's `cifre`.
        /// The loop runs up to `eeprom.utente.Length` and indexes `eeprom.codice_utente.utente`.
        /// Unlike the single-code delete, it does not refill `txtStringaCodiceUtente`.
        /// </summary>
        private void btnEraseCodes_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_TL("Eliminare tutti i codici programmati?"), _TL("Conferma eliminazione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                for (int i = 0; i < eeprom.utente.Length; i++)
                {
                    BITMAP8.SetCrossNibbleNoPAdNumericString(eeprom.codice_utente.utente[i].cifre, "");
                }
            }
        }
        /// <summary>
        /// The list's selected index is used directly as the index into `codice_utente.utente`.
        /// With no selection (-1), nothing happens.
        /// </summary>
        private void btnDeleteCode_Click(object sender, EventArgs e)
        {
            int idx = lstNumCodiceCliente.SelectedIndex;
            if (idx >= 0)
            {
                if (MessageBox.Show(_TL("Eliminare il codice corrente?"), _TL("Conferma eliminazione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    Bik3.EEprom.CustomBitmaps.Strutt_codice codice = eeprom.codice_utente.utente[idx];
                    BITMAP8.SetCrossNibbleNoPAdNumericString(codice.cifre, "");
                    // The text box is refilled from the cleared digits, so the display matches the
                    // data.
                    FillCodeStringTextBox(txtStringaCodiceUtente, codice.cifre);
                }
            }
        }
        /// <summary>
        /// After confirmation, the PID text box is emptied and each byte of `dramevan_manager_pid`
        /// is set to 0.
        /// </summary>
        private void btnResetPid_Click(object sender, EventArgs e)
        {
            string caption = _TL("Attenzione");
            if (MessageBox.Show(_TL("Confermi l'azzeramento del campo PID?"), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                txtGprsAppMPid.Text = "";
                foreach (BITMAP8 item in eeprom.dramevan_manager_pid)
                {
                    item.FromInt(0);
                }
            }
        }

        /// <summary>
        /// Loads the selected phone record into the name, number, retry, e-mail, user, account,
        /// protocol, interface, zone and event controls. The record is the `Ntel` object held as
        /// the `chiave` of the list item, while its number, name and e-mail come from arrays
        /// indexed by the same position.
        /// </summary>
        private void lstNTel_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = lstNTel.SelectedIndex;
            if (idx >= 0)
            {
                FillStringTextBox(txtNomeNumeroTel, eeprom.stringheEep.ntel[idx]);
                Ntel tel = (Ntel)((CmbItem)lstNTel.Items[idx]).chiave;
                FillNumericStringTextBox(txtNumTelNTel, eeprom.tel_numero[idx], true);
                // The retry count is shown in a control filled with the arguments 1 and 16.
                FillNumericUD(numNTelTentativi, (BITMAP_N)tel.tentativi, 1, 16);
                txtNumTelEmail.Enabled = true;
                FillStringTextBox(txtNumTelEmail, eeprom.tel_email[idx]);
                // In FORCE_FSOFT mode, the description of protocol flag 6 is overwritten with
                // "SMS" on the record's own flag object. This happens only when the array has more
                // than six entries, so index 6 exists.
                if (Bik3Class.FORCE_FSOFT_MODE && tel.FLAG_PROTOCOLLI.Length > 6)
                {
                    tel.FLAG_PROTOCOLLI[6].Descrizione = "SMS";
                }

                // Builds `MAX_UTENTI + 1` user choices. Entry 0 holds 65535 with an empty name.
                // Entry u holds user index u - 1 with that user's name, so u = 1 maps to user 0.
                BITMAP8[] listaUtenti = new BITMAP8[Bik3EEprom.MAX_UTENTI + 1];
                for (int u = 0; u <= Bik3EEprom.MAX_UTENTI; u++)
                {
                    listaUtenti[u] = new BITMAP8();
                    if (u == 0)
                    {
                        listaUtenti[u].FromInt(65535);
                        listaUtenti[u].Descrizione = "";
                    }
                    else
                    {
                        listaUtenti[u].FromInt(u - 1);
                        listaUtenti[u].Descrizione = eeprom.GetNomeUtente(u - 1);
                    }
                }
                FillComboBox(cmbNtelUtente, tel.utente, listaUtenti);
                // Each of the eight sector accounts gets its own text box, in order from
                // `settore_account[0]` to `settore_account[7]`.
                FillCode_AF_TextBoxZeroPad(txtNtelAccS1, tel.settore_account[0].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS2, tel.settore_account[1].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS3, tel.settore_account[2].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS4, tel.settore_account[3].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS5, tel.settore_account[4].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS6, tel.settore_account[5].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS7, tel.settore_account[6].account);
                FillCode_AF_TextBoxZeroPad(txtNtelAccS8, tel.settore_account[7].account);

                // Mostra i dati per i telefoni
                ShowAccountVocale( tel );
            
                // The handlers are detached before the combos are filled and selected from code
                // below.
                gestEventi.UnSet_SelectedIndexChanged(cmbNetlProto);
                gestEventi.UnSet_SelectedIndexChanged(cmbNtelInter);
                // The interface and protocol combos are filled only while empty, so their first
                // filling stays in place for later selections. Interfaces are inserted at the
                // position equal to their flag value, so the combo index is the interface code.
                // The Fenice list is used when `isFenice()` is true.
                if (cmbNtelInter.Items.Count == 0)
                {
                    BITMAP_N[] lista_i = tel.FLAG_INTERFACCE;
                    if (isFenice()) { lista_i = tel.FLAG_INTERFACCE_FENICE; }
                    foreach (var item in lista_i)
                    {
                        cmbNtelInter.Items.Insert(item.ToInt(), item.Descrizione);
                    }
                }
                if (cmbNetlProto.Items.Count == 0)
                {
                    foreach (var item in tel.FLAG_PROTOCOLLI)
                    {
                        cmbNetlProto.Items.Add(new CmbItem(item.ToInt(), item.Descrizione));
                    }
                }
                // `intf_prot` packs the interface in the high nibble and the protocol in the low
                // nibble. For example, 0x57 gives interface 5 and protocol 7.
                int intf = (((BITMAP_N)tel.intf_prot).ToInt() & 0xf0) >> 4;
                int proto = ((BITMAP_N)tel.intf_prot).ToInt() & 0xf;
                cmbNetlProto.SelectedIndex = -1;
                // The protocol item whose key equals the stored code is selected. If no key
                // matches, the selection stays at -1.
                foreach (CmbItem item in cmbNetlProto.Items)
                {
                    if ((int)item.chiave == proto)
                    {
                        cmbNetlProto.SelectedItem = item;
                    }
                }
                // An interface code with no matching position leaves the interface combo without a
                // selection.
                if (intf < cmbNtelInter.Items.Count)
                {
                    cmbNtelInter.SelectedIndex = intf;
                }
                else
                {
                    cmbNtelInter.SelectedIndex = -1;
                }
                // Both combos get the same `intf_prot` bitmap as their BITMAP parameter, and then
                // their handlers are reattached.
                gestEventi.AddParametro(cmbNetlProto, "BITMAP", tel.intf_prot);
                gestEventi.AddParametro(cmbNtelInter, "BITMAP", tel.intf_prot);
                gestEventi.Set_SelectedIndexChanged(cmbNetlProto, cmbNetlProto_SelectedIndexChanged);
                gestEventi.Set_SelectedIndexChanged(cmbNtelInter, cmbNtelInter_SelectedIndexChanged);
                // With protocol 7, the interface is moved to 1 unless it is already 1, 4 or 5. The
                // handler is attached again at this point, so that change raises
                // `cmbNtelInter_SelectedIndexChanged`.
                if (cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7)
                {// GPRS
                    if (cmbNtelInter.SelectedIndex != 1 && cmbNtelInter.SelectedIndex != 4 && cmbNtelInter.SelectedIndex != 5)
                    { // metto su VS
                        cmbNtelInter.SelectedIndex = 1;
                    }                    
                }
                else
                {
                    cmbNtelInter.Enabled = true;
                }
                // Protocols 5, 7 and 8 switch the account tab to page 1. For 7 and 8 the voice
                // combos and labels are hidden, and the sector checkboxes and their label move to
                // x = 80 instead of 319.
                if (cmbNetlProto.SelectedItem != null &&
                    ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 5 || //vocale 
                    (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7 || // sms
                    (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 8))//email
                {
                    tabTelTipoAccount.SelectedIndex = 1;
                    bool stato = true;
                    int posN = 319;
                    if ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7 || //sms
                    (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 8)  // email
                    {
                        stato = false;
                        posN = 80;
                    }
                    lblFoniaPres.Visible = stato;
                    lblfoniasett.Visible = stato;
                    lblNumSettFonia.Left = posN;
                    cmbTelVocF1.Visible = stato;
                    cmbTelVocF2.Visible = stato;
                    cmbTelVocF3.Visible = stato;
                    cmbTelVocF4.Visible = stato;
                    cmbTelVocFS1.Visible = stato;
                    cmbTelVocFS2.Visible = stato;
                    cmbTelVocFS3.Visible = stato;
                    cmbTelVocFS4.Visible = stato;
                    // On panels whose `IDCentrale` is 160 or 161, the visibility of the fifth to
                    // eighth voice combos is left unchanged.
                    if (Bik3Class.IDCentrale != 160 && Bik3Class.IDCentrale != 161)
                    {
                        cmbTelVocF5.Visible = stato;
                        cmbTelVocF6.Visible = stato;
                        cmbTelVocF7.Visible = stato;
                        cmbTelVocF8.Visible = stato;
                        cmbTelVocFS5.Visible = stato;
                        cmbTelVocFS6.Visible = stato;
                        cmbTelVocFS7.Visible = stato;
                        cmbTelVocFS8.Visible = stato;
                    }
                    chkTelVovNumS1.Left = posN;
                    chkTelVovNumS2.Left = posN;
                    chkTelVovNumS3.Left = posN;
                    chkTelVovNumS4.Left = posN;
                    chkTelVovNumS5.Left = posN;
                    chkTelVovNumS6.Left = posN;
                    chkTelVovNumS7.Left = posN;
                    chkTelVovNumS8.Left = posN;
                    bool statoNumSett = true;
                    // Protocol 8 also hides the sector-number label and checkboxes.
                    if ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 8)  // email
                    {
                        statoNumSett = false;
                    }
                    lblNumSettFonia.Visible = statoNumSett;
                    chkTelVovNumS1.Visible = statoNumSett;
                    chkTelVovNumS2.Visible = statoNumSett;
                    chkTelVovNumS3.Visible = statoNumSett;
                    chkTelVovNumS4.Visible = statoNumSett;
                    chkTelVovNumS5.Visible = statoNumSett;
                    chkTelVovNumS6.Visible = statoNumSett;
                    chkTelVovNumS7.Visible = statoNumSett;
                    chkTelVovNumS8.Visible = statoNumSett;

                }
                else
                {
                    tabTelTipoAccount.SelectedIndex = 0;
                }
                // Protocol 4 forces interface 0 and disables the combo. Only the protocol-not-7
                // branch above sets `Enabled` back to true, and it runs before this line.
                if (cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 4 )
                {// PILOTA
                    cmbNtelInter.SelectedIndex = 0;
                    cmbNtelInter.Enabled = false;                    
                }
                else if(cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 1 )
                {
                    // The chain at 419 makes the same decision again: false for protocol 1 and
                    // true otherwise. That second call sets the final state, including for
                    // protocol 4, which this chain skips.
                    SetEventiFast( false );
                }
                else
                {
                    SetEventiFast( true );
                }
                
                if (cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 1)
                {// ScaricaMemoria
                    SetEventiFast( false );
                }
                else
                {
                    SetEventiFast( true );
                }
                // Builds one check item per zone, named from the EEPROM. Each item has bit `i % 8`
                // set, so zone 10 sets bit 2. `FillCheckListBox` matches these against `tel.zone`.
                BITMAP_N[] lista = new BITMAP_N[Bik3EEprom.MAX_ZONE];
                for (int i = 0; i < Bik3EEprom.MAX_ZONE; i++)
                {
                    lista[i] = new BITMAP8("", eeprom.GetNomeZona(i));
                    ((BITMAP8)lista[i]).SetAt(i % 8, true);
                }
                FillCheckListBox(chkLstTelZone, tel.zone, lista);
                // The four event check lists are filled from `tel.eventi[0..3]` against the audio
                // event flag sets, using the Fenice variants when `isFenice()` is true.
                if (!isFenice())
                {
                    FillCheckListBox(chkLstNtelEvent1, tel.eventi[0], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0);
                    FillCheckListBox(chkLstNtelEvent2, tel.eventi[1], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1);
                    FillCheckListBox(chkLstNtelEvent3, tel.eventi[2], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2);
                    FillCheckListBox(chkLstNtelEvent4, tel.eventi[3], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3);
                }
                else
                {
                    FillCheckListBox(chkLstNtelEvent1, tel.eventi[0], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0_FENICE);
                    FillCheckListBox(chkLstNtelEvent2, tel.eventi[1], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1_FENICE);
                    FillCheckListBox(chkLstNtelEvent3, tel.eventi[2], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2_FENICE);
                    FillCheckListBox(chkLstNtelEvent4, tel.eventi[3], eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3_FENICE);
                }
                lstNTel.Focus();
            }
        }
    }
}
