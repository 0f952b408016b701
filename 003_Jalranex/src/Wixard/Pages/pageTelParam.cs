/*
 * Builds one tab per configured phone call and lets the wizard's Next and Prev buttons step
 * through those tabs before leaving the page. SetParams reads TelefonicoNum, replaces all tabs
 * with fresh ones, and gives each a ctrl_telefonico holding its zero-based call index. OnNext and
 * OnPrev move the selection and return true only at the last or first tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public partial class pageTelParam : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private static string _TL(string s) { return (Program.gestoreLingua.GetStaticTranslation(s)); }
        
        public pageTelParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            int numtab = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.TelefonicoNum));
            
            // Clearing also removes the designer's placeholder tabs, and a count of 0 leaves no
            // tabs. For a count of 3 the loop adds tel0, tel1 and tel2, titled with the translated
            // prefix plus 1, 2 and 3.
            tabTel.TabPages.Clear();
            for (int i = 0; i < numtab; i++)
            {
                string tname = "tel" + i;
                string tval = _TL("Telefonata n.") + (i + 1);

                tabTel.TabPages.Add(tname, tval);

                TabPage tp = tabTel.TabPages[tname];

                LoadTabPage(tp, i);
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // With no tabs SelectedIndex is -1, so -1 < -1 fails and true lets the wizard move on;
            // the same -1 makes OnPrev return true.
            if ((tabTel.SelectedIndex < (tabTel.TabPages.Count - 1)))
            {
                tabTel.SelectedIndex = tabTel.SelectedIndex + 1;
                return (false);
            }
            else
            {
                return (true);
            }
        }

        public bool OnPrev()
        {
            if (tabTel.SelectedIndex > 0)
            {
                tabTel.SelectedIndex = tabTel.SelectedIndex - 1;
                return (false);
            }
            else
            {
                return (true);
            }
        }

        private void LoadTabPage(TabPage tp, int nt)
        {
            ctrl_telefonico ctrl = new ctrl_telefonico(frmWix, ht_value, nt);
            ctrl.Dock = DockStyle.Fill;
            ctrl.Name = "ctrlwixard";
            ctrl.Dock = DockStyle.Fill;

            // The new control is translated before it is added to its tab.
            Program.gestoreLingua.TranslateForm(ctrl);

            tp.Controls.Add(ctrl);
        }
    }
}
