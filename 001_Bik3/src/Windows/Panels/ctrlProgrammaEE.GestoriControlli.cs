/*
 * Event handlers here turn edits in Windows Forms controls (radio buttons, check boxes, checked
 * lists, combo boxes, track bars, numeric spinners, text boxes and grid cells) into bit changes on
 * the BITMAP_N or BITMAP8 objects each control is linked to through gestEventi parameters. Each
 * handler reads its settings from gestEventi, such as the bitmap, bit number, mask, shift or
 * option flags. It then writes the new value into the bitmap and, when monitor_mode is set and the
 * value changed, queues the bitmap with AddToSync and marks the control with color_modify. The
 * grid fill methods store per-column type and bitmap keys that dgv_CellValueChanged later reads to
 * pick how a cell edit is applied. Spot_OnProgress removes sent bitmaps from need_to_sync.
 * FinalizeSpotMode offers to send pending changes, compares the read-back global CRC with
 * last_sync_eeprom's, saves on a match, and then CloseOnLineConnection stops the online thread and
 * the pa4 link.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Bik3.MyUserControls;
using Bik3.Class;
using static CoreLib.Class.Utils;
using CoreLib.Connections;
using CoreLib.EEProm;
/// 
///Attenzione, questa classe NON monitor solamente un bitmap alla volta,
///ma un qualunque numero di bitmap.
///Per questo motivo ci sono DUE meccanismi di gestione degli eventi sui 
///controlli che fanno da visualizzatori
///
///-primo meccanismo: eventi di monitoraggio BIKX
///-secondo meccanismo: broker degli eventi di tipo generico
///UN tipico esempio e' la programmazione cella.
///IL diverso sistema di gestione eventi e' dovuto all'approccio descrittivo delle
///struttura della EEprom.Visto che tipico di ogni centrale e' la presenza di un numero variabile di celle
///(istanze multiple di strutture fisiche che non possono coincidere con i bitmap definiti dalla documentazione
///tecnica, si e' dovuto implementare un meccanismo di base indipendente dal bitmap physicamente in gestione.
///La connessione tra sotto struttura e bitmap fisici viene data durante l'inserimento dei bitmap tra i bitmap
///da monitorare, queto al fine di poter dinamicamente al caricamento del pannello istallare un INSIEME di bitmaps
///da monitorare o un singolo medesimo bitmap nella infrastruttura del BIKX monitoring system.
///
namespace Bik3.Windows.Panels
{
    public partial class ctrlProgrammaEE : System.Windows.Forms.UserControl, PreShowMethod
    {
        /// <summary>
        /// Fills column numeroColonna with one hex-style string per row, one row per BITMAP8[] in
        /// bitmaps, and registers the column as type TXT_CODE_BOX_AF so dgv_CellValueChanged writes
        /// edits back into the same arrays.
        /// </summary>
        private void FillDataGridCode_AF_String(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
        {
            // Layout is suspended for the whole fill and resumed once at the end, so adding rows
            // and setting many values does not relayout the grid each time.
            dgv.SuspendLayout();
            // The change handler is detached before values are written; otherwise each
            // programmatic cell.Value assignment would run dgv_CellValueChanged, write the value
            // back into the bitmap and, in monitor mode, queue it for sync.
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                // The COLUMN_LOADED_ flag makes setup run once per column: the first call sets
                // sort mode, adds rows and input limits, and later calls only refresh the values.
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    
                    int r_c = dgv.Rows.Count;
                    // Only missing rows are added: with 5 bitmaps and 3 existing rows, 2 are
                    // added; if the grid already has more rows than bitmaps, none are added or
                    // removed.
                    int n_r_c = bitmaps.Length - r_c;
                    
                    if (n_r_c > 0)
                        dgv.Rows.Add(n_r_c);
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
                            
                        if (bitmaps.Length > 0)
                            cell.MaxInputLength = bitmaps[0].Length * 2;
                            
                        // The cast needs each element of bitmaps to be a BITMAP8 array; a failing
                        // cast lands in the catch and leaves the rest of the column unfilled.
                        cell.Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[i]);
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                        // On refresh the color is reset to ControlText, which clears any
                        // color_modify marking left from earlier edits.
                        dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
                        ((DataGridViewTextBoxCell)dgv[numeroColonna, i]).Value = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmaps[i]);
                    }
                }
                // These keys are what dgv_CellValueChanged reads: TIPO_ selects the conversion
                // case and BITMAP[][]_ gives the row's byte array; they are stored on every call,
                // so a refresh can swap in a new array.
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX_AF");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);
                // The handler is attached again only after all values are in place, so only user
                // edits from here on reach the bitmaps.
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            }
            catch
            {
                
            }
            // Fill mode is applied after the try block, so the grid is resized and layout is
            // resumed even when the fill threw.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }
        
        /// <summary>
        /// Same flow as FillDataGridCode_AF_String, but cells hold the digits-only cross-nibble
        /// string and the column is registered as TXT_CODE_BOX, so edits go back through
        /// SetCrossNibbleNumericString.
        /// </summary>
        private void FillDataGridCodeString(DataGridView dgv, int numeroColonna, BITMAP_N[][] bitmaps)
        {
            dgv.SuspendLayout();
            gestEventi.UnSet_CellValueChanged(dgv);
            try
            {
                if ((int)gestEventi.GetParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 0) == 0)
                {
                    dgv.Columns[numeroColonna].SortMode = DataGridViewColumnSortMode.NotSortable;
                    
                    int r_c = dgv.Rows.Count;
                    int n_r_c = bitmaps.Length - r_c;
                    
                    if (n_r_c > 0)
                        dgv.Rows.Add(n_r_c);
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[numeroColonna, i];
                            
                        if (bitmaps.Length > 0)
                            cell.MaxInputLength = bitmaps[0].Length * 2;
                            
                        cell.Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
                    }
                    gestEventi.AddParametro(dgv, "COLUMN_LOADED_" + numeroColonna.ToString(), 1);
                }
                else
                {
                    for (int i = 0; i < bitmaps.Length; i++)
                    {
                        dgv[numeroColonna, i].Style.ForeColor = SystemColors.ControlText;
                        ((DataGridViewTextBoxCell)dgv[numeroColonna, i]).Value = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmaps[i]);
                    }
                }
                gestEventi.AddParametro(dgv, "TIPO_" + numeroColonna.ToString(), "TXT_CODE_BOX");
                gestEventi.AddParametro(dgv, "BITMAP[][]_" + numeroColonna.ToString(), bitmaps);
                gestEventi.Set_CellValueChanged(dgv, new DataGridViewCellEventHandler(this.dgv_CellValueChanged));
            }
            catch
            {
                
            }
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.ResumeLayout(true);
        }
        
        //RADIO BUTTONS
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            // The radio button is linked to one bit of a bitmap through the "bitmap" and
            // "numero_bit" parameters; buttons without them are ignored.
            if (sender is RadioButton)
            {
                RadioButton rdb = (RadioButton)sender;
                //vedo se ha dei parametri custom nel tag dell'oggetto che lo linkano ad un bitmap
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(rdb, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(rdb, "numero_bit", -1);

                // Only a button that becomes checked and whose bit is still clear does anything;
                // unchecking is ignored because the newly checked sibling writes the bitmap, and a
                // refill that checks the button for an already set bit does not requeue it.
                if ((bitmap != null)
                    && (numero_bit >= 0) && (rdb.Checked) &&
                    (!bitmap.GetAt(numero_bit)))
                {                	
                    // The whole bitmap is cleared before setting the bit, so the options of a
                    // group are exclusive: a bitmap of 0b0100 with the button for bit 1 checked
                    // becomes 0b0010.
                    bitmap.SetZERO();
                    bitmap.SetAt(numero_bit, true);
                    if (monitor_mode)
                    {
                        AddToSync(bitmap, rdb);
                        ((RadioButton)sender).ForeColor = color_modify;
                    }
                }
            }
        }
        
        //CHECK BOX
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                //vedo se ha dei parametri custom nel tag dell'oggetto che lo linkano ad un bitmap
                BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(chk, "bitmap", null);
                int numero_bit = (int)gestEventi.GetParametro(chk, "numero_bit", -1);
                // A box filled with inverti_flag shows the bit inverted; it is written back the same way.
                bool valore = chk.Checked != (bool)gestEventi.GetParametro(chk, "inverti_flag", false);

                // The bit is written only when it differs from the wanted value; for example, with
                // inverti_flag true, an unchecked box gives valore true and sets the bit only if
                // it was clear, so refilling the box from the bitmap does not queue it again.
                if ((bitmap != null) && (numero_bit >= 0) && (bitmap.GetAt(numero_bit) != valore))
                {
                    bitmap.SetAt(numero_bit, valore);
                    if (monitor_mode)
                    {
                        AddToSync(bitmap, chk);
                        ((CheckBox)sender).ForeColor = color_modify;
                    }
                }
            }
        }
        
        //QCHECKED LIST BOX
        private void chkList_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the item's check state changes, so e.NewValue, not the
            // list's current state, decides whether the item's flag is set or cleared.
            if (e.NewValue == System.Windows.Forms.CheckState.Checked)
            {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).Set();
            }
            else
            {
                ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).UnSet();
            }
            // Unlike the other handlers, the bitmap is queued on every check change in monitor
            // mode without comparing old and new values.
            if (monitor_mode)
            {
                BITMAP_N bitmap = ((FlagContainer)((CheckedListBox)sender).Items[e.Index]).bitmap;
                AddToSync(bitmap, (Control)sender);
                // A QCheckedListBox marks the changed row in blue rather than recoloring the whole
                // control with color_modify.
                if (sender is QCheckedListBox)
                {
                    ((QCheckedListBox)sender).SetColoreRiga(e.Index, Brushes.Blue);
                }
            }
        }
        
        //COMBO BOXES
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With USE_MASK set, only the bits present in MASK are copied from the selected item's
            // flag into the bitmap; the default mask of 0xffff covers 16 bits.
            bool use_mask = (bool)gestEventi.GetParametro((Control)sender, "USE_MASK", false);
            int mask = (int)gestEventi.GetParametro((Control)sender, "MASK", 0xffff);
            if (((ComboBox)sender).SelectedItem != null)
            {
                // Read before writing, so selecting an item whose flag is already in effect does
                // not queue a sync.
                bool gia_selezionato = ((FlagContainer)((ComboBox)sender).SelectedItem).Get();
                // Without a mask, the selected item clears its value and then sets its own flag,
                // so only the selected option remains.
                if (!use_mask)
                {
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Zero();
                    ((FlagContainer)((ComboBox)sender).SelectedItem).Set();
                }
                else
                {
                    // Masked path, for example mask 0x0C with flag 0b1000: bit 2 of the bitmap
                    // becomes 0 and bit 3 becomes 1, while all other bits keep their values.
                    int bitmap_bit_count = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap.ByteCount * 8;
                    BITMAP_N bitmap_dest = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    BITMAP_N bitmap_src = ((FlagContainer)((ComboBox)sender).SelectedItem).flag;
                    BITMAP_N bitmap_mask = new BITMAP_N(bitmap_bit_count);
                    bitmap_mask.FromInt(mask);
                    // gia_selezionato is forced to false on the masked path, so in monitor mode
                    // such a selection is always queued.
                    gia_selezionato = false;
                    for (int i = 0; i < bitmap_bit_count; i++)
                    {
                        if (bitmap_mask.GetAt(i))
                        {
                            bitmap_dest.SetAt(i, bitmap_src.GetAt(i));
                        }
                    }
                }
                if ((monitor_mode) && (!gia_selezionato))
                {
                    BITMAP_N bitmap = ((FlagContainer)((ComboBox)sender).SelectedItem).bitmap;
                    AddToSync(bitmap, (Control)sender);
                    ((ComboBox)sender).ForeColor = color_modify;
                }
            }
        }
        //TRACK BARS
        private void QTrackBar_ValueChange(object sender, EventArgs e)
        {
            MyUserControls.QTrackBar qb = (QTrackBar)sender;
            // The bitmap is rewritten and queued only when its integer value differs from the
            // slider, so setting the slider from the bitmap does not mark it as modified.
            if((qb.Bitmap != null)&&(qb.Bitmap.ToInt()!=qb.Value))
            {
                qb.Bitmap.FromInt(qb.Value);
                if (monitor_mode)
                {
                    AddToSync(qb.Bitmap, qb);
                    qb.ForeColor = color_modify;
                }
            }
        }
        //NUMERIC UPDOWN
        private void NumericUpDown_ValueChange(object sender, EventArgs e)
        {
            System.Windows.Forms.NumericUpDown nu = (System.Windows.Forms.NumericUpDown)sender;
            // The spinner writes a bit field into the bitmap: the value is adjusted by oc_style,
            // shifted left by l_shift, limited to mask, and only the masked bits of the bitmap are
            // replaced.
            BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro(nu, "bitmap", null);
            bool oc_style = (bool)gestEventi.GetParametro(nu, "oc_style", false); //se ala Open Collector solo i negativi
            int mask = (int)gestEventi.GetParametro(nu, "mask", 0xffff); //la maschera
            int lshift = (int)gestEventi.GetParametro(nu, "l_shift", 0); //lo shift da effettuare

            if (bitmap != null)
            {
                int val_iniziale = bitmap.ToInt();
                int val_controllo = (int)nu.Value;
                if (oc_style)
                {
                    // In oc_style the shown value is one above the stored value and 0 stands for
                    // 0xffff: a shown 3 stores 2, and a shown 0 stores 0xffff.
                    if (val_controllo == 0) val_controllo = 0xffff;
                    else --val_controllo;
                }

                // Shift before masking: value 5 with l_shift 4 and mask 0xF0 gives 0x50; with the
                // default mask 0xffff no masking is applied here.
                int val = val_controllo << lshift;
                if (0xffff != mask) val &= mask;

                // Shifta quindi lascia solo i bit interessati
                val = new BITMAP_N(bitmap.ByteCount * 8) { IntValue = val }.IntValue;

                //Ora maschero tutti i bit
                BITMAP_N btmp = new BITMAP_N(bitmap.ByteCount * 8);
                // The mask is inverted and ANDed into the bitmap to clear the field's bits: bitmap
                // 0x1234 with mask 0xF0 becomes 0x1204, and the OR below with 0x50 gives 0x1254.
                // With the default mask 0xffff every bit is cleared, so the new value replaces the
                // whole bitmap.
                btmp.FromInt(mask);
                btmp.CopyFrom(btmp.GetNOT());
                bitmap.CopyFrom(bitmap.GetAND(btmp));

                //ed imposto i bit del valore immesso
                bitmap.FromInt(val| bitmap.ToInt());
                
                // Comparing the integer before and after means a spinner change that maps to the
                // same stored bits is not queued.
                int val_finale = bitmap.ToInt();

                if ((monitor_mode)&&(val_iniziale!=val_finale))
                {
                    AddToSync(bitmap, nu);
                    ((System.Windows.Forms.NumericUpDown)sender).ForeColor = color_modify;
                }
            }
        }

        //TEXT BOX
        private void txt_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // The text box is bound to a BITMAP8 array and edited as ASCII text; boxes without the
            // "bitmap" parameter are ignored.
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                string newVal = txt.Text;
                string oldVal = BITMAP8.GetAsciiString(bitmap);
                // Comparisons use trimmed strings, so text that differs from the stored value only
                // by leading or trailing spaces is not written.
                if (oldVal.Trim() != newVal.Trim())
                {
                    BITMAP8.SetAsciiString(bitmap, newVal);
                }
                // The value is read back after writing; if the bitmap does not reproduce what was
                // typed, the box is overwritten with what was stored, which raises TextChanged
                // again, and that second pass finds equal strings and stops.
                string ck = BITMAP8.GetAsciiString(bitmap);
                if (newVal.Trim() != ck.Trim())
                {
                    txt.Text = ck.Trim();
                    // The caret goes to the end after the rewrite, so typing continues after the
                    // last character.
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if ((monitor_mode)&&(oldVal.Trim()!=newVal.Trim()))
                {
                    // Every byte of the array is queued, since a text edit can touch any of them.
                    foreach (var bit in bitmap)
                    {
                        AddToSync(bit, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Same round trip as txt_TextChanged, but reading and writing both use ignoreZero false
        /// and mapAllChar true, so the comparison and the rewrite check use the same conversion as
        /// the stored value.
        /// </summary>
        private void txt_TextChanged_fullPassword(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                string newVal = txt.Text;
                string oldVal = BITMAP8.GetAsciiString(bitmap, ignoreZero: false, mapAllChar: true);
                if (oldVal.Trim() != newVal.Trim())
                {
                    BITMAP8.SetAsciiString(bitmap, newVal, ignoreZero: false, mapAllChar: true);
                }
                string ck = BITMAP8.GetAsciiString(bitmap, ignoreZero: false, mapAllChar: true);
                if (newVal.Trim() != ck.Trim())
                {
                    txt.Text = ck.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if ((monitor_mode) && (oldVal.Trim() != newVal.Trim()))
                {
                    foreach (var bit in bitmap)
                    {
                        AddToSync(bit, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Same round trip as txt_TextChanged, using the nibble numeric conversion instead of
        /// ASCII.
        /// </summary>
        private void txt_TextChanged_numeric(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                string newVal = txt.Text;
                string oldVal = BITMAP8.GetNibbleNumericString(bitmap);
                if (oldVal.Trim() != newVal.Trim())
                {
                    BITMAP8.SetNibbleNumericString(bitmap, newVal);
                }
                string ck = BITMAP8.GetNibbleNumericString(bitmap);
                if (newVal.Trim() != ck.Trim())
                {
                    txt.Text = ck.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if ((monitor_mode)&&(oldVal.Trim() != newVal.Trim()))
                {
                    foreach (var bit in bitmap)
                    {
                        AddToSync(bit, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the box instead of on each keystroke, so the value is stored once
        /// the user has finished typing.
        /// </summary>
        private void txt_lost_focus_code_af(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // The text is left-padded to 6 characters with '0' before conversion, so "1A" becomes
            // "00001A"; the width is 6 whatever the bitmap length.
            txt.Text = txt.Text.PadLeft(6, '0');
            
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                // The padded text is stored and then read back, so the box shows the canonical
                // form the bitmap holds.
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(bitmap, txt.Text);
                string ck = BITMAP8.GetCrossNibbleNumericAnd_A_F_String(bitmap);
                txt.Text = ck;
            }
            // In monitor mode every byte is queued and the box is marked each time focus leaves,
            // without comparing against the earlier value.
            if (monitor_mode)
            {
                foreach (var bit in bitmap)
                {
                    AddToSync(bit, txt);
                }
             	((TextBox)sender).ForeColor = color_modify;
            }
        }
        
        /// <summary>
        /// Digits-only cross-nibble editing with two options read from gestEventi: ZEROPAD pads the
        /// typed text to two digits per byte, and NOFILL selects SetCrossNibbleNoPAdNumericString
        /// instead of SetCrossNibbleNumericString.
        /// </summary>
        private void txt_TextChanged_numeric_cross(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                string newVal = txt.Text;
                string oldVal = BITMAP8.GetCrossNibbleNumericString(bitmap);
                if (oldVal.Trim() != newVal.Trim())
                {
                    if ((bool)gestEventi.GetParametro(txt, "ZEROPAD", false))
                    {
                        // For example, with a 3-byte array "42" becomes "000042" before being
                        // written.
                        newVal = newVal.PadLeft(bitmap.Length * 2, '0');
                    }
                    
					if((bool)gestEventi.GetParametro(txt, "NOFILL", false))
                        BITMAP8.SetCrossNibbleNoPAdNumericString(bitmap, newVal);
                    else
                    	BITMAP8.SetCrossNibbleNumericString(bitmap, newVal);
                }
                string ck = BITMAP8.GetCrossNibbleNumericString(bitmap);
                // Leading zeros are ignored in this check, so a stored "000042" matches a typed
                // "42" and the box is not rewritten while the user types; only a value that really
                // changed is written back to the box.
                if (newVal.TrimStart(new char[] { '0' }) != ck.TrimStart(new char[] { '0' }))
                {
                    txt.Text = ck.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                // The check uses the padded newVal against the earlier stored string, so a padded
                // entry equal to the old value is not queued.
                if ((monitor_mode)&&(oldVal.Trim() != newVal.Trim()))
                {
                    foreach (var bit in bitmap)
                    {
                        AddToSync(bit, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }
        
        /// <summary>
        /// Same round trip as the cross-nibble handler, using the IPv4 address conversion and the
        /// same leading-zero comparison before rewriting the box.
        /// </summary>
        private void txt_TextChanged_ip4_address(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            BITMAP8[] bitmap = (BITMAP8[])gestEventi.GetParametro(txt, "bitmap", null);
            if (bitmap != null)
            {
                string newVal = txt.Text;
                string oldVal = BITMAP8.GetIP4AddressString(bitmap);
                if (oldVal.Trim() != newVal.Trim())
                {
                    BITMAP8.SetIP4AddressString(bitmap, newVal);
                }
                string ck = BITMAP8.GetIP4AddressString(bitmap);
                if (newVal.TrimStart(new char[] { '0' }) != ck.TrimStart(new char[] { '0' }))
                {
                    txt.Text = ck.Trim();
                    txt.SelectionStart = txt.Text.Length;
                    txt.SelectionLength = 0;
                }
                if ((monitor_mode)&&(oldVal.Trim() != newVal.Trim()))
                {
                    foreach (var bit in bitmap)
                    {
                        AddToSync(bit, txt);
                    }
                    ((TextBox)sender).ForeColor = color_modify;
                }
            }
        }

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if ((e.RowIndex >= 0) && (e.ColumnIndex >= 0))
            {
                DataGridView dgv = (DataGridView)sender;
                // The TIPO_ parameter stored for this column selects how the cell value is
                // applied; a column with no type gives "" and matches no case, so its edits change
                // no bitmap.
                string tipo = (string)gestEventi.GetParametro((Control)sender, "TIPO_" + e.ColumnIndex.ToString(), "");
                switch (tipo)
                {
                    case "CHKBOX":
                        {
                            // CHKBOX: one bitmap for the whole column and one flag per row;
                            // checking ORs the row's flag in and unchecking clears its bits, so
                            // bitmap 0x05 with flag 0x02 checked becomes 0x07, and with flag 0x04
                            // unchecked becomes 0x01.
                            BITMAP_N bitmap = (BITMAP_N)gestEventi.GetParametro((Control)sender, "BITMAP_" + e.ColumnIndex.ToString(), null);
                            BITMAP_N[] flg = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "FLAG[]_" + e.ColumnIndex.ToString(), null);
                            // Rows beyond the flag list are ignored.
                            if (flg.Length <= e.RowIndex) return;

                            BITMAP_N flag = flg[e.RowIndex];
                            int val_iniziale = bitmap.ToInt();

                            if ((bool)dgv[e.ColumnIndex, e.RowIndex].Value)
                            {
                                bitmap.CopyFrom(bitmap.GetOR(flag));
                            }
                            else
                            {
                                bitmap.CopyFrom(bitmap.GetAND(flag.GetNOT()));
                            }
                            int val_finale = bitmap.ToInt();
                            // Queued only when the integer value changed, for example checking a
                            // flag already set in the bitmap is not queued.
                            if ((monitor_mode)&&(val_iniziale!=val_finale))
                            {
                                AddToSync(bitmap, dgv);
                                dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = color_modify;
                            }
                        }
                    	break;
                    case "CHKBOX2":
                        {
                            // CHKBOX2: one bitmap per row and a single bit number NBIT for the
                            // column; the cell's bool is written into that bit.
                            BITMAP_N[] bitmap = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "BITMAP[]_" + e.ColumnIndex.ToString(), null);
                            int nbit = (int)gestEventi.GetParametro((Control)sender, "NBIT_" + e.ColumnIndex.ToString(), -1);
                            // Rows without a bitmap, or a column stored without NBIT (default -1),
                            // are ignored.
                            if ((bitmap.Length <= e.RowIndex)||(nbit < 0)) return;
                            bool val_iniziale = bitmap[e.RowIndex].GetAt(nbit);

                            bitmap[e.RowIndex].SetAt(nbit, (bool)dgv[e.ColumnIndex, e.RowIndex].Value);
                            bool val_finale = bitmap[e.RowIndex].GetAt(nbit);
                            if ((monitor_mode)&&(val_iniziale!=val_finale))
                            {
                                AddToSync(bitmap[e.RowIndex], dgv);
                                dgv[e.ColumnIndex, e.RowIndex].Style.BackColor = color_modify;
                            }
                        }
                    	break;
                    case "CMBBOX":
                        {
                            // CMBBOX: one bitmap per row and a list of flags, each matched to a
                            // combo item by its Descrizione text.
                            BITMAP_N[] bitmap = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "BITMAP[]_" + e.ColumnIndex.ToString(), null);
                            BITMAP_N[] flg = (BITMAP_N[])gestEventi.GetParametro((Control)sender, "FLAG[]_" + e.ColumnIndex.ToString(), null);
                            // A negative MASK, also the default, copies the whole matching flag
                            // into the row's bitmap; otherwise only the mask's bits are copied.
                            int mask = (int)gestEventi.GetParametro((Control)sender, "MASK_" + e.ColumnIndex.ToString(), -1);
                            // The mask bitmap is sized from the first row's bitmap and is used for
                            // every row.
                            BITMAP_N m = new BITMAP_N(bitmap[0].ByteCount * 8).FromInt(mask);

                            string selectedItem = ((DataGridViewComboBoxCell)dgv[e.ColumnIndex, e.RowIndex]).Value.ToString();
                            if (bitmap.Length <= e.RowIndex) return;
                            
                            BITMAP_N bitmapSet = bitmap[e.RowIndex];
                            int val_iniziale = bitmapSet.ToInt();
                            // The first flag whose Descrizione equals the cell text is applied and
                            // the search stops; text that matches no flag leaves the bitmap
                            // unchanged.
                            foreach (var f in flg)
                            {
                                if (f.Descrizione == selectedItem)
                                {
                                    if(mask<0) {
                                        bitmapSet.CopyFrom(f);
                                        break;
                                    }
                                    //Maschera qualcosa nel bitmap di destinazione
                                    for(int i=0; i<bitmapSet.ByteCount*8; i++) {
                                        // Masked copy: with mask 0x30 and a flag of 0x20, bit 4 of
                                        // the row's bitmap is cleared and bit 5 set, and the other
                                        // bits stay as they were.
                                        if(m.GetAt(i)) {
                                            bitmapSet.SetAt(i, f.GetAt(i));
                                        }
                                    }
                                    break;
                                }
                            }
                            // Queued only when the row's bitmap changed, so re-picking the current
                            // item is not queued.
                            int val_finale = bitmapSet.ToInt();
                            if((monitor_mode)&&(val_iniziale!=val_finale)) {
                                AddToSync(bitmapSet, dgv);
                                dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
                            }
                        }
                    	break;
                    case "TXT_CODE_BOX":
                        {
                            // TXT_CODE_BOX: the row's BITMAP8 array stored by
                            // FillDataGridCodeString receives the cell text as a cross-nibble
                            // number; an empty cell is written as "".
                            BITMAP_N[][] bitmap = (BITMAP_N[][])gestEventi.GetParametro((Control)sender, "BITMAP[][]_" + e.ColumnIndex.ToString(), null);
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            if (bitmap.Length > e.RowIndex)
                            {
                                string oldVal = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                                BITMAP8.SetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex], cell.Value == null ? "" : cell.Value.ToString());

                                string nuovoVal = BITMAP8.GetCrossNibbleNumericString((BITMAP8[])bitmap[e.RowIndex]);
                                // The strings before and after writing are compared, so an edit
                                // that stores the same digits is not queued.
                                if ((monitor_mode)&&(nuovoVal != oldVal))
                                {
                                    foreach (var bit in bitmap[e.RowIndex])
                                    {
                                        AddToSync(bit, dgv);
                                        // Each byte of the row is queued, and the cell is marked
                                        // each time through the loop.
                                        dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
                                    }
                                }
                            }
                        }
                    	break;
                    case "TXT_CODE_BOX_AF":
                        {
                            // TXT_CODE_BOX_AF: as TXT_CODE_BOX but using the A-F conversion,
                            // matching the column filled by FillDataGridCode_AF_String.
                            BITMAP_N[][] bitmap = (BITMAP_N[][])gestEventi.GetParametro((Control)sender, "BITMAP[][]_" + e.ColumnIndex.ToString(), null);
                            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)dgv[e.ColumnIndex, e.RowIndex];
                            if (bitmap.Length > e.RowIndex)
                            {
                                string oldVal = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmap[e.RowIndex]);

                                // A null cell value is written as an empty string rather than
                                // passed on.
                                string toCompile;
	                            if (cell.Value == null) toCompile = "";
	                            else toCompile = cell.Value.ToString();

                            	BITMAP8.SetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmap[e.RowIndex], toCompile);

                                string nuovoVal = BITMAP8.GetCrossNibbleNumericAnd_A_F_String((BITMAP8[])bitmap[e.RowIndex]);
                                // Queued only when the stored string changed after the write.
                                if ((monitor_mode)&&(nuovoVal != oldVal))
                                {
                                    foreach (var bit in bitmap[e.RowIndex])
                                    {
                                        AddToSync(bit, dgv);
                                        dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = color_modify;
                                    }
                                }
                            
                            }
                        }
                    	break;
                }
            }
        }
        

        /// <summary>
        /// Chiude la connessione online con la centrale
        /// </summary>
        private void CloseOnLineConnection()
        {
	        // Returns early when there is no online connection object.
	        if(onLineC==null) return; //già inattiva
	        // The online thread is told to stop and the UI thread waits until it reports
	        // THREAD_ENDED, pumping messages every 125 ms so the window keeps responding; the wait
	        // has no time limit.
	        onLineC.FINE_THREAD = true;
    	    while(!onLineC.THREAD_ENDED)
        	{
            	Application.DoEvents();
            	System.Threading.Thread.Sleep(125);
            }
            // Monitor mode is cleared only after the thread has stopped, so handlers no longer
            // queue edits for sync.
            monitor_mode = false;
        	if (pa4 != null)
        	{
        	    // BYE is sent only if connected, and the connection is ended only if it is still
        	    // connected after that.
        	    if (pa4.isConnected())
            	{
                	pa4.SendCmdBYE();
            	}
            	if (pa4.isConnected())
            	{
                	pa4.EndConnection();
            	}
            	if (pa4 != null)
            	{
                	// IamConnected is cleared whether or not either step above ran.
                	pa4.IamConnected = false;
            	}
        	}
        }
        
        /// <summary>
        /// Metodo di finalizzazione della procedura spot
        /// </summary>
        public void FinalizeSpotMode()
        {
	        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
	        // Nothing is done when the main tab control is disabled.
	        if (!tabControlMain.Enabled) return;
        	if ((monitor_mode)&&(pa4!=null))
        	{
                // The user is asked only when edits are still queued in need_to_sync and the link
                // reports connected.
                if (need_to_sync.Count > 0)
                {
                    if (pa4.isConnected())
                        if (MessageBox.Show(_TL("Ci sono modifiche SPOT non ancora allineate.\nSi vuole procedere ora?"),
                                                _TL("Modifiche non salvate in centrale"),
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // request_finalize is set before SyncNow, and the loop below waits for
                            // it to become false, for at most 600 × 50 ms = 30 seconds, pumping
                            // messages so the sync can progress.
                            request_finalize = true;
                            SyncNow();
                            //inserito per dare il tempo alla sincronizzazione di avvenire (evita il freeze)
                            int cnt = 600;
                            while ((request_finalize)&&(cnt-->0))
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(50);
                            }
                        }
                }
                // The connection is checked again, since it may have dropped during the sync wait.
                if (!pa4.isConnected())
                {
                    MessageBox.Show(_TL("La centrale non risulta connessa.\nSi consiglia di salvare la programmazione corrente e riprovare."),
                                    _TL("Errore sincronizzazione"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    UInt16 readCRC;
                    
                    // The global CRC read back from the device is compared with the one computed
                    // on last_sync_eeprom, and both the read must succeed and the values must
                    // match for the changes to count as aligned.
                    bool okCRC = pa4.RequestGlobalCRC(out readCRC);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    
                    UInt16 writeCRC = last_sync_eeprom.GetGCRC();
                    
                    if ((okCRC)&&(writeCRC==readCRC))
                    {
                        // On a match the synced image is saved to the database with customer code,
                        // device ID and EE version, and last_save_crc is set to the CRC just
                        // checked.
                        last_sync_eeprom.SaveToDB(Bik3Class.mainP.CodiceCliente, 
                                                    Bik3Class.IDCentrale, Bik3Class.VersioneEE,
                                                    _TL("Salvataggio automatico a seguito di programmazione SPOT conclusa"));
                        Bik3Class.last_save_crc = writeCRC;
                        // The form's EEPROM labels are reloaded from this panel's eeprom.
                        ActiveForm.LoadLabelEEprom(this.eeprom);     
                        string msg = _TL("Procedura di sincronizzazione SPOT conclusa correttamente.\n" +
                                        "La programmazione è stata salvata automaticamente su database.");
                        string titolo = _TL("Programmazione SPOT conclusa");
                        MessageBox.Show(msg,
                                        titolo, MessageBoxButtons.OK, MessageBoxIcon.Information);  
                    }
                    else
                    {
                        string msg = _TL("Si sono verificati degli errori durante la finalizzazione della procedura SPOT.\n" +
                                        "Si consiglia di salvare la programmazione corrente e riprovare.");
                        string titolo = _TL("Errore procedura SPOT");
                        MessageBox.Show(msg,titolo, MessageBoxButtons.OK, MessageBoxIcon.Error);    
                    }
                }
                // Whether the CRC check passed or failed, the online connection is closed
                // afterwards, which also clears monitor_mode.
                CloseOnLineConnection();
			}
	        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

    	#region GESTIONE INTERCONNESIONE A LIVELLO DI QBIT
    	// METODI UTILIZZATI PER L'INTERFACCIAMENTO CON I QBIT
    	public void Spot_OnProgress(int bitmap_rimanenti, BITMAP_N last_bitmap_send) {
			// Called as each bitmap is sent; removing it from need_to_sync is what empties the
			// pending list that FinalizeSpotMode checks before prompting.
			if(need_to_sync.ContainsKey(last_bitmap_send))
				need_to_sync.Remove(last_bitmap_send);
		}
    	#endregion
 
	}
}
