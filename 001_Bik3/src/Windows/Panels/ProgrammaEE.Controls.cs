/*
 * Shows EEPROM bitmap values in the WinForms controls of the ctrlProgrammaEE panel and attaches
 * the handlers that react to edits. Most Fill methods follow one sequence: detach the control's
 * change handler through gestEventi, write the control's value from the bitmap, store the bitmap
 * and options against the control with gestEventi.AddParametro under fixed string keys, then
 * attach the handler again. The DataGridView methods keep a per-column "COLUMN_LOADED_" key, so
 * the first call for a column sets it up and adds rows, and later calls only refresh cell values.
 * cmbScenarioOp_SelectedIndexChanged changes the range of the NumericUpDown stored in the combo's
 * Tag to match the chosen option bits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bik3.Class;
using Bik3.EEprom;
using CoreLib.EEProm;
using static CoreLib.Class.Utils;
using Bik3.MyUserControls;
using System.Drawing;
using CoreLib;

namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : UserControl, PreShowMethod
    {
        #region *** Metodi FORM ***

        #region *** CMB ***
        /// <summary>
        /// Resets the range of the NumericUpDown in the combo's Tag from the selected option byte.
        /// The box is enabled first, so only an option value of 0 leaves it disabled. Every range
        /// is filled with oc_style true, so the box shows stored values shifted up by one.
        /// </summary>
        private void cmbScenarioOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            BITMAP8 scenarioOp = ((BITMAP8)((FlagContainer)(cmb.SelectedItem)).flag);
            // The "OP_NUM" parameter is the bitmap that the NumericUpDown reads and writes. A null
            // default comes back when the key was never stored, and the range update is then
            // skipped.
            BITMAP8 flag_n = (BITMAP8)gestEventi.GetParametro(cmb, "OP_NUM", null);
            NumericUpDown nud_elemento = (NumericUpDown)cmb.Tag;
            nud_elemento.Enabled = true;
            int ocmax = Bik3EEprom.MAX_OC;
            if ((scenarioOp != null) && (nud_elemento != null) && (flag_n != null))
            {
                // The masks are tested from the widest to the narrowest, because the wider
                // patterns contain the narrower ones. For example, 0xC0 must be tested before
                // 0x40. A value of 0x70 ANDed with 0xC0 gives 0x40, which fails, and ANDed with
                // 0x50 gives 0x50, which matches, so the range is 0 to 15. A value of 0x30 falls
                // through to the 0x30 test and gets the MAX_ZONE range.
                if (scenarioOp.IntValue == 0)
                    nud_elemento.Enabled = false;
                else if (scenarioOp.GetAND(0xC0).IntValue == 0xC0)
                    FillNumericUD(nud_elemento, flag_n, 0, Bik3EEprom.MAX_SCENARI, true);
                else if (scenarioOp.GetAND(0x50).IntValue == 0x50)
                    FillNumericUD(nud_elemento, flag_n, 0, 15, true);
                else if (scenarioOp.GetAND(0x40).IntValue == 0x40)
                    FillNumericUD(nud_elemento, flag_n, 0, Bik3EEpromV2.MAX_STANZE, true);
                else if (scenarioOp.GetAND(0x30).IntValue == 0x30)
                    FillNumericUD(nud_elemento, flag_n, 0, Bik3EEprom.MAX_ZONE, true);
                else if (scenarioOp.GetAND(0x20).IntValue == 0x20)
                    FillNumericUD(nud_elemento, flag_n, 0, ocmax, true);
                else if (scenarioOp.GetAND(0x10).IntValue == 0x10)
                    FillNumericUD(nud_elemento, flag_n, 0, Bik3EEprom.MAX_SETTORI, true);
            }
            // For the 0x50 option the tooltip lists fifteen lines, "1 --> name" up to "15 -->
            // name". Line k shows getOcTypeIconName(k - 1), so the number shown matches the
            // shifted value in the box.
            if (scenarioOp.GetAND(0x50).IntValue == 0x50)
            {
                string ss = "";
                for (int i = 0; i < 15; i++)
                    ss += (i + 1) + " --> " + getOcTypeIconName(i) + "\n";
                toolTip.SetToolTip(nud_elemento, ss );
            }
        }
        #endregion

        #region *** CHK ***
        /// <summary>
        /// Shows one bit of the bitmap as a check box, inverted when inverti_flag is set. A call
        /// with three arguments binds to the overload below, because C# prefers the candidate that
        /// needs no omitted optional parameter. A null bitmap leaves the check box untouched.
        /// </summary>
        void FillCheckBox(CheckBox chk, CoreLib.EEProm.BITMAP_N bitmap, int numero_bit, bool inverti_flag = false)
        {
            if (bitmap != null)
            {
                // The handler is detached before Checked is written and attached again afterwards,
                // so the value loaded here is written while chk_CheckedChanged is not hooked.
                gestEventi.UnSet_CheckedChanged(chk);
                chk.ForeColor = SystemColors.ControlText;
                bool v = bitmap.GetAt(numero_bit);
                if (inverti_flag)
                    v = !v;
                if (v)
                    chk.Checked = true;
                else
                    chk.Checked = false;
                // The bitmap, the bit index and the inversion flag are stored against the check
                // box under these keys, so that each control carries its own target.
                gestEventi.AddParametro(chk, "bitmap", bitmap);
                gestEventi.AddParametro(chk, "numero_bit", numero_bit);
                gestEventi.AddParametro(chk, "inverti_flag", inverti_flag);
                gestEventi.Set_CheckedChanged(chk, new System.EventHandler(this.chk_CheckedChanged));
            }
        }

        /// <summary>
        /// Same as the overload above but without inversion, and no "inverti_flag" key is stored.
        /// If the control had an inversion flag stored from an earlier call, that entry is not
        /// overwritten here.
        /// </summary>
        void FillCheckBox(CheckBox chk, CoreLib.EEProm.BITMAP_N bitmap, int numero_bit)
        {
            if (bitmap != null)
            {
                gestEventi.UnSet_CheckedChanged(chk);
                chk.ForeColor = SystemColors.ControlText;
                if (bitmap.GetAt(numero_bit))
                    chk.Checked = true;
                else
                    chk.Checked = false;
                gestEventi.AddParametro(chk, "bitmap", bitmap);
                gestEventi.AddParametro(chk, "numero_bit", numero_bit);
                gestEventi.Set_CheckedChanged(chk, new System.EventHandler(this.chk_CheckedChanged));
            }
        }

        /// <summary>
        /// Unlike the check box version, the parameters are stored before Checked is written, and
        /// the ForeColor is left unchanged.
        /// </summary>
        void FillRadioButton(RadioButton rdb, CoreLib.EEProm.BITMAP_N bitmap, int numero_bit)
        {
            if (bitmap != null)
            {
                gestEventi.UnSet_CheckedChanged(rdb);
                gestEventi.AddParametro(rdb, "bitmap", bitmap);
                gestEventi.AddParametro(rdb, "numero_bit", numero_bit);
                if (bitmap.GetAt(numero_bit))
                    rdb.Checked = true;
                else
                    rdb.Checked = false;
                gestEventi.Set_CheckedChanged(rdb, new System.EventHandler(this.rdb_CheckedChanged));
            }
        }
        #endregion

        #region *** CHKLISTBOX ***
        /// <summary>
        /// Builds one item per flag, and every item wraps the same bitmap. FlagContainer.Get()
        /// decides whether an item starts checked. The list is cleared first, so repeated calls
        /// replace the items instead of adding to them.
        /// </summary>
        void FillCheckListBox(CheckedListBox chkLst, CoreLib.EEProm.BITMAP_N bitmap, CoreLib.EEProm.BITMAP_N[] flag)
        {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();
            // A QCheckedListBox keeps extra per-item state, which is reset together with the item
            // list.
            if (chkLst is QCheckedListBox)
                ((QCheckedListBox)chkLst).ResetCustomProperty();
            for (int i = 0; i < flag.Length; i++)
            {
                FlagContainer fc = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                chkLst.Items.Add(fc, fc.Get());
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new System.Windows.Forms.ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();

            // The mouse-down handler and the context menu mnuChek are attached after the items are
            // loaded.
            gestEventi.Set_MouseDown(chkLst, new System.Windows.Forms.MouseEventHandler(this.Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);
        }
        /// <summary>
        /// Spreads the flags over an array of bitmaps, pairing the flags one after another with the
        /// bits of each bitmap. With one-byte bitmaps and 12 flags, bitmap[0] gets flags 0 to 7 and
        /// bitmap[1] gets flags 8 to 11. The last four bits advance element but add no item.
        /// </summary>
        void FillCheckListBox(CheckedListBox chkLst, CoreLib.EEProm.BITMAP_N[] bitmap, CoreLib.EEProm.BITMAP_N[] flag)
        {
            gestEventi.UnSet_ItemCheckEventHandler(chkLst);
            chkLst.SuspendLayout();
            chkLst.Items.Clear();
            int element = 0;
            // The outer bound, flag.Length / 8, does not depend on the width of each bitmap. With
            // 12 flags it visits numByte 0 and 1. Flags left over because the bitmap array is too
            // short get no item.
            for (int numByte = 0; numByte <= flag.Length / 8; numByte++)
            {
                if (bitmap.Length > numByte)
                {
                    for (int bit = 0; bit < bitmap[numByte].ByteCount * 8; bit++)
                    {
                        if (element < flag.Length)
                        {
                            FlagContainer fc = new FlagContainer(bitmap[numByte], flag[element], flag[element].Descrizione);
                            chkLst.Items.Add(fc, fc.Get());
                        }
                        element++;
                    }
                }
            }
            gestEventi.Set_ItemCheckEventHandler(chkLst, new System.Windows.Forms.ItemCheckEventHandler(this.chkList_ItemCheck));
            chkLst.ResumeLayout();

            gestEventi.Set_MouseDown(chkLst, new System.Windows.Forms.MouseEventHandler(this.Memorizza_MouseDown));
            gest_context.AddContextToCheckListBox(chkLst, mnuChek);

        }



        #endregion

        #region *** COMBOBOX ***
        /// <summary>
        /// Delegates with use_mask false. The 0xFFFF mask is stored, but it plays no part in
        /// picking the selection.
        /// </summary>
        void FillComboBox(ComboBox cmb, CoreLib.EEProm.BITMAP_N bitmap, CoreLib.EEProm.BITMAP_N[] flag)
        {
            FillComboBox(cmb, bitmap, flag, false, 0xFFFF);
        }

        /// <summary>
        /// Fills the combo with one item per flag and selects the item that matches the bitmap.
        /// There is no break, so if several flags match, the last one stays selected. If none
        /// match, the cleared list keeps no selection.
        /// </summary>
        void FillComboBox(ComboBox cmb, CoreLib.EEProm.BITMAP_N bitmap, CoreLib.EEProm.BITMAP_N[] flag, bool use_mask, int mask)
        {
            gestEventi.UnSet_SelectedIndexChanged(cmb);
            cmb.SuspendLayout();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;

            cmb.ForeColor = SystemColors.ControlText;

            cmb.Items.Clear();
            for (int i = 0; i < flag.Length; i++)
            {
                FlagContainer fc = new FlagContainer(bitmap, flag[i], flag[i].Descrizione);
                cmb.Items.Add(fc);
                // With a mask, only the masked bits are compared, on copies of the bitmap and of
                // the flag sized to the bitmap. For example, with mask 0x0F, a bitmap of 0x35 and
                // a flag of 0x05 both give 0x05, so that item is selected.
                if (use_mask)
                {
                    BITMAP_N b1 = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N b2 = new BITMAP_N(bitmap.ByteCount * 8);
                    BITMAP_N msk = new BITMAP_N(bitmap.ByteCount * 8).FromInt(mask);
                    b1.CopyFrom(bitmap);
                    b2.CopyFrom(flag[i]);
                    if (b1.GetAND(msk).IntValue == b2.GetAND(msk).IntValue)
                        cmb.SelectedIndex = i;
                }
                else if (fc.Uguale())
                    cmb.SelectedIndex = i;
            }
            // USE_MASK and MASK are stored so that the selection handler can apply the same
            // comparison.
            gestEventi.AddParametro(cmb, "USE_MASK", use_mask);
            gestEventi.AddParametro(cmb, "MASK", mask);
            gestEventi.Set_SelectedIndexChanged(cmb, new System.EventHandler(this.cmb_SelectedIndexChanged));
            cmb.ResumeLayout();
        }
        #endregion

        #region *** QTRACKBAR ***
        /// <summary>
        /// MinValue and MaxValue are set before Value, so the bitmap's integer is placed within the
        /// new bounds. The bitmap itself is also handed to the track bar.
        /// </summary>
        void FillQTRackBar(QTrackBar qtb, CoreLib.EEProm.BITMAP_N bitmap, Int32 minimo, Int32 massimo)
        {
            gestEventi.UnSet_ChangeValueEvent(qtb);
            qtb.SuspendLayout();
            qtb.MinValue = minimo;
            qtb.MaxValue = massimo;
            qtb.Bitmap = bitmap;
            qtb.Value = bitmap.ToInt();
            gestEventi.Set_ChangeValueEvent(qtb, new System.EventHandler(this.QTrackBar_ValueChange));
            qtb.ResumeLayout();
        }
        #endregion

        #region *** NUD ***
        /// <summary>
        /// Plain variant: the box shows the bitmap's integer as it is.
        /// </summary>
        void FillNumericUD(NumericUpDown nud, CoreLib.EEProm.BITMAP_N bitmap, Int32 minimo, Int32 massimo)
        {
            FillNumericUD(nud, bitmap, minimo, massimo, false);
        }

        /// <summary>
        /// With oc_style, a bitmap whose bits are all set (its NOT is zero) is shown as 0, and any
        /// other value is shown as stored + 1. For a one-byte bitmap, 0xFF shows 0 and 0x04 shows
        /// 5.
        /// </summary>
        void FillNumericUD(NumericUpDown nud, CoreLib.EEProm.BITMAP_N bitmap, Int32 minimo, Int32 massimo, bool oc_style)
        {
            // The tooltip shows the allowed range, for example "0...15".
            toolTip.SetToolTip(nud, String.Format("{0}...{1}", minimo, massimo));
            gestEventi.UnSet_ValueChanged(nud);
            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);

            nud.ForeColor = SystemColors.ControlText;

            // Minimum and Maximum are set before Value. The NumericUpDown Value setter throws when
            // the value lies outside that range, and the catch below handles it.
            nud.Minimum = minimo;
            nud.Maximum = massimo;
            try
            {
                if (oc_style)
                {
                    if (bitmap.GetNOT().IntValue == 0)
                        nud.Value = 0;
                    else
                        nud.Value = (decimal)bitmap.ToInt() + 1;
                }
                else
                    nud.Value = bitmap.ToInt();
            }
            catch
            {
                // Out-of-range data is logged with the control's name, and the box falls back to
                // minimo instead of failing the whole fill.
                Bik3Class.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                nud.Value = (Decimal)minimo;
            }
            gestEventi.Set_ValueChanged(nud, new System.EventHandler(this.NumericUpDown_ValueChange));
        }

        /// <summary>
        /// Reads a bit field: the masked bits are shifted down by l_shift. With mask 0xF0, l_shift
        /// 4 and a stored 0x35, the box shows 3. The mask and the shift are stored so that edits
        /// can be written back into the same field.
        /// </summary>
        void FillNumericUD(NumericUpDown nud, CoreLib.EEProm.BITMAP_N bitmap, Int32 minimo, Int32 massimo, Int32 mask, Int32 l_shift, bool oc_style)
        {
            toolTip.SetToolTip(nud, String.Format("{0}...{1}", minimo, massimo));
            gestEventi.UnSet_ValueChanged(nud);

            nud.ForeColor = SystemColors.ControlText;

            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);

            gestEventi.AddParametro(nud, "mask", mask);
            gestEventi.AddParametro(nud, "l_shift", l_shift);

            nud.Minimum = minimo;
            nud.Maximum = massimo;
            try
            {
                int v = (bitmap.ToInt() & mask) >>l_shift;
                // In oc_style, a field whose masked bits are all set shows 0. With mask 0xF0, a
                // stored 0xF5 gives NOT 0x0A, and ANDed with 0xF0 that is zero, so the box shows
                // 0. Any other field shows its value + 1.
                if (oc_style)
                    if (bitmap.GetNOT().GetAND(mask).IntValue == 0)
                        v = 0;
                    else
                        v++;
                nud.Value = v;
            }
            catch
            {
                Bik3Class.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                // On out-of-range data the box falls back to nud.Minimum, which was set just above
                // to minimo.
                nud.Value = nud.Minimum;
            }
            gestEventi.Set_ValueChanged(nud, new System.EventHandler(this.NumericUpDown_ValueChange));
        }

        /// <summary>
        /// Like the masked variant, but it always adds one and never maps an all-ones field to 0.
        /// With mask 0x0F, l_shift 0 and a stored 0x0F, the box shows 16. oc_style is stored under
        /// both "oc_style" and "oc_style2".
        /// </summary>
        void FillNumericUD_NOFF(NumericUpDown nud, CoreLib.EEProm.BITMAP_N bitmap, Int32 minimo, Int32 massimo, Int32 mask, Int32 l_shift, bool oc_style)
        {
            toolTip.SetToolTip(nud, String.Format("{0}...{1}", minimo, massimo));
            gestEventi.UnSet_ValueChanged(nud);

            nud.ForeColor = SystemColors.ControlText;

            gestEventi.AddParametro(nud, "bitmap", bitmap);
            gestEventi.AddParametro(nud, "oc_style", oc_style);
            gestEventi.AddParametro(nud, "oc_style2", oc_style);

            gestEventi.AddParametro(nud, "mask", mask);
            gestEventi.AddParametro(nud, "l_shift", l_shift);

            nud.Minimum = minimo;
            nud.Maximum = massimo;
            try
            {
                int v = (bitmap.ToInt() & mask) >>l_shift;
                v++;
                nud.Value = v;
            }
            catch
            {
                Bik3Class.mainP.GestoreLog.WriteLine("Controllo NumericUpDown impostato al valore minimo per inconsistenza dati. Nome controllo=" + nud.Name);
                nud.Value = nud.Minimum;
            }
            gestEventi.Set_ValueChanged(nud, new System.EventHandler(this.NumericUpDown_ValueChange));
        }
        #endregion

        #region *** TEXTBOX ***
        /// <summary>
        /// Plain variant, with only_numeric false.
        /// </summary>
        void FillStringTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            FillStringTextBox(txt, buff, false);
        }

        /// <summary>
        /// Shows the buffer as ASCII text, one character per byte, so MaxLength equals the buffer
        /// length. ONLY_NUMERIC is stored next to the buffer so that the edit handler applies the
        /// same rule.
        /// </summary>
        void FillStringTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff, bool only_numeric)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = CoreLib.EEProm.BITMAP8.GetAsciiString(buff,only_numeric);
            gestEventi.AddParametro(txt, "ONLY_NUMERIC", only_numeric);
            gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }


        /// <summary>
        /// Same as the text variant but read with GetAsciiString's third argument set to true, and
        /// edits go to txt_TextChanged_fullPassword.
        /// </summary>
        void FillFullPasswordTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = CoreLib.EEProm.BITMAP8.GetAsciiString(buff, false, true);
            gestEventi.AddParametro(txt, "ONLY_NUMERIC", false);
            gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_fullPassword));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }


        /// <summary>
        /// Delegates with cross_nible false.
        /// </summary>
        void FillNumericStringTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            FillNumericStringTextBox(txt, buff, false);
        }

        /// <summary>
        /// Shows each byte as two nibble digits, so MaxLength is twice the buffer length: a 4-byte
        /// buffer allows 8 digits. With cross_nible, NOFILL is stored and the text is rebuilt with
        /// the cross-nibble layout, which replaces the text written first.
        /// </summary>
        void FillNumericStringTextBox(TextBox txt, BITMAP8[] buff, bool cross_nible)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = CoreLib.EEProm.BITMAP8.GetNibbleNumericString(buff);
            if (!cross_nible)
            {
                gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric));
                txt.Text = CoreLib.EEProm.BITMAP8.GetNibbleNumericString(buff);
            }
            else
            {
                gestEventi.AddParametro(txt, "NOFILL", true);
                gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric_cross));
                txt.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(buff);
            }
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }


        /// <summary>
        /// Shows the code with digits and A to F. The text is written before any handler is
        /// touched, because edits are handled on LostFocus rather than on TextChanged. When
        /// SHOW_USERCODES is set, the password masking is turned off; otherwise the control keeps
        /// its current setting.
        /// </summary>
        void FillCode_AF_TextBoxZeroPad(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            {
                txt.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericAnd_A_F_String(buff);
                if (Bik3Class.SHOW_USERCODES)
                    txt.UseSystemPasswordChar = false;
            }
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            gestEventi.Set_LostFocus(txt, new System.EventHandler(this.txt_lost_focus_code_af));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }

        /// <summary>
        /// Delegates without zero padding.
        /// </summary>
        void FillCodeStringTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            FillCodeStringTextBox(txt, buff, false);            
        }

        /// <summary>
        /// Same as above, with the ZEROPAD parameter stored.
        /// </summary>
        void FillCodeStringTextBoxZeroPad(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            FillCodeStringTextBox(txt, buff, true);
        }

        /// <summary>
        /// Shows the buffer as cross-nibble digits, two per byte. The ZEROPAD key is only added
        /// when zero_pad is true and is never removed here.
        /// </summary>
        void FillCodeStringTextBox(TextBox txt, CoreLib.EEProm.BITMAP8[] buff, bool zero_pad)
        {
            gestEventi.UnSet_TextChanged(txt);
            txt.ForeColor = SystemColors.ControlText;
            if (Bik3Class.SHOW_USERCODES)
                txt.UseSystemPasswordChar = false;
            txt.MaxLength = buff.Length * 2;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = CoreLib.EEProm.BITMAP8.GetCrossNibbleNumericString(buff); 
            if (zero_pad)
                gestEventi.AddParametro(txt, "ZEROPAD", true);
            gestEventi.Set_TextChanged(txt, new System.EventHandler(this.txt_TextChanged_numeric_cross));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
        }


        void FillIp4Address(TextBox txt, CoreLib.EEProm.BITMAP8[] buff)
        {
            gestEventi.UnSet_LostFocus(txt);
            txt.ForeColor = SystemColors.ControlText;
            txt.MaxLength = 15;
            gestEventi.AddParametro(txt, "bitmap", buff);
            txt.Text = CoreLib.EEProm.BITMAP8.GetIP4AddressString(buff);
            gestEventi.Set_LostFocus(txt, new System.EventHandler(this.txt_TextChanged_ip4_address));
            gestEventi.Set_Click(txt, new System.EventHandler(this.txt_Click));
            
        }
        #endregion

        #region *** DATAGRID ***
        /// <summary>
        /// A click selects the whole text, so the next keystrokes replace the old value.
        /// </summary>
        private void txt_Click(object sender, EventArgs e)
        {
            if (sender is TextBox)
            {
                ((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
            }
        }

        /// <summary>
        /// Turns the flags' descriptions into row labels in flag order.
        /// </summary>
        void FillDataGridLabel(DataGridView dgv, Int32 numeroColonna, BITMAP_N[] labelName)
        {
            List<string> nl = new List<string>();
            foreach (BITMAP_N n in labelName)
                nl.Add(n.Descrizione);
            FillDataGridLabel(dgv, numeroColonna, nl.ToArray());
        }
        
        /// <summary>
        /// Sets up the column and writes the labels only on the first call for this column. Later
        /// calls, even with different labels, change nothing. Rows are added but never removed, so
        /// rows beyond labelName keep their old content.
        /// </summary>
        void FillDataGridLabel(DataGridView dgv, Int32 numeroColonna, String[] labelName)
        {

            // GetParametro returns 0 when the key is absent, so a column that has never been
            // loaded passes this test.
            if (((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0)) == 0)
            {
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
                try
                {
                    Int32 righeAggiunte = dgv.Rows.Count;
                    Int32 righeDaAggiungere = labelName.Length - righeAggiunte;
                    if (righeDaAggiungere > 0)
                        dgv.Rows.Add(righeDaAggiungere);

                    for (int cnt = 0; cnt < labelName.Length; cnt++)
                    {
                        dgv[numeroColonna, cnt].Value = labelName[cnt];
                    }
                }
                catch { }
                gestEventi.Set_CellValueChanged(dgv, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged));
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.ResumeLayout(true);
                gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
            }


        }

        /// <summary>
        /// Builds one single-bit flag per bit, so row i maps to bit i. A two-byte bitmap gives
        /// sixteen rows, for bits 0 to 15.
        /// </summary>
        void FillDataGridChekBox(DataGridView dgv, Int32 numeroColonna, CoreLib.EEProm.BITMAP_N bitmap)
        {
            // One single-bit flag is built per bit, so row i maps to bit i. A two-byte bitmap
            // gives sixteen rows, for bits 0 to 15.
            CoreLib.EEProm.BITMAP_N[] flag = new CoreLib.EEProm.BITMAP_N[bitmap.ByteCount * 8];
            for (int i = 0; i < bitmap.ByteCount * 8; i++)
            {
                flag[i] = new CoreLib.EEProm.BITMAP_N(bitmap.ByteCount * 8);
                flag[i].SetAt(i, true);
            }
            FillDataGridChekBox(dgv, numeroColonna, bitmap, flag);
        }

        /// <summary>
        /// Fills one check-box column with one row per flag. A row is ticked when the bitmap and
        /// the flag share any set bit: a flag of 0x06 against a bitmap of 0x04 gives true.
        /// </summary>
        void FillDataGridChekBox(DataGridView dgv, Int32 numeroColonna, CoreLib.EEProm.BITMAP_N bitmap, CoreLib.EEProm.BITMAP_N[] flag)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {

                // The first load adds rows and greys out, as read-only, the rows beyond the flag
                // count. If an exception occurs before the loaded marker is set, the next call
                // runs this branch again.
                if (((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0)) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Int32 righeAggiunte = dgv.Rows.Count;
                    Int32 righeDaAggiungere = flag.Length - righeAggiunte;
                    if (righeDaAggiungere > 0)
                        dgv.Rows.Add(righeDaAggiungere);

                    for (int cnt = 0; cnt < flag.Length; cnt++)
                    {

                        if (bitmap.GetAND(flag[cnt]).ToInt() != 0)
                            dgv[numeroColonna, cnt].Value = true;
                        else
                            dgv[numeroColonna, cnt].Value = false;
                    }
                    for (int i = flag.Length; i < dgv.Rows.Count; i++)
                    {
                        dgv[numeroColonna, i].ReadOnly = true;
                        dgv[numeroColonna, i].Style.BackColor = Color.LightGray;
                    }


                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                }
                else
                {
                    // Later loads only rewrite the values and set the flag rows back to a white
                    // background. The row count and the greyed rows stay as they were.
                    for (int cnt = 0; cnt < flag.Length; cnt++)
                    {
                        dgv[numeroColonna, cnt].Style.BackColor = Color.White;
                        if (bitmap.GetAND(flag[cnt]).ToInt() != 0)
                            dgv[numeroColonna, cnt].Value = true;
                        else
                            dgv[numeroColonna, cnt].Value = false;
                    }
                }
                // The column type, the bitmap and the flags are stored under keys that end in the
                // column number, so that dgv_CellValueChanged can tell each column apart.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CHKBOX");
                gestEventi.AddParametro(dgv, "BITMAP_" + numeroColonna, bitmap);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna, flag);

                gestEventi.Set_CellValueChanged(dgv, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);

        }

        /// <summary>
        /// Fills a column with one row per bitmap in the array, each showing the same bit number.
        /// The column is stored with the "CHKBOX2" type.
        /// </summary>
        void FillDataGridChekBox(DataGridView dgv, Int32 numeroColonna, CoreLib.EEProm.BITMAP_N[] bitmap, Int32 numero_bit)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {

                if (((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0)) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;

                    Int32 righeAggiunte = dgv.Rows.Count;
                    Int32 righeDaAggiungere = bitmap.Length - righeAggiunte;
                    if (righeDaAggiungere > 0)
                        dgv.Rows.Add(righeDaAggiungere);



                    for (int cnt = 0; cnt < bitmap.Length; cnt++)
                    {
                        if (bitmap[cnt].GetAt(numero_bit))
                            dgv[numeroColonna, cnt].Value = true;
                        else
                            dgv[numeroColonna, cnt].Value = false;
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);
                }
                else
                {
                    for (int cnt = 0; cnt < bitmap.Length; cnt++)
                    {
                        dgv[numeroColonna, cnt].Style.BackColor = Color.White;
                        if (bitmap[cnt].GetAt(numero_bit))
                            dgv[numeroColonna, cnt].Value = true;
                        else
                            dgv[numeroColonna, cnt].Value = false;
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CHKBOX2");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna, bitmap);
                gestEventi.AddParametro(dgv, "NBIT_" + numeroColonna, numero_bit);

                gestEventi.Set_CellValueChanged(dgv, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);

        }


        /// <summary>
        /// A mask of -1 selects exact matching on the whole value.
        /// </summary>
        void FillDataGridComboBox(DataGridView dgv, Int32 numeroColonna, CoreLib.EEProm.BITMAP_N[] bitmaps, CoreLib.EEProm.BITMAP_N[] flags)
        {
            FillDataGridComboBox(dgv, numeroColonna, bitmaps, flags, -1);
        }

        /// <summary>
        /// Fills a column of combo cells, one row per bitmap, offering every flag's description.
        /// flags must hold at least one entry, because msk is built from flags[0] outside the try,
        /// so an empty array throws to the caller.
        /// </summary>
        void FillDataGridComboBox(DataGridView dgv, Int32 numeroColonna, CoreLib.EEProm.BITMAP_N[] bitmaps, CoreLib.EEProm.BITMAP_N[] flags, int flag_mask)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            
            BITMAP_N msk = new BITMAP_N(flags[0].ByteCount * 8).FromInt(flag_mask);

            try
            {
                if (((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 0)) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Int32 righeAggiunte = dgv.Rows.Count;
                    Int32 righeDaAggiungere = bitmaps.Length - righeAggiunte;
                    if (righeDaAggiungere > 0)
                        dgv.Rows.Add(righeDaAggiungere);
                    
                    

                    for (int cnt = 0; cnt < bitmaps.Length; cnt++)
                    {
                        DataGridViewComboBoxCell cmbC = (DataGridViewComboBoxCell)dgv[numeroColonna, cnt];
                        cmbC.Items.Clear();
                        foreach(BITMAP_N b in flags)
                        {
                            cmbC.Items.Add(b.Descrizione);
                            // A negative flag_mask compares whole values. Otherwise only the
                            // masked bits are compared: with mask 0x0F, a bitmap of 0x23 matches a
                            // flag of 0x03. There is no break here, so on the first load the last
                            // matching flag wins.
                            if (flag_mask< 0 && bitmaps[cnt].ToInt() == b.ToInt())
                                cmbC.Value = b.Descrizione;
                            if(flag_mask>= 0 && bitmaps[cnt].GetAND(msk).IntValue == b.GetAND(msk).IntValue)
                                cmbC.Value = b.Descrizione;

                        }
                    }

                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna, 1);

                }
                else
                {
                    // Later loads keep each cell's existing item list and stop at the first
                    // matching flag. A row with no match keeps its previous value.
                    for (int cnt = 0; cnt < bitmaps.Length; cnt++)
                    {
                        dgv[numeroColonna, cnt].Style.ForeColor = SystemColors.ControlText;
                        DataGridViewComboBoxCell cmbC = (DataGridViewComboBoxCell)dgv[numeroColonna, cnt];
                        foreach(BITMAP_N b in flags)
                        {
                            if (flag_mask < 0 && bitmaps[cnt].ToInt() == b.ToInt())
                            {
                                cmbC.Value = b.Descrizione;
                                break;
                            }
                            if (flag_mask >= 0 && bitmaps[cnt].GetAND(msk).IntValue == b.GetAND(msk).IntValue)
                            {
                                cmbC.Value = b.Descrizione;
                                break;
                            }
                        }


                    }

                }


                // The mask is stored with the type, the bitmaps and the flags, so that a choice
                // made in the grid can be written back with the same comparison.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna, "CMBBOX");
                gestEventi.AddParametro(dgv, "BITMAP[]_" + numeroColonna, bitmaps);
                gestEventi.AddParametro(dgv, "FLAG[]_" + numeroColonna, flags);
                gestEventi.AddParametro(dgv, "MASK_" + numeroColonna, flag_mask);

                gestEventi.Set_CellValueChanged(dgv, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged));

            }
            catch { }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }
        #endregion
		
        #endregion
     }
}
