/*
 * Edits the telephone and voice settings of the in-memory EEPROM image (eeprom) through the
 * panel's controls. Selection handlers on the lists copy one entry's bits into the editors in the
 * same order each time: detach the editors' change handlers, fill the editors, store the entry
 * index in gestEventi under a key such as NUMERO_ZONA, NUMERO_OC or NUMERO_TASTIERA, then reattach
 * the handlers. The change handlers read that index back and write the edited bits into the
 * matching eeprom fields. In monitor_mode they also queue the changed bitmap with AddToSync and
 * recolor the control. LoadWordList must fill the word combos before TrovaParola can select stored
 * words, because TrovaParola matches against their items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using CalvaTix;
using CoreLib;

using Bik3.EEprom;
using CoreLib.EEProm;
using ICSharpCode.SharpZipLib.Zip;
using CoreLib.Class;
using static CoreLib.Class.Utils;
using System.IO.Ports;
using System.Management;
using System.IO;
using Bik3.NXS;
using Ntel = Bik3.EEprom.CustomBitmaps.Ntel;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        private void cmbNetlProto_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            int id = lstNTel.SelectedIndex;
            if (id >= 0)
            {
                Ntel ntelSelezionato = (Ntel)((CmbItem)lstNTel.Items[id]).chiave;
            }
            // Fetches the bitmap registered on cmbNetlProto under the BITMAP key, with a new empty
            // BITMAP8 as the fallback. It is fetched before the null check and is changed in place
            // near the end of the method.
            BITMAP8 ch_t = (BITMAP8)gestEventi.GetParametro(cmbNetlProto, "BITMAP", new BITMAP8());

            // With no protocol selected, nothing is updated. Every later step casts SelectedItem,
            // so this early return guards those casts.
            if (cmbNetlProto.SelectedItem == null)
            {
                return;
            }
            int proto_ntel = (int)((CmbItem)cmbNetlProto.SelectedItem).chiave & 15;   // --- serve per eliminare eventuale selezione account
            // Only this low nibble is merged into the stored bitmap. The protocol comparisons
            // below use the full, unmasked key.
            BITMAP8 ch_load = new BITMAP8().FromInt(proto_ntel);
            // VIP accepts only the CDPlus, Extended204 and Extended245 interfaces. Any other
            // current interface is replaced with CDPlus, and the combo's Enabled state is left as
            // it was.
            if (cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_VIP)
            {
                if ((cmbNtelInter.SelectedIndex != (int)VocalNtelInter.CDPlus) && (cmbNtelInter.SelectedIndex != (int)VocalNtelInter.Extended204)
                    && (cmbNtelInter.SelectedIndex != (int)VocalNtelInter.Extended245))
                {
                    cmbNtelInter.SelectedIndex = (int)VocalNtelInter.CDPlus;
                }
            }
            else if (cmbNetlProto.SelectedItem != null && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_UNIV)
            {
                // The Universal protocol forces the Universal interface and locks the combo. Any
                // protocol other than VIP or Universal unlocks it again.
                cmbNtelInter.SelectedIndex = (int)VocalNtelInter.Universal;
                cmbNtelInter.Enabled = false;
            }
            else
            {
                cmbNtelInter.Enabled = true;
            }

            // The audio protocols NTEL_AUD, NTEL_VIP and GSM_AUDIO switch the account tab to its
            // second page and adjust which voice controls are shown. Every other protocol returns
            // the tab to its first page and leaves visibility untouched.
            if ((cmbNetlProto.SelectedItem != null
                        && ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_AUD
                        || (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_VIP)
                    || (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.GSM_AUDIO))
            {
                tabTelTipoAccount.SelectedIndex = 1;
                {
                    bool temp = true;
                    int posStepX = 319;
                    // VIP and GSM_AUDIO hide the per-channel voice combos and their labels and
                    // pull the number checkboxes left to x=80. NTEL_AUD shows the combos and puts
                    // the checkboxes at x=319.
                    if ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_VIP || (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.GSM_AUDIO)
                    {
                        temp = false;
                        posStepX = 80;
                    }
                    lblFoniaPres.Visible = temp;
                    lblfoniasett.Visible = temp;
                    lblNumSettFonia.Left = posStepX;

                    cmbTelVocF1.Visible = temp;
                    cmbTelVocF2.Visible = temp;
                    cmbTelVocF3.Visible = temp;
                    cmbTelVocF4.Visible = temp;

                    cmbTelVocFS1.Visible = temp;
                    cmbTelVocFS2.Visible = temp;
                    cmbTelVocFS3.Visible = temp;
                    cmbTelVocFS4.Visible = temp;

                    // Channels 5 to 8 are changed only on centrals other than NXS and NXSV. On
                    // those two models their visibility is never set here.
                    if (Bik3Class.IDCentrale != CENTRALI.NXS && Bik3Class.IDCentrale != CENTRALI.NXSV)
                    {
                        cmbTelVocF5.Visible = temp;
                        cmbTelVocF6.Visible = temp;
                        cmbTelVocF7.Visible = temp;
                        cmbTelVocF8.Visible = temp;

                        cmbTelVocFS5.Visible = temp;
                        cmbTelVocFS6.Visible = temp;
                        cmbTelVocFS7.Visible = temp;
                        cmbTelVocFS8.Visible = temp;
                    }

                    chkTelVovNumS1.Left = posStepX;
                    chkTelVovNumS2.Left = posStepX;
                    chkTelVovNumS3.Left = posStepX;
                    chkTelVovNumS4.Left = posStepX;
                    chkTelVovNumS5.Left = posStepX;
                    chkTelVovNumS6.Left = posStepX;
                    chkTelVovNumS7.Left = posStepX;
                    chkTelVovNumS8.Left = posStepX;

                    // The number checkboxes and their label are hidden only for GSM_AUDIO. They
                    // are shown for NTEL_AUD and VIP.
                    temp = true;
                    if ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.GSM_AUDIO)
                    {
                        temp = false;
                    }

                    lblNumSettFonia.Visible = temp;
                    chkTelVovNumS1.Visible = temp;
                    chkTelVovNumS2.Visible = temp;
                    chkTelVovNumS3.Visible = temp;
                    chkTelVovNumS4.Visible = temp;
                    chkTelVovNumS5.Visible = temp;
                    chkTelVovNumS6.Visible = temp;
                    chkTelVovNumS7.Visible = temp;
                    chkTelVovNumS8.Visible = temp;
                }
            }
            else
            {
                tabTelTipoAccount.SelectedIndex = 0;
            }

            
            // The data protocol passes false to SetEventiFast, and all other protocols pass true.
            if (cmbNetlProto.SelectedItem != null
                        && (int)((CmbItem)cmbNetlProto.SelectedItem).chiave == (int)Ntel.NTEL_DATA)
            {
                SetEventiFast(false);
            }
            else
            {
                SetEventiFast(true);
            }

            // integro gli ultimi 4 bit perche servono per la selezione della modalita di login (se uso account ho la selezione fissata a centocchiW
            // e non voglio perderla
            ch_t.CopyFrom(ch_t.GetAND(new BITMAP8().FromInt(240)));
            // Example: a stored bitmap of 0xA3 and a key of 0x25 give 0xA3 AND 0xF0 = 0xA0, then
            // OR 5 = 0xA5. Bits 4 to 7 survive and only the protocol nibble changes. This happens
            // whether or not monitor_mode is on.
            ch_t.CopyFrom(ch_t.GetOR((BITMAP8)ch_load));

            // accendo se necessario un eventuale flag di sola lettura ( modifica a causa di conflitto)
            if (monitor_mode)
            {
                // The merged bitmap is queued for sync together with the combo that changed it.
                AddToSync(ch_t, cmbNetlProto);
                cmbNetlProto.ForeColor = color_modify;
            }
        }
        /// <summary>
        /// Loads the selected output's voice settings into its editors. With no selection (index
        /// -1), nothing is loaded.
        /// </summary>
        private void lstTelOC_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            int id = lstTelOC.SelectedIndex;
            if (id < 0)
            {
                return;
            }

            // Bits 14 and 13 of the output's param bitmap drive the two checkboxes. Bits 0 to 8 of
            // the same bitmap hold the word id.
            FillCheckBox(chkTelOcUscita, eeprom.vocale_oc[id].param, 14);
            FillCheckBox(chkTelOcNumero, eeprom.vocale_oc[id].param, 13);

            // The change handler is detached while the stored word is selected, so this
            // programmatic selection does not write back into the EEPROM image.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParolaOC1);


            try
            {
                // The word id has nine bits: the low byte, plus bit 8 as the 256 place. Example: a
                // low byte of 44 with bit 8 set gives 300.
                int value = eeprom.vocale_oc[id].param.IntValue & 0xff;
                if (eeprom.vocale_oc[id].param.GetAt(8))
                {
                    value += 256;
                }

                // If no word in the combo has this id, the combo ends up with no selection.
                TrovaParola(cmbTelParolaOC1, value);

            }
            catch (Exception _ex)
            {
            }

            // Only cmbTelParolaOC1 carries the NUMERO_OC index. The change handler reads it back
            // from this combo to know which output to update.
            gestEventi.AddParametro(cmbTelParolaOC1, "NUMERO_OC", id);

            // The handler is reattached last, so only later user changes reach
            // cmbTelParolaOC_SelectedIndexChanged.
            gestEventi.Set_SelectedIndexChanged(cmbTelParolaOC1, this.cmbTelParolaOC_SelectedIndexChanged);
        }

        /// <summary>
        /// Shows the selected zone's line code, fast setting, voice flags, central string and four
        /// spoken words. Does nothing when the list has no selection.
        /// </summary>
        private void lstTelZone_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            int id = lstTelZone.SelectedIndex;
            if (id < 0)
            {
                return;
            }

            // The line code and the fast value are both read from the same ch_linee entry of the
            // zone.
            FillComboBox(cmbTelZoneCodice, eeprom.fast_sia_def.ch_linee[id], eeprom.fast_sia_def.FLAG_CODLINEE, true, 31);
            FillNumericUD_NOFF(numTelFast, eeprom.fast_sia_def.ch_linee[id], 1, 8, 224, 5, true);
            FillCheckListBox(chkLstTelVocPar, eeprom.vocale_zona[id].param, eeprom.vocale_zona[id].FLAG_VOC_PARAM);

            // The zone index is checked against the zona strings array separately, so zones beyond
            // its length show no string update.
            if (id >= 0 && id < eeprom.stringhe.zona.Length)
            {
                FillStringTextBox(txtTelefonicoStringaCentrale, eeprom.stringhe.zona[id]);
            }

            // All four word combos are detached before their words are selected, so loading does
            // not trigger writes.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelParola4);

            try
            {
                // Each word has nine bits: parole[k] gives the base value and bit k of parole_aux
                // adds 256. Example: parole[2] = 10 with bit 2 of parole_aux set selects id 266 in
                // cmbTelParola3.
                int value1 = eeprom.vocale_zona[id].parole[0].IntValue;
                int value2 = eeprom.vocale_zona[id].parole[1].IntValue;
                int value3 = eeprom.vocale_zona[id].parole[2].IntValue;
                int value4 = eeprom.vocale_zona[id].parole[3].IntValue;

                if (eeprom.vocale_zona[id].parole_aux.GetAt(0) == true)
                {
                    value1 += 256;
                }
                if (eeprom.vocale_zona[id].parole_aux.GetAt(1) == true)
                {
                    value2 += 256;
                }
                if (eeprom.vocale_zona[id].parole_aux.GetAt(2) == true)
                {
                    value3 += 256;
                }
                if (eeprom.vocale_zona[id].parole_aux.GetAt(3) == true)
                {
                    value4 += 256;
                }

                TrovaParola(cmbTelParola1, value1);
                TrovaParola(cmbTelParola2, value2);
                TrovaParola(cmbTelParola3, value3);
                TrovaParola(cmbTelParola4, value4);
            }
            catch (Exception _ex)
            {
            }


            // The zone index is stored only on cmbTelParola1. The shared handler reads it from
            // there whichever of the four combos changed.
            gestEventi.AddParametro(cmbTelParola1, "NUMERO_ZONA", id);

            // All four combos share one handler, which tells them apart by sender.
            gestEventi.Set_SelectedIndexChanged(cmbTelParola1, cmbTelParola_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(cmbTelParola2, cmbTelParola_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(cmbTelParola3, cmbTelParola_SelectedIndexChanged);
            gestEventi.Set_SelectedIndexChanged(cmbTelParola4, cmbTelParola_SelectedIndexChanged);

        }

        /// <summary>
        /// Selects the first item whose key, read with QConvert.GetIntOrZero, equals id. With no
        /// match the selection is cleared. If a change handler is attached, the new selection
        /// raises it and so writes to the EEPROM image.
        /// </summary>
        private void TrovaParola(System.Windows.Forms.ComboBox cb, int id)
        {
            foreach (CmbItem item in cb.Items)
            {
                if (QConvert.GetIntOrZero(item.chiave) == id)
                {
                    cb.SelectedItem = item;
                    return;
                }
            }

            cb.SelectedItem = null;
        }

        /// <summary>
        /// Same search, but by display text. The string comparison is exact and case-sensitive, and
        /// LoadWordList stores names in upper case.
        /// </summary>
        private void TrovaParola(System.Windows.Forms.ComboBox cb, string parola)
        {
            foreach (CmbItem item in cb.Items)
            {
                if (item.valore == parola)
                {
                    cb.SelectedItem = item;
                    return;
                }
            }

            cb.SelectedItem = null;
        }

        /// <summary>
        /// Writes the word chosen in the output combo into bits 0 to 8 of the output's param.
        /// Higher bits, such as 13 and 14, are left unchanged.
        /// </summary>
        private void cmbTelParolaOC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The parameter is -1 until an output has been selected, so nothing is written before
            // then.
            int voc_OC_id = (int)gestEventi.GetParametro(cmbTelParolaOC1, "NUMERO_OC", -1);

            if (voc_OC_id >= 0)
            {
                // A cleared selection keeps 0, so clearing the combo stores word id 0.
                int selValue = 0;
                if (((ComboBox)sender).SelectedItem != null)
                {
                    selValue = (int)((CmbItem)((ComboBox)sender).SelectedItem).chiave;
                }

                // Example: id 300 sets by256 and becomes 44, so bits 0 to 7 hold 44 and bit 8 is
                // set. This is the inverse of the read in lstTelOC_SelectedIndexChanged.
                bool by256 = false;
                if (selValue > 255)
                {
                    by256 = true;
                    selValue -= 256;
                }

                BITMAP8 bConvert = new BITMAP8();
                bConvert.FromInt(selValue);

                // Only cmbTelParolaOC1 writes here. Any other sender changes no bits but still
                // reaches the monitor step.
                if ((object)sender == cmbTelParolaOC1)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        eeprom.vocale_oc[voc_OC_id].param.SetAt(i, bConvert.GetAt(i));
                    }

                    eeprom.vocale_oc[voc_OC_id].param.SetAt(8, by256);
                }


                // accendo se necessario un eventuale flag di modifica (o sola lettura)
                if (monitor_mode)
                {
                    AddToSync(eeprom.vocale_oc[voc_OC_id].param, (ComboBox)sender);
                    ((ComboBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Writes a zone word chosen in one of the four combos. The converted value is copied into
        /// parole[k], and its bit 8 goes into bit k of parole_aux. This is the inverse of the split
        /// read in lstTelZone_SelectedIndexChanged.
        /// </summary>
        private void cmbTelParola_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The parameter is -1 when no zone has been selected yet, and then nothing is written.
            int voc_zona_id = (int)gestEventi.GetParametro(cmbTelParola1, "NUMERO_ZONA", -1);

            if (voc_zona_id >= 0)
            {
                // A cleared selection keeps 0, so that word slot is stored as id 0 with its aux
                // bit off.
                int selValue = 0;
                if (((ComboBox)sender).SelectedItem != null)
                {
                    selValue = (int)((CmbItem)((ComboBox)sender).SelectedItem).chiave;
                }

                BITMAP16 bConvert = new BITMAP16();
                bConvert.FromInt(selValue);

                if ((object)sender == cmbTelParola1)
                {
                    eeprom.vocale_zona[voc_zona_id].parole[0].CopyFrom(bConvert);
                }
                if ((object)sender == cmbTelParola2)
                {
                    eeprom.vocale_zona[voc_zona_id].parole[1].CopyFrom(bConvert);
                }
                if ((object)sender == cmbTelParola3)
                {
                    eeprom.vocale_zona[voc_zona_id].parole[2].CopyFrom(bConvert);
                }
                if ((object)sender == cmbTelParola4)
                {
                    eeprom.vocale_zona[voc_zona_id].parole[3].CopyFrom(bConvert);
                }


                if ((object)sender == cmbTelParola1)
                {
                    eeprom.vocale_zona[voc_zona_id].parole_aux.SetAt(0, bConvert.GetAt(8));
                }
                if ((object)sender == cmbTelParola2)
                {
                    eeprom.vocale_zona[voc_zona_id].parole_aux.SetAt(1, bConvert.GetAt(8));
                }
                if ((object)sender == cmbTelParola3)
                {
                    eeprom.vocale_zona[voc_zona_id].parole_aux.SetAt(2, bConvert.GetAt(8));
                }
                if ((object)sender == cmbTelParola4)
                {
                    eeprom.vocale_zona[voc_zona_id].parole_aux.SetAt(3, bConvert.GetAt(8));
                }




                // accendo se necessario un eventuale flag di modifica (o sola lettura)
                if (monitor_mode)
                {
                    // All four words and the aux bitmap are queued whichever combo changed, so the
                    // zone's whole word set is synced together.
                    AddToSync(eeprom.vocale_zona[voc_zona_id].parole[0], (ComboBox)sender);
                    AddToSync(eeprom.vocale_zona[voc_zona_id].parole[1], (ComboBox)sender);
                    AddToSync(eeprom.vocale_zona[voc_zona_id].parole[2], (ComboBox)sender);
                    AddToSync(eeprom.vocale_zona[voc_zona_id].parole[3], (ComboBox)sender);
                    AddToSync(eeprom.vocale_zona[voc_zona_id].parole_aux, (ComboBox)sender);


                    ((ComboBox)sender).ForeColor = color_modify;

                }
            }
        }

        /// <summary>
        /// Switches the zone word list to tile view. lblShowWord_Click switches it back to list
        /// view.
        /// </summary>
        private void label98_Click(System.Object sender, System.EventArgs e)
        {
            lstTelParole.View = View.Tile;
        }

        private void lblShowWord_Click(System.Object sender, System.EventArgs e)
        {
            lstTelParole.View = View.List;
        }

        /// <summary>
        /// Starts a copy drag carrying the first selected word's integer id from its Tag. The
        /// combos' DragDrop handlers read it back as int.
        /// </summary>
        private void lstTelParole_ItemDrag(System.Object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (lstTelParole.SelectedItems != null && lstTelParole.SelectedItems.Count > 0)
            {
                lstTelParole.DoDragDrop(((int)(lstTelParole.SelectedItems[0].Tag)), DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Any drag over the combo is accepted as a copy, without checking the data type.
        /// </summary>
        private void cmbTelParola1_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Selects the dropped id in the target combo. With the zone handler attached, this also
        /// stores the word.
        /// </summary>
        private void cmbTelParola1_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            int id = (int)e.Data.GetData(typeof(int));

            TrovaParola((ComboBox)sender, id);
        }

        /// <summary>
        /// When focus leaves with no matching item selected, any typed text is cleared, so the
        /// combo does not show text that is not a stored word.
        /// </summary>
        private void cmbTelParola1_Leave(System.Object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem == null)
            {
                ((ComboBox)sender).Text = "";
            }
        }

        /// <summary>
        /// Clicking clears the selection. If a word was selected, the attached change handler then
        /// stores id 0 for that slot.
        /// </summary>
        private void cmbTelParola4_Click(System.Object sender, System.EventArgs e)
        {
            ((ComboBox)sender).SelectedItem = null;
        }

        /// <summary>
        /// Double-clicking a word fills the first of the four zone combos, in order 1 to 4, that
        /// has no selection. When all four are filled, nothing happens.
        /// </summary>
        private void lstTelParole_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (lstTelParole.SelectedItems != null && lstTelParole.SelectedItems.Count > 0)
            {
                string text = lstTelParole.SelectedItems[0].Text;
                int id = (int)lstTelParole.SelectedItems[0].Tag;
                ComboBox toAdd = null;

                if (cmbTelParola1.SelectedItem == null)
                {
                    toAdd = cmbTelParola1;
                }
                else if (cmbTelParola2.SelectedItem == null)
                {
                    toAdd = cmbTelParola2;
                }
                else if (cmbTelParola3.SelectedItem == null)
                {
                    toAdd = cmbTelParola3;
                }
                else if (cmbTelParola4.SelectedItem == null)
                {
                    toAdd = cmbTelParola4;
                }

                if (toAdd != null)
                {
                    TrovaParola(toAdd, id);
                }
            }
        }

        /// <summary>
        /// Same clearing as cmbTelParola4_Click, for the output word combo.
        /// </summary>
        private void cmbTelParolaOC1_Click(System.Object sender, System.EventArgs e)
        {
            ((ComboBox)sender).SelectedItem = null;
        }

        /// <summary>
        /// Same drop handling as the zone combos: the dragged id is selected here and, through the
        /// handler, stored for the output.
        /// </summary>
        private void cmbTelParolaOC1_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            int id = (int)e.Data.GetData(typeof(int));

            TrovaParola((ComboBox)sender, id);
        }

        private void cmbTelParolaOC1_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Clears unmatched typed text, as cmbTelParola1_Leave does.
        /// </summary>
        private void cmbTelParolaOC1_Leave(System.Object sender, System.EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem == null)
            {
                ((ComboBox)sender).Text = "";
            }
        }

        /// <summary>
        /// Output version of the double-click. There is one combo, so the word is placed only if
        /// that combo is empty.
        /// </summary>
        private void lstTelParoleOC_DoubleClick(System.Object sender, System.EventArgs e)
        {

            if (lstTelParoleOC.SelectedItems != null && lstTelParoleOC.SelectedItems.Count > 0)
            {
                string text = lstTelParoleOC.SelectedItems[0].Text;
                int id = (int)lstTelParoleOC.SelectedItems[0].Tag;
                ComboBox toAdd = null;

                if (cmbTelParolaOC1.SelectedItem == null)
                {
                    toAdd = cmbTelParolaOC1;
                }

                if (toAdd != null)
                {
                    TrovaParola(toAdd, id);
                }
            }
        }

        /// <summary>
        /// Output list version of the drag start: the word's integer Tag is the drag data.
        /// </summary>
        private void lstTelParoleOC_ItemDrag(System.Object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (lstTelParoleOC.SelectedItems != null && lstTelParoleOC.SelectedItems.Count > 0)
            {
                lstTelParoleOC.DoDragDrop(((int)(lstTelParoleOC.SelectedItems[0].Tag)), DragDropEffects.Copy);
            }
        }

        private void cmbTelParolaOC1_Click_1(System.Object sender, System.EventArgs e)
        {
            ((ComboBox)sender).SelectedItem = null;
        }

        /// <summary>
        /// List and tile view switches for the output word list.
        /// </summary>
        private void label143_Click(System.Object sender, System.EventArgs e)
        {
            lstTelParoleOC.View = View.List;
        }

        private void label142_Click(System.Object sender, System.EventArgs e)
        {
            lstTelParoleOC.View = View.Tile;
        }


        /// <summary>
        /// Builds the zone word list, the output word list and the five word combos from the
        /// current language's word list file. If the file does not exist, nothing is cleared or
        /// loaded.
        /// </summary>
        private void LoadWordList()
        {
            // The path is relative to the working directory and always uses the numeric value of
            // CENTRALI.NXS, whatever the connected central is.
            string file = ".\\Languages\\" + Bik3Class.mainP.GestoreLingua.language_id + "." + (int)CENTRALI.NXS + ".wordlist.lng";

            lstTelParole.ShowItemToolTips = true;
            lstTelParoleOC.ShowItemToolTips = true;

            try
            {
                if (System.IO.File.Exists(file))
                {
                    lstTelParole.Items.Clear();
                    lstTelParole.Groups.Clear();

                    cmbTelParola1.Items.Clear();
                    cmbTelParola2.Items.Clear();
                    cmbTelParola3.Items.Clear();
                    cmbTelParola4.Items.Clear();

                    // Groups A to Z are added first, so a letter's group index equals its offset
                    // from 'A' (A=0 to Z=25). The special group follows at index 26, and Add
                    // returns that index.
                    for (char ch = 'A'; ch <= 'Z'; ch++)
                    {
                        ListViewGroup lv = new ListViewGroup(ch.ToString());
                        lstTelParole.Groups.Add(lv);
                    }

                    int numSpeciali = lstTelParole.Groups.Add(new ListViewGroup(_TL("-- SPECIALI --")));


                    using (System.IO.StreamReader reader = new System.IO.StreamReader(file, System.Text.Encoding.UTF8))
                    {
                        string text; // A line in the wordlist
                        while ((text = reader.ReadLine()) != null)
                        {
                            // Example: the line "  12\tcasa" becomes "12 CASA", giving id 12 and
                            // the name CASA in group 2 (C). A first token that is not numeric or
                            // is zero gives id 0, and the line is skipped.
                            text = text.Trim().Replace("\t", " ").ToUpper();
                            if (text != "" && text.Split(' ').Length >= 2)
                            {
                                int id = QConvert.GetIntOrZero(text.Split(' ')[0]);
                                string nome = text.Split(' ')[1].Trim();

                                if (id > 0)
                                {
                                    int GrouppInd = -1;

                                    // For language GR no group is assigned, and the item is added
                                    // ungrouped.
                                    if (Bik3Class.mainP.GestoreLingua.language_id != "GR")
                                    {
                                        // A name whose first character is outside A to Z goes to
                                        // the special group with that character dropped. For
                                        // example, "#ZONA" is listed as ZONA.
                                        if (nome[0] >= 'A' && nome[0] <= 'Z')
                                        {
                                            GrouppInd = nome[0] - 'A';
                                        }
                                        else
                                        {
                                            GrouppInd = numSpeciali;
                                            nome = nome.Substring(1);
                                        }
                                    }

                                    ListViewItem lvi;
                                    if (GrouppInd >= 0)
                                    {
                                        lvi = new ListViewItem(nome, lstTelParole.Groups[GrouppInd]);
                                    }
                                    else
                                    {
                                        lvi = new ListViewItem(nome);
                                    }


                                    // carico la descrizione di fonia, se vocale
                                    if (id >= 376 && id <= 376 + 39)
                                    {
                                        // Ids 376 to 415 map to description rows 0 to 39. Each
                                        // call reads the description file again.
                                        lvi.ToolTipText = GetDescrizioneFonia(id - 376);
                                    }

                                    lvi.Tag = id;
                                    lstTelParole.Items.Add(lvi);

                                    // A ListViewItem can belong to only one ListView, so the
                                    // output list gets a clone carrying the same text and Tag.
                                    lstTelParoleOC.Items.Add((ListViewItem)lvi.Clone());

                                    // One CmbItem instance is added to all five combos, so
                                    // TrovaParola in any of them matches the same key and name.
                                    CmbItem item = new CmbItem(id, nome);
                                    cmbTelParola1.Items.Add(item);
                                    cmbTelParola2.Items.Add(item);
                                    cmbTelParola3.Items.Add(item);
                                    cmbTelParola4.Items.Add(item);
                                    cmbTelParolaOC1.Items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
            }
        }

        /// <summary>
        /// Returns the second column of row n in the first table of the customer's description XML.
        /// Returns an empty string when n is negative, the file is missing, the row does not exist
        /// or reading throws.
        /// </summary>
        private string GetDescrizioneFonia(int n)
        {
            if (n < 0)
                return "";

            // The customer code is zero-padded to six digits, so code 42 reads
            // .\Fonie\Desc_000042.xml.
            string file = ".\\Fonie\\" + "Desc_" + Bik3Class.mainP.CodiceCliente.ToString("000000") + ".xml";

            if (!System.IO.File.Exists(file))
                return "";

            try
            {
                DataSet ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is ignored and no XmlResolver is set, so external references in
                // the file are not fetched.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(file, settings))
                {
                    ds.ReadXml(xmlReader);
                }

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > n)
                {
                    return ds.Tables[0].Rows[n][1].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception _ex)
            {
            }

            return "";
        }

        /// <summary>
        /// Shows one keyboard's user settings: single bits as checkboxes, and two 2-bit fields of
        /// regolazioniUtente[0] as values from 0 to 3.
        /// </summary>
        private void lstParTastiere_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstParTastiere.SelectedItem == null)
            {
                return;
            }

            // The item key is used directly as the index into regolTastUtente.
            int _Km = (int)((CmbItem)lstParTastiere.SelectedItem).chiave;

            // Checkboxes map to bits 0, 3 and 4 of regolazioniUtente[0] and to bits 0, 1 and 2 of
            // regolazioniUtente[1]. Bits 1, 2, 5 and 6 of the first bitmap are left for the two
            // value fields below.
            FillCheckBox(chkParUteRegolazione1, eeprom.regolTastUtente[_Km].regolazioniUtente[0], 0);
            FillCheckBox(chkParUteRegolazione2, eeprom.regolTastUtente[_Km].regolazioniUtente[0], 3);
            FillCheckBox(chkParUteRegolazione3, eeprom.regolTastUtente[_Km].regolazioniUtente[0], 4);

            FillCheckBox(chkParUteRegolazione4, eeprom.regolTastUtente[_Km].regolazioniUtente[1], 0);
            FillCheckBox(chkParUteRegolazione5, eeprom.regolTastUtente[_Km].regolazioniUtente[1], 1);
            FillCheckBox(chkParUteRegolazione6, eeprom.regolTastUtente[_Km].regolazioniUtente[1], 2);


            // The event is detached while the range and value are set, so loading does not write
            // back.
            gestEventi.UnSet_ChangeValueEvent(qtParUtTastiere);
            qtParUtTastiere.MinValue = 0;
            qtParUtTastiere.MaxValue = 3;

            // Bit 1 is the 1s place and bit 2 is the 2s place. Example: bit 1 clear and bit 2 set
            // gives 2.
            int stat = 0;
            if (eeprom.regolTastUtente[_Km].regolazioniUtente[0].GetAt(1))
            {
                stat = 1;
            }
            if (eeprom.regolTastUtente[_Km].regolazioniUtente[0].GetAt(2))
            {
                stat += 2;
            }

            qtParUtTastiere.Value = stat;
            // Only the keyboard index is stored. Both value handlers read it back to know which
            // keyboard to write.
            gestEventi.AddParametro(qtParUtTastiere, "NUMERO_TASTIERA", _Km);
            gestEventi.Set_ChangeValueEvent(qtParUtTastiere, qtParUtTastiere_ChangeValueEvent);


            gestEventi.UnSet_ChangeValueEvent(qtParUtTastiereIllum);
            qtParUtTastiereIllum.MinValue = 0;
            qtParUtTastiereIllum.MaxValue = 3;

            // Illumination uses bits 5 and 6 in the same way, with bit 5 as the 1s place.
            stat = 0;
            if (eeprom.regolTastUtente[_Km].regolazioniUtente[0].GetAt(5))
            {
                stat = 1;
            }
            if (eeprom.regolTastUtente[_Km].regolazioniUtente[0].GetAt(6))
            {
                stat += 2;
            }

            qtParUtTastiereIllum.Value = stat;
            gestEventi.AddParametro(qtParUtTastiereIllum, "NUMERO_TASTIERA", _Km);
            gestEventi.Set_ChangeValueEvent(qtParUtTastiereIllum, qtParUtTastiereIllum_ChangeValueEvent);
        }

        /// <summary>
        /// Inverse of the load: 3 sets bits 1 and 2, 2 sets only bit 2, 1 sets only bit 1, and 0
        /// clears both. An index of -1 means no keyboard was selected, and nothing is written.
        /// </summary>
        private void qtParUtTastiere_ChangeValueEvent(object sender, EventArgs e)
        {
            int _Km = (int)gestEventi.GetParametro(qtParUtTastiere, "NUMERO_TASTIERA", -1);
            if (_Km >= 0)
            {
                bool f1 = (qtParUtTastiere.Value == 1 || qtParUtTastiere.Value == 3);
                bool f2 = (qtParUtTastiere.Value == 2 || qtParUtTastiere.Value == 3);

                eeprom.regolTastUtente[_Km].regolazioniUtente[0].SetAt(1, f1);
                eeprom.regolTastUtente[_Km].regolazioniUtente[0].SetAt(2, f2);

                // accendo se necessario un eventuale flag di modifica (o sola lettura)
                if (monitor_mode)
                {
                    AddToSync(eeprom.regolTastUtente[_Km].regolazioniUtente[0], qtParUtTastiere);
                    qtParUtTastiere.ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Same encoding as qtParUtTastiere, applied to bits 5 and 6.
        /// </summary>
        private void qtParUtTastiereIllum_ChangeValueEvent(object sender, EventArgs e)
        {
            int _Km = (int)gestEventi.GetParametro(qtParUtTastiereIllum, "NUMERO_TASTIERA", -1);
            if (_Km >= 0)
            {
                bool f1 = (qtParUtTastiereIllum.Value == 1 || qtParUtTastiereIllum.Value == 3);
                bool f2 = (qtParUtTastiereIllum.Value == 2 || qtParUtTastiereIllum.Value == 3);

                eeprom.regolTastUtente[_Km].regolazioniUtente[0].SetAt(5, f1);
                eeprom.regolTastUtente[_Km].regolazioniUtente[0].SetAt(6, f2);

                // accendo se necessario un eventuale flag di modifica (o sola lettura)
                if (monitor_mode)
                {
                    AddToSync(eeprom.regolTastUtente[_Km].regolazioniUtente[0], qtParUtTastiereIllum);
                    qtParUtTastiereIllum.ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Shows the selected touch actuator's user number and emergency bit from attuat2user. The
        /// settings panel is enabled only if the actuator's item is checked.
        /// </summary>
        private void chkLstTouch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chkLstTouch.SelectedItem == null)
            {
                return;
            }

            // The key indexes attuat2user and is also passed to GetItemChecked as a list position,
            // so keys must match the item order.
            int sel = (int)((CmbItem)chkLstTouch.SelectedItem).chiave;

            FillNumericUD_NOFF(numAccessoUtente, eeprom.attuat2user[sel], 0, Bik3EEprom.MAX_UTENTI, 127, 0, true);

            // Bit 7 is the emergency flag. FillNumericUD_NOFF is called with 127 for the same
            // bitmap.
            FillCheckBox(chkTouchEmergenza, eeprom.attuat2user[sel], 7);

            // se non ho abilitato l'attuatore non mostro le sue impostazioni
            pnlAccessi.Enabled = chkLstTouch.GetItemChecked(sel);
        }


        /// <summary>
        /// ItemCheck is raised before the checked state changes, so e.NewValue gives the state
        /// being set. The selected item's key n selects byte n/8 and bit n%8; for example, n=13
        /// sets bit 5 of attuatEnable[1].
        /// </summary>
        private void chkLstTouch_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (chkLstTouch.SelectedItem == null)
            {
                return;
            }

            int n = (int)((CmbItem)chkLstTouch.SelectedItem).chiave;

            int n1 = n / 8;     // la divisione ha parte intera perche sono entrambi interi
            int n2 = n % 8;


            eeprom.attuatEnable[n1].SetAt(n2, e.NewValue == CheckState.Checked);

            // se non ho abilitato l'attuatore non mostro le sue impostazioni
            pnlAccessi.Enabled = e.NewValue == CheckState.Checked;
        }

        /// <summary>
        /// Bit n of bmp_inswcpu follows the check, where n is the selected index. Nothing is
        /// written when no item is selected.
        /// </summary>
        private void chkLstInseritori_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            {
                int n = chkLstInseritori.SelectedIndex;
                if (n >= 0)
                {
                    eeprom.param_gen.bmp_inswcpu.SetAt(n, e.NewValue == CheckState.Checked);

                    // se non ho abilitato l'attuatore non mostro le sue impostazioni
                    pnlInseritori.Enabled = e.NewValue == CheckState.Checked;
                }
            }
        }

    }

}
