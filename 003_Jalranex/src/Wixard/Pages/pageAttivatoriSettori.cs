/*
 * Builds one tab per sector from NumeroSettori, and each tab holds a checklist with one entry per
 * reader from NumeroAttivatori. Ticking or unticking an entry writes "1" or "0" under that sector
 * and reader. Both counts come from values set on earlier pages. Next and Prev first move through
 * the tabs. Only on the last tab does Next check that every reader is ticked in at least one
 * sector; if one is not, it shows an error and keeps the wizard on this page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Works like the keypad page, but for key readers stored in AttivatoriSettori under keys
    /// "s{sector}_a{reader}".
    /// </summary>
    public class pageAttivatoriSettori : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private TabControl tabAttSett;
        private Label lblAttSett;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageAttivatoriSettori()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroSettori));
            // The tabs are cleared first so that coming back to this page rebuilds them rather
            // than adding a second set.
            tabAttSett.TabPages.Clear();
            for (int i = 0; i < num; i++)
            {
                string label = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + i);
                // An unnamed sector gets the translated "Settore" plus a 1-based number, so sector
                // index 0 shows as "Settore 1".
                if (label == "")
                    label = _TL("Settore") + " " + (i + 1);
                tabAttSett.TabPages.Add("sett" + i, label);
                LoadTabPage(tabAttSett.TabPages["sett" + i], i);
            }
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // With three tabs and tab 0 selected, Next selects tab 1 and returns false, so the
            // wizard stays on this page.
            if (tabAttSett.SelectedIndex < tabAttSett.TabPages.Count - 1)
            {
                tabAttSett.SelectedIndex++;
                return false;
            }
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroAttivatori));
            for (int k = 0; k < num; k++)
            {
                bool associato = false;
                for (int s = 0; s < tabAttSett.TabPages.Count; s++)
                    associato |= frmWix.GetSubValue(WixardMain.ValuesKey.AttivatoriSettori, "s" + s + "_a" + k) == "1";
                if (!associato)
                {
                    // The reader is shown 1-based, and the check stops at the first unassigned
                    // reader.
                    MessageBox.Show(string.Format(_TL("L'inseritore {0} non è associato ad alcun settore."), k + 1), _TL("Attenzione"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        public bool OnPrev()
        {
            if (tabAttSett.SelectedIndex > 0)
            {
                tabAttSett.SelectedIndex--;
                return false;
            }
            return true;
        }

        private void LoadTabPage(TabPage tp, int ns)
        {
            CheckedListBox chkl = new CheckedListBox();
            chkl.Dock = DockStyle.Fill;
            // The Tag holds the key prefix for this sector. The handler appends the item's reader
            // index to it, so sector 0 and reader 3 give "s0_a3".
            chkl.Tag = "s" + ns + "_a";
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroAttivatori));
            for (int i = 0; i < num; i++)
            {
                bool chk = (frmWix.GetSubValue(WixardMain.ValuesKey.AttivatoriSettori, "s" + ns + "_a" + i) == "1");
                chkl.Items.Add(new CmbItem(i, _TL("Inseritore") + " " + (i + 1)), chk);
            }
            chkl.ItemCheck += chkl_ItemCheck;
            tp.Controls.Add(chkl);
        }

        private void chkl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            string sub_key = clb.Tag.ToString() + ((CmbItem)clb.Items[e.Index]).chiave;
            // ItemCheck fires before the box's state changes, so the new state is taken from
            // e.NewValue rather than from the control.
            frmWix.SetSubValue(WixardMain.ValuesKey.AttivatoriSettori, sub_key, e.NewValue == CheckState.Checked ? "1" : "0");
        }

        private void InitializeComponent()
        {
            this.tabAttSett = new TabControl();
            this.lblAttSett = new Label();
            this.SuspendLayout();
            this.tabAttSett.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabAttSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabAttSett.Location = new System.Drawing.Point(3, 118);
            this.tabAttSett.Name = "tabAttSett";
            this.tabAttSett.Size = new System.Drawing.Size(841, 375);
            this.lblAttSett.Dock = DockStyle.Top;
            this.lblAttSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblAttSett.Name = "lblAttSett";
            this.lblAttSett.Size = new System.Drawing.Size(847, 33);
            this.lblAttSett.Text = "Associa gli inseritori ai vari settori";
            this.Controls.Add(this.tabAttSett);
            this.Controls.Add(this.lblAttSett);
            this.Name = "pageAttivatoriSettori";
            this.Size = new System.Drawing.Size(847, 496);
            this.ResumeLayout(false);
        }
    }
}
