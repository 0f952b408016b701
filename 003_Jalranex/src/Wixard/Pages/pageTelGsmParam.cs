/*
 * Asks which GSM model is installed and keeps the answer in TelefonicoGsmParam. SetParams checks
 * rdbXgsm or rdbXgsm1 from the stored value, and each button's CheckedChanged handler writes "1"
 * or "0" through frmWix, so frmWix is assigned before any button is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class pageTelGsmParam : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private static string _TL(string s) { return (Program.gestoreLingua.GetStaticTranslation(s)); }

        public pageTelGsmParam()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // An empty value counts as "1": a first visit selects rdbXgsm, whose handler then
            // stores "1" when its check state changes. Any other value selects rdbXgsm1.
            if(frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsmParam) == "1" ||frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsmParam) == "")
            {
                rdbXgsm.Checked = true; 
            }   
            else
            {
                rdbXgsm1.Checked = true;    
            }

            // On isRaptor or isEsprit only the caption of rdbXgsm changes; it still stands for
            // "1".
            if (frmWix.isRaptor || frmWix.isEsprit)
            {
                rdbXgsm.Text = _TL("GSM integrato in centrale");
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext() { return (true); }
        public bool OnPrev() { return (true); }

        private void rdbXgsm_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbXgsm.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoGsmParam,"1");
            }            
        }

        private void rdbXgsm1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbXgsm1.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoGsmParam, "0");
            }            
        }
    }
}
