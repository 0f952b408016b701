/*
 * Wizard page with one tab of checkable enabled zones per partial arming mode, the tab count taken
 * from AccensioniNum. Each tick writes "1" or "0" to AccensioniZone as it changes, so nothing is
 * saved on Next. Next and Prev first move between tabs, and the wizard leaves the page only from
 * the last or first tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;
using static CoreLib.Class.Utils;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// One tab per partial arming mode (HOME, then AREA), each listing the enabled zones. The
    /// ticks are stored in AccensioniZone under keys "s{mode}_z{zone}".
    /// </summary>
    public class pageAccensioneSub : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private TabControl tabAcc;
        private Label lblAccSub;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageAccensioneSub()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            // A count never stored reads as 1, as in the image builders.
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.AccensioniNum));
            if (num == 0) num = 1;
            // Tabs are rebuilt on each SetParams, so returning to the page shows the current
            // values.
            tabAcc.TabPages.Clear();
            for (int j = 0; j < num; j++)
            {
                tabAcc.TabPages.Add("acc" + j, _TL("Accensione") + (j == 0 ? " HOME" : " AREA"));
                LoadTabPage(tabAcc.TabPages["acc" + j], j);
            }
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // Returning false keeps the wizard on this page. With two tabs, Next on HOME moves to
            // AREA, and Next again leaves.
            if (tabAcc.SelectedIndex < tabAcc.TabPages.Count - 1)
            {
                tabAcc.SelectedIndex++;
                return false;
            }
            return true;
        }

        public bool OnPrev()
        {
            if (tabAcc.SelectedIndex > 0)
            {
                tabAcc.SelectedIndex--;
                return false;
            }
            return true;
        }

        private void LoadTabPage(TabPage tp, int na)
        {
            CheckedListBox chkl = new CheckedListBox();
            chkl.Dock = DockStyle.Fill;
            // The tag holds the key prefix, e.g. "s1_z" for the second mode; the handler appends
            // the zone index.
            chkl.Tag = "s" + na + "_z";
            // Enabled zones are numbered from 1 in listing order, independent of their index:
            // enabled zones 0 and 3 show as Zona 1 and Zona 2.
            int n_zona = 0;
            Dictionary<int, bool> zone = frmWix.GetZoneAbilitate();
            foreach (int idx_zona in zone.Keys)
            {
                if (!zone[idx_zona])
                    continue;
                n_zona++;
                string name_zone = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + idx_zona);
                bool chk = (frmWix.GetSubValue(WixardMain.ValuesKey.AccensioniZone, "s" + na + "_z" + idx_zona) == "1");
                chkl.Items.Add(new CmbItem(idx_zona, name_zone + " (" + _TL("Zona") + " " + n_zona + ")"), chk);
            }
            // The handler is attached after the items are added, so the initial ticks are not
            // written back.
            chkl.ItemCheck += chkl_ItemCheck;
            tp.Controls.Add(chkl);
        }

        private void chkl_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clb = (CheckedListBox)sender;
            // ItemCheck fires before the box changes, which is why NewValue is used rather than
            // the current state.
            string sub_key = clb.Tag.ToString() + ((CmbItem)clb.Items[e.Index]).chiave;
            frmWix.SetSubValue(WixardMain.ValuesKey.AccensioniZone, sub_key, e.NewValue == CheckState.Checked ? "1" : "0");
        }

        private void InitializeComponent()
        {
            this.tabAcc = new TabControl();
            this.lblAccSub = new Label();
            this.SuspendLayout();
            this.tabAcc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabAcc.Location = new System.Drawing.Point(3, 118);
            this.tabAcc.Name = "tabAcc";
            this.tabAcc.Size = new System.Drawing.Size(841, 375);
            this.lblAccSub.Dock = DockStyle.Top;
            this.lblAccSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblAccSub.Name = "lblAccSub";
            this.lblAccSub.Size = new System.Drawing.Size(847, 33);
            this.lblAccSub.Text = "Scegli le zone che si accendono con ogni accensione parziale";
            this.Controls.Add(this.tabAcc);
            this.Controls.Add(this.lblAccSub);
            this.Name = "pageAccensioneSub";
            this.Size = new System.Drawing.Size(847, 496);
            this.ResumeLayout(false);
        }
    }
}
