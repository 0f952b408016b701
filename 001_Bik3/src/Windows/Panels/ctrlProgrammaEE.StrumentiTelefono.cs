/*
 * Shows and edits the voice-account settings of eight sectors held in an Ntel EEPROM image, plus
 * the interface setting of the telephone panel. ShowAccountVocale copies each sector's bytes into
 * two checkbox rows and two word-list combo rows, attaches the same Ntel to every combo under the
 * "BITMAP" key, and then hooks telModAccountVocale_Changed, which writes all sixteen combo
 * selections back into those bytes. A word code can need nine bits: the low eight bits sit in
 * account[1] (first combo row) or account[2] (second row), and the ninth sits in bit 4 or bit 5 of
 * account[0]. LoadWordList fills each combo once from a language word-list file.
 * cmbNtelInter_SelectedIndexChanged writes the chosen interface index into the high nibble of a
 * tagged byte and queues that byte for sync in monitor mode.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using static CoreLib.Class.Utils;
using CoreLib.EEProm;

using CalvaTix;

using static Bik3.EEprom.CustomBitmaps;

namespace Bik3.Windows.Panels
{
     public partial class ctrlProgrammaEE : UserControl
     {
        #region PannelloRadioFunzioni
        #region Telefono [TabStrumentiTelefono]
        /// <summary>
        /// Loads the voice-account view for one Ntel, reading settore_account[0..7], one entry per
        /// sector, each using BITMAP_N bytes account[0], account[1] and account[2]. The combos must
        /// be unhooked before their selection is cleared and set; otherwise
        /// telModAccountVocale_Changed would fire mid-update and write half-refreshed values back
        /// into ntel.
        /// </summary>
        private void ShowAccountVocale(Ntel ntel)
        {
            // Row one of checkboxes shows bit 0 of each sector's account[0] byte; FillCheckBox
            // receives the bitmap and the bit index.
            FillCheckBox(chkTelVocSett1, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]), 0);
            FillCheckBox(chkTelVocSett2, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]), 0);
            FillCheckBox(chkTelVocSett3, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]), 0);
            FillCheckBox(chkTelVocSett4, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]), 0);
            FillCheckBox(chkTelVocSett5, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]), 0);
            FillCheckBox(chkTelVocSett6, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]), 0);
            FillCheckBox(chkTelVocSett7, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]), 0);
            FillCheckBox(chkTelVocSett8, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]), 0);

            // Row two shows bit 1 of the same account[0] byte, so this view reads bits 0, 1, 4 and
            // 5 of that byte.
            FillCheckBox(chkTelVovNumS1, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]), 1);
            FillCheckBox(chkTelVovNumS2, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]), 1);
            FillCheckBox(chkTelVovNumS3, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]), 1);
            FillCheckBox(chkTelVovNumS4, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]), 1);
            FillCheckBox(chkTelVovNumS5, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]), 1);
            FillCheckBox(chkTelVovNumS6, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]), 1);
            FillCheckBox(chkTelVovNumS7, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]), 1);
            FillCheckBox(chkTelVovNumS8, ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]), 1);

            // First-row word code, low eight bits taken from account[1].
            int f1 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[1]).IntValue;
            int f2 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[1]).IntValue;
            int f3 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[1]).IntValue;
            int f4 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[1]).IntValue;
            int f5 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[1]).IntValue;
            int f6 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[1]).IntValue;
            int f7 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[1]).IntValue;
            int f8 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[1]).IntValue;
            // Bit 4 of account[0] is the ninth bit of the first-row code. Example: account[1] = 44
            // with bit 4 set gives f1 = 44 + 256 = 300, which must then match a word-list key of
            // 300.
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).GetAt(4)) { f1 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).GetAt(4)) { f2 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).GetAt(4)) { f3 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).GetAt(4)) { f4 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).GetAt(4)) { f5 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).GetAt(4)) { f6 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).GetAt(4)) { f7 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).GetAt(4)) { f8 += 256; }

            // Second-row code, built the same way from account[2], with bit 5 of account[0] adding
            // 256.
            int fs1 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[2]).IntValue;
            int fs2 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[2]).IntValue;
            int fs3 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[2]).IntValue;
            int fs4 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[2]).IntValue;
            int fs5 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[2]).IntValue;
            int fs6 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[2]).IntValue;
            int fs7 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[2]).IntValue;
            int fs8 = ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[2]).IntValue;
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).GetAt(5)) { fs1 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).GetAt(5)) { fs2 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).GetAt(5)) { fs3 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).GetAt(5)) { fs4 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).GetAt(5)) { fs5 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).GetAt(5)) { fs6 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).GetAt(5)) { fs7 += 256; }
            if (((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).GetAt(5)) { fs8 += 256; }

            // Detach the change handler from all eight first-row combos before their items or
            // selection are touched.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF4);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF5);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF6);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF7);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocF8);

            // The word list is loaded only while a combo is empty, so later calls for other Ntel
            // images reuse the same items instead of appending duplicates.
            if (cmbTelVocF1.Items.Count == 0) { LoadWordList(cmbTelVocF1); }
            if (cmbTelVocF2.Items.Count == 0) { LoadWordList(cmbTelVocF2); }
            if (cmbTelVocF3.Items.Count == 0) { LoadWordList(cmbTelVocF3); }
            if (cmbTelVocF4.Items.Count == 0) { LoadWordList(cmbTelVocF4); }
            if (cmbTelVocF5.Items.Count == 0) { LoadWordList(cmbTelVocF5); }
            if (cmbTelVocF6.Items.Count == 0) { LoadWordList(cmbTelVocF6); }
            if (cmbTelVocF7.Items.Count == 0) { LoadWordList(cmbTelVocF7); }
            if (cmbTelVocF8.Items.Count == 0) { LoadWordList(cmbTelVocF8); }

            // Clearing first leaves the combo blank when no item key matches the stored code,
            // instead of keeping the previous Ntel's selection.
            cmbTelVocF1.SelectedItem = null;
            cmbTelVocF2.SelectedItem = null;
            cmbTelVocF3.SelectedItem = null;
            cmbTelVocF4.SelectedItem = null;
            cmbTelVocF5.SelectedItem = null;
            cmbTelVocF6.SelectedItem = null;
            cmbTelVocF7.SelectedItem = null;
            cmbTelVocF8.SelectedItem = null;

            // Linear search by key; the first item whose chiave equals the decoded code is
            // selected. A code of 0 matches the blank item that LoadWordList adds first.
            foreach (CmbItem ci in cmbTelVocF1.Items) { if ((int)ci.chiave == f1) { cmbTelVocF1.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF2.Items) { if ((int)ci.chiave == f2) { cmbTelVocF2.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF3.Items) { if ((int)ci.chiave == f3) { cmbTelVocF3.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF4.Items) { if ((int)ci.chiave == f4) { cmbTelVocF4.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF5.Items) { if ((int)ci.chiave == f5) { cmbTelVocF5.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF6.Items) { if ((int)ci.chiave == f6) { cmbTelVocF6.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF7.Items) { if ((int)ci.chiave == f7) { cmbTelVocF7.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocF8.Items) { if ((int)ci.chiave == f8) { cmbTelVocF8.SelectedItem = ci; break; } }

            // Each combo carries the Ntel it edits under the "BITMAP" key, which the change
            // handler fetches back through its sender.
            gestEventi.AddParametro(cmbTelVocF1, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF2, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF3, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF4, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF5, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF6, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF7, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocF8, "BITMAP", ntel);
            // Handlers are re-attached only after the selection is final, so only later user
            // changes reach telModAccountVocale_Changed.
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF1, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF2, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF3, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF4, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF5, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF6, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF7, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocF8, new EventHandler(telModAccountVocale_Changed));

            // Second-row combos follow the same order as the first row: unhook, load, clear,
            // select, tag, rehook.
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS1);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS2);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS3);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS4);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS5);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS6);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS7);
            gestEventi.UnSet_SelectedIndexChanged(cmbTelVocFS8);

            if (cmbTelVocFS1.Items.Count == 0) { LoadWordList(cmbTelVocFS1); }
            if (cmbTelVocFS2.Items.Count == 0) { LoadWordList(cmbTelVocFS2); }
            if (cmbTelVocFS3.Items.Count == 0) { LoadWordList(cmbTelVocFS3); }
            if (cmbTelVocFS4.Items.Count == 0) { LoadWordList(cmbTelVocFS4); }
            if (cmbTelVocFS5.Items.Count == 0) { LoadWordList(cmbTelVocFS5); }
            if (cmbTelVocFS6.Items.Count == 0) { LoadWordList(cmbTelVocFS6); }
            if (cmbTelVocFS7.Items.Count == 0) { LoadWordList(cmbTelVocFS7); }
            if (cmbTelVocFS8.Items.Count == 0) { LoadWordList(cmbTelVocFS8); }

            cmbTelVocFS1.SelectedItem = null;
            cmbTelVocFS2.SelectedItem = null;
            cmbTelVocFS3.SelectedItem = null;
            cmbTelVocFS4.SelectedItem = null;
            cmbTelVocFS5.SelectedItem = null;
            cmbTelVocFS6.SelectedItem = null;
            cmbTelVocFS7.SelectedItem = null;
            cmbTelVocFS8.SelectedItem = null;

            // Matching uses the fs values, so this row shows the code from account[2] with bit 5
            // as its ninth bit.
            foreach (CmbItem ci in cmbTelVocFS1.Items) { if ((int)ci.chiave == fs1) { cmbTelVocFS1.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS2.Items) { if ((int)ci.chiave == fs2) { cmbTelVocFS2.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS3.Items) { if ((int)ci.chiave == fs3) { cmbTelVocFS3.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS4.Items) { if ((int)ci.chiave == fs4) { cmbTelVocFS4.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS5.Items) { if ((int)ci.chiave == fs5) { cmbTelVocFS5.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS6.Items) { if ((int)ci.chiave == fs6) { cmbTelVocFS6.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS7.Items) { if ((int)ci.chiave == fs7) { cmbTelVocFS7.SelectedItem = ci; break; } }
            foreach (CmbItem ci in cmbTelVocFS8.Items) { if ((int)ci.chiave == fs8) { cmbTelVocFS8.SelectedItem = ci; break; } }

            gestEventi.AddParametro(cmbTelVocFS1, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS2, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS3, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS4, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS5, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS6, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS7, "BITMAP", ntel);
            gestEventi.AddParametro(cmbTelVocFS8, "BITMAP", ntel);
            // Same handler as the first row; it rewrites both rows whichever combo changed.
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS1, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS2, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS3, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS4, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS5, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS6, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS7, new EventHandler(telModAccountVocale_Changed));
            gestEventi.Set_SelectedIndexChanged(cmbTelVocFS8, new EventHandler(telModAccountVocale_Changed));
        }
        /// <summary>
        /// Fills one combo with word codes and labels from the current language's word-list file.
        /// Items stay in the combo for later use, since ShowAccountVocale calls this only when
        /// Items is empty.
        /// </summary>
        private void LoadWordList(ComboBox cmb)
        {
            cmb.SuspendLayout();
            // Sorted makes the combo order items by their displayed text rather than by their
            // order in the file.
            cmb.Sorted = true;

            // Blank entry with key 0, added before the file is read so it exists even when the
            // file is missing or reading fails; selecting it writes code 0.
            cmb.Items.Add(new CmbItem(0, ""));
            try
            {
                // The name joins the current language id with the fixed number 160 under a
                // relative Languages folder, so it resolves against the process working directory.
                string file = ".\\Languages\\" + Bik3Class.mainP.GestoreLingua.language_id + "." + 160 + ".wordlist.lng";
                // A missing file raises no error; the combo then holds only the blank entry.
                if (System.IO.File.Exists(file))
                {
                    // Read as UTF-8, one line at a time until ReadLine returns null at end of
                    // file.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(file, System.Text.Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Tabs become spaces and the text is upper-cased before splitting, so
                            // tab-separated and space-separated lines parse the same way.
                            line = line.Trim().Replace("\t", " ").ToUpper();
                            // A line needs at least two space-separated tokens; blank and
                            // single-token lines are skipped.
                            if (line != "" && line.Split(' ').Length >= 2)
                            {
                                // Token one is the numeric code; GetIntOrZero gives 0 for
                                // non-numeric text, and the voce > 0 check then drops such lines.
                                int voce = QConvert.GetIntOrZero(line.Split(' ')[0]);
                                // Only token two becomes the label; any further words on the line
                                // are not kept.
                                string voce_testo = line.Split(' ')[1].Trim();

                                // Only positive codes become items, so key 0 belongs to the blank
                                // entry alone.
                                if (voce > 0)
                                {
                                    // When GetDescrizioneFonia returns non-empty text for voce
                                    // minus 376, that text replaces the file label. Example: code
                                    // 400 looks up entry 24.
                                    string idext = GetDescrizioneFonia(voce - 376);
                                    if (idext != "") { voce_testo = idext; }
                                    // The key is the numeric code that ShowAccountVocale matches
                                    // against its decoded nine-bit value.
                                    cmb.Items.Add(new CmbItem(voce, voce_testo));
                                }

                            }
                        }
                    }
                }

            }
            catch { }

            // Pairs with SuspendLayout at the top and is reached even when reading threw, because
            // the catch swallows the exception.
            cmb.ResumeLayout();

        }

        /// <summary>
        /// Writes all sixteen combo selections back into the Ntel tagged on the sender. It ignores
        /// which combo fired and recomputes every sector, so one change also rewrites the other
        /// fifteen codes from what the combos currently show.
        /// </summary>
        private void telModAccountVocale_Changed(object sender, EventArgs e)
        {
            // ntel stays null when the sender is neither a CheckBox nor a ComboBox.
            Ntel ntel = null;
            // The tagged object is cast to Ntel, the type ShowAccountVocale stores under this key.
            if (sender is CheckBox) { ntel = (Ntel)gestEventi.GetParametro((CheckBox)sender, "BITMAP", new BITMAP8()); }
            else if (sender is ComboBox) { ntel = (Ntel)gestEventi.GetParametro((ComboBox)sender, "BITMAP", new BITMAP8()); }

            // Any exception during the write-back, including one from a null ntel, is swallowed,
            // and bytes already written stay changed.
            try
            {
                //---- BIT9 (MSB!)
                // Primo 1 [BIT 4]
                // Secondo 2 [BIT 5]
                int index1_value = 0;
                int index2_value = 0;
                int index3_value = 0;
                int index4_value = 0;
                int index5_value = 0;
                int index6_value = 0;
                int index7_value = 0;
                int index8_value = 0;
                int index1s_value = 0;
                int index2s_value = 0;
                int index3s_value = 0;
                int index4s_value = 0;
                int index5s_value = 0;
                int index6s_value = 0;
                int index7s_value = 0;
                int index8s_value = 0;

                // A combo with no selection writes code 0, the same as choosing the blank item.
                if (cmbTelVocF1.SelectedItem != null) { index1_value = (int)((CmbItem)cmbTelVocF1.SelectedItem).chiave; }
                if (cmbTelVocF2.SelectedItem != null) { index2_value = (int)((CmbItem)cmbTelVocF2.SelectedItem).chiave; }
                if (cmbTelVocF3.SelectedItem != null) { index3_value = (int)((CmbItem)cmbTelVocF3.SelectedItem).chiave; }
                if (cmbTelVocF4.SelectedItem != null) { index4_value = (int)((CmbItem)cmbTelVocF4.SelectedItem).chiave; }
                if (cmbTelVocF5.SelectedItem != null) { index5_value = (int)((CmbItem)cmbTelVocF5.SelectedItem).chiave; }
                if (cmbTelVocF6.SelectedItem != null) { index6_value = (int)((CmbItem)cmbTelVocF6.SelectedItem).chiave; }
                if (cmbTelVocF7.SelectedItem != null) { index7_value = (int)((CmbItem)cmbTelVocF7.SelectedItem).chiave; }
                if (cmbTelVocF8.SelectedItem != null) { index8_value = (int)((CmbItem)cmbTelVocF8.SelectedItem).chiave; }
                if (cmbTelVocFS1.SelectedItem != null) { index1s_value = (int)((CmbItem)cmbTelVocFS1.SelectedItem).chiave; }
                if (cmbTelVocFS2.SelectedItem != null) { index2s_value = (int)((CmbItem)cmbTelVocFS2.SelectedItem).chiave; }
                if (cmbTelVocFS3.SelectedItem != null) { index3s_value = (int)((CmbItem)cmbTelVocFS3.SelectedItem).chiave; }
                if (cmbTelVocFS4.SelectedItem != null) { index4s_value = (int)((CmbItem)cmbTelVocFS4.SelectedItem).chiave; }
                if (cmbTelVocFS5.SelectedItem != null) { index5s_value = (int)((CmbItem)cmbTelVocFS5.SelectedItem).chiave; }
                if (cmbTelVocFS6.SelectedItem != null) { index6s_value = (int)((CmbItem)cmbTelVocFS6.SelectedItem).chiave; }
                if (cmbTelVocFS7.SelectedItem != null) { index7s_value = (int)((CmbItem)cmbTelVocFS7.SelectedItem).chiave; }
                if (cmbTelVocFS8.SelectedItem != null) { index8s_value = (int)((CmbItem)cmbTelVocFS8.SelectedItem).chiave; }

                // A code above 255 sets bit 4 of account[0] and keeps the remainder for
                // account[1]; otherwise bit 4 is cleared. Example: 300 sets bit 4 and stores 44,
                // the inverse of the decoding in ShowAccountVocale. The eight account[1] writes
                // follow after all eight bit updates.
                if (index1_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).SetAt(4, true); index1_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).SetAt(4, false); }
                if (index2_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).SetAt(4, true); index2_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).SetAt(4, false); }
                if (index3_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).SetAt(4, true); index3_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).SetAt(4, false); }
                if (index4_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).SetAt(4, true); index4_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).SetAt(4, false); }
                if (index5_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).SetAt(4, true); index5_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).SetAt(4, false); }
                if (index6_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).SetAt(4, true); index6_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).SetAt(4, false); }
                if (index7_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).SetAt(4, true); index7_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).SetAt(4, false); }
                if (index8_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).SetAt(4, true); index8_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).SetAt(4, false); }

                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[1]).IntValue = index1_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[1]).IntValue = index2_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[1]).IntValue = index3_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[1]).IntValue = index4_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[1]).IntValue = index5_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[1]).IntValue = index6_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[1]).IntValue = index7_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[1]).IntValue = index8_value;

                // Second-row codes are split the same way, with bit 5 of account[0] as the ninth
                // bit and account[2] receiving the low eight bits.
                if (index1s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).SetAt(5, true); index1s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[0]).SetAt(5, false); }
                if (index2s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).SetAt(5, true); index2s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[0]).SetAt(5, false); }
                if (index3s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).SetAt(5, true); index3s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[0]).SetAt(5, false); }
                if (index4s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).SetAt(5, true); index4s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[0]).SetAt(5, false); }
                if (index5s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).SetAt(5, true); index5s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[0]).SetAt(5, false); }
                if (index6s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).SetAt(5, true); index6s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[0]).SetAt(5, false); }
                if (index7s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).SetAt(5, true); index7s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[0]).SetAt(5, false); }
                if (index8s_value > 255) { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).SetAt(5, true); index8s_value -= 256; }
                else { ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[0]).SetAt(5, false); }

                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[0].account[2]).IntValue = index1s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[1].account[2]).IntValue = index2s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[2].account[2]).IntValue = index3s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[3].account[2]).IntValue = index4s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[4].account[2]).IntValue = index5s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[5].account[2]).IntValue = index6s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[6].account[2]).IntValue = index7s_value;
                ((CoreLib.EEProm.BITMAP_N)ntel.settore_account[7].account[2]).IntValue = index8s_value;

            }
            catch { }
        }
        #endregion

        #region Eventi [TabStrumentiProgramma]

        /// <summary>
        /// Stores the index selected in cmbNtelInter in the upper four bits of the byte tagged on
        /// that combo under "BITMAP".
        /// </summary>
        private void cmbNtelInter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When no protocol is selected, any interface index is accepted.
            if (cmbNetlProto.SelectedItem != null)
            {
                // When the protocol combo's key is 7, only interface indices 1, 4 and 5 are
                // accepted; any other index is replaced by 1, and this pass returns without
                // writing.
                if ((int)((CmbItem)cmbNetlProto.SelectedItem).chiave == 7)
                {
                    if (cmbNtelInter.SelectedIndex != 1 && cmbNtelInter.SelectedIndex != 4 && cmbNtelInter.SelectedIndex != 5)
                    {
                        // Setting SelectedIndex to a new value raises SelectedIndexChanged again,
                        // so if this handler is subscribed, the second pass finds index 1 allowed
                        // and writes it.
                        cmbNtelInter.SelectedIndex = 1; return;
                    }
                }
            }

            // The byte edited here is the object tagged on cmbNtelInter under "BITMAP".
            BITMAP8 bmp = (BITMAP8)gestEventi.GetParametro(cmbNtelInter, "BITMAP", new BITMAP8());
            // Shift into the high nibble. Example: index 3 gives a = 48 (0x30).
            int a = cmbNtelInter.SelectedIndex << 4;
            BITMAP8 d = (BITMAP8)(new BITMAP8()).FromInt(a);
            // AND with 15 clears the high nibble and keeps the low four bits, and the next line's
            // OR inserts the shifted index. Example: byte 0x2B with index 3 becomes 0x0B, then
            // 0x3B. CopyFrom writes each result back into bmp.
            bmp.CopyFrom(bmp.GetAND((new BITMAP8()).FromInt(15)));
            bmp.CopyFrom(bmp.GetOR(d));

            // In monitor mode the changed byte is also passed to AddToSync together with its
            // combo, and the combo text takes color_modify to mark the edited field.
            if (monitor_mode)
            {
                AddToSync(bmp, cmbNtelInter);
                cmbNtelInter.ForeColor = color_modify;
            }

            
        }

        private void SetEventiFast(bool enable)
        {
        }

        #endregion
        #endregion

     }
}
