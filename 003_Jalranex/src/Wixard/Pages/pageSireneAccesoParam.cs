/*
 * Gives each siren a tab with one check box. Each siren's state is stored as a "1" or "0"
 * sub-value of SireneAccesoSpentoParam, keyed "sir" plus the zero-based index. OnNext and OnPrev
 * page through the tabs before letting the wizard leave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Raptor;

namespace Jalranex.Wixard.Pages
{
    public partial class pageSireneAccesoParam : UserControl, IWixardCtrl
    {
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value = null;

        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneAccesoParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // A count of zero or less runs no loop and leaves the tab control empty.
            int nsirene = CalvaTix.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.SireneNum));

            tabSireneInfo.TabPages.Clear();

            for (int i = 0; i < nsirene; i++)
            {
                // The label is one-based while the tag is zero-based: two sirens give the tabs
                // "Sirena 1"/"sir0" and "Sirena 2"/"sir1".
                string lbl_tab = _TL("Sirena") + " " + (i + 1);

                string tag = "sir" + i;

                tabSireneInfo.TabPages.Add(tag, lbl_tab);
                // Tags are unique on this page, so the new tab can be fetched by key.
                TabPage tp = tabSireneInfo.TabPages[tag];

                LoadTabPage(tp, i);
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        #region IWixardCtrl Members

        /// <summary>
        /// Advances one tab and returns false until the last tab, where it returns true.
        /// </summary>
        public bool OnNext()
        {
            if (tabSireneInfo.SelectedIndex < tabSireneInfo.TabPages.Count - 1)
            {
                tabSireneInfo.SelectedIndex++;
                return false;
            }
            return true;
        }

        public bool OnPrev()
        {
            if (tabSireneInfo.SelectedIndex > 0)
            {
                tabSireneInfo.SelectedIndex--;
                return false;
            }
            return true;
        }

        private void LoadTabPage(TabPage tp, int ns)
        {
            CheckBox c = new CheckBox();
            c.Dock = DockStyle.Fill;
            c.Text = _TL("Attiva informazione acceso/spento");
            c.Font = lblSireneAccParam.Font;

            string tag = "sir" + ns;
            string v = frmWix.GetSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, tag);
            // Only "1" checks the box. The handler is attached after Checked is set, so loading
            // the page does not write the value back.
            c.Checked = v == "1";
            c.Tag = tag;
            c.CheckedChanged += new EventHandler(chk_CheckedChanged);

            tp.Controls.Add(c);
        }

        /// <summary>
        /// The Tag set in LoadTabPage names the sub-value to write.
        /// </summary>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox c = (CheckBox)sender;
            string tag = c.Tag.ToString();
            frmWix.SetSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, tag, c.Checked ? "1" : "0");
        }

        #endregion
    }
}
