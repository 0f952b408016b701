/*
 * Builds one wizard tab per wireless-enabled zone, each holding a ctrl_sensori_param editor.
 * SetParams must run first: it stores the wizard and value table that LoadTabPage passes to each
 * editor, then enables both navigation buttons. OnNext and OnPrev walk the tabs and let the wizard
 * leave only from the last or first one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Raptor;

namespace Jalranex.Wixard.Pages
{
    public partial class pageSensoriWParam : UserControl, IWixardCtrl
    {
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value = null;

        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSensoriWParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Removes the designer's placeholder pages and any tabs left by an earlier call, so
            // each call rebuilds the list.
            tabSens.TabPages.Clear();
            Dictionary<int, bool> wless = frmWix.GetZoneWirelessAbilitate();
            foreach (int z in wless.Keys)
            {
                if (wless[z])
                {
                    int ns = CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "n_per_" + z));
                    int indirizzo = CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + z));
                    int morsetto = CalvaTix.QConvert.GetIntOrZero(frmWix.GetSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + z));
                    string nome = frmWix.GetSubValue(WixardMain.ValuesKey.ZoneName, "name_" + z);
                    string descr = frmWix.GetStringaMorsetto(indirizzo, morsetto);
                    // A named zone gets its name in brackets after the terminal string. On Xtream
                    // or Capture, an unnamed zone gets the translated word Satellite and its
                    // n_per_ value. Elsewhere, an unnamed zone keeps the terminal string alone.
                    if (nome != "") descr += " (" + nome + ")";
                    if (nome == "")
                    {
                        if (frmWix.isXtream || frmWix.isCapture) descr += " " + _TL("Satellite") + " " + ns;
                    }
                    // The new page is taken by position just below, because tags can repeat
                    // across peripherals. Xtream and Capture key by zone number, others by terminal.
                    string tag = "sensw" + morsetto;
                    if (frmWix.isXtream || frmWix.isCapture) tag = "sensw" + z;
                    string lbl_tab = descr;
                    tabSens.TabPages.Add(tag, lbl_tab);
                    TabPage tp = tabSens.TabPages[tabSens.TabPages.Count - 1];
                    if (frmWix.isXtream || frmWix.isCapture)
                        LoadTabPage(tp, z);
                    else
                        LoadTabPage(tp, morsetto);
                }
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        #region IWixardCtrl Members

        /// <summary>
        /// Returns false after advancing, so the wizard stays on this page. With three tabs, Next
        /// from tab 0 or 1 moves on a tab, and from tab 2 it returns true. With no tabs,
        /// SelectedIndex is -1 and the test fails.
        /// </summary>
        public bool OnNext()
        {
            if (tabSens.SelectedIndex < tabSens.TabPages.Count - 1)
            {
                tabSens.SelectedIndex++;
                return false;
            }
            return true;
        }

        public bool OnPrev()
        {
            if (tabSens.SelectedIndex > 0)
            {
                tabSens.SelectedIndex--;
                return false;
            }
            return true;
        }

        /// <summary>
        /// ns is the zone or terminal number chosen by SetParams; the editor is translated before
        /// it joins the tab.
        /// </summary>
        private void LoadTabPage(TabPage tp, int ns)
        {
            ctrl_sensori_param c = new ctrl_sensori_param(frmWix, ht_value, ns);
            c.Dock = DockStyle.Fill;
            c.Name = "ctrlwixard";
            c.Dock = DockStyle.Fill;
            Program.gestoreLingua.TranslateForm(c);
            tp.Controls.Add(c);

        }

        #endregion
    }
}
