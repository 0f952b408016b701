/*
 * Rebuilds its tabs from OCNum each time SetParams runs. Each tab hosts a ctrl_oc_tempi built with
 * the wizard, the value dictionary and that output's index, and that control reads and writes the
 * output's settings. The page itself stores nothing. Next and Prev step through the tabs before
 * leaving the page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// One tab per output (OCNum), each hosting a ctrl_oc_tempi that stores the output's function
    /// and its bistable or pulse time in OCTempi.
    /// </summary>
    public class pageOcTempi : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private TabControl tabOc;
        private Label lblOcTempi;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageOcTempi()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            int num = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.OCNum));
            // Clearing first keeps a return visit from stacking duplicate tabs.
            tabOc.TabPages.Clear();
            for (int i = 0; i < num; i++)
            {
                string nome = frmWix.GetSubValue(WixardMain.ValuesKey.OCName, "oc" + i);
                if (nome == "")
                    nome = _TL("Nome OC") + " " + (i + 1);
                tabOc.TabPages.Add("oc" + i, nome);
                ctrl_oc_tempi c = new ctrl_oc_tempi(frmWix, ht_value, i);
                c.Dock = DockStyle.Fill;
                c.Name = "ctrlwixard";
                // Each control is translated through gestoreLingua before it is added to its tab.
                Program.gestoreLingua.TranslateForm(c);
                tabOc.TabPages["oc" + i].Controls.Add(c);
            }
            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            // With no outputs, SelectedIndex is -1 and -1 < -1 is false, so Next leaves the page
            // at once.
            if (tabOc.SelectedIndex < tabOc.TabPages.Count - 1)
            {
                tabOc.SelectedIndex++;
                return false;
            }
            return true;
        }

        public bool OnPrev()
        {
            // On the first tab, or with no tabs at all, Prev leaves the page instead of moving
            // between tabs.
            if (tabOc.SelectedIndex > 0)
            {
                tabOc.SelectedIndex--;
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.tabOc = new TabControl();
            this.lblOcTempi = new Label();
            this.SuspendLayout();
            this.tabOc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabOc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabOc.Location = new System.Drawing.Point(3, 60);
            this.tabOc.Name = "tabOc";
            this.tabOc.Size = new System.Drawing.Size(841, 433);
            this.lblOcTempi.Dock = DockStyle.Top;
            this.lblOcTempi.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblOcTempi.Name = "lblOcTempi";
            this.lblOcTempi.Size = new System.Drawing.Size(847, 33);
            this.lblOcTempi.Text = "Scegli come si attiva ogni uscita";
            this.Controls.Add(this.tabOc);
            this.Controls.Add(this.lblOcTempi);
            this.Name = "pageOcTempi";
            this.Size = new System.Drawing.Size(847, 496);
            this.ResumeLayout(false);
        }
    }
}
