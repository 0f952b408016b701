/*
 * Wizard step asking whether an XEXP8 zone expansion is fitted on the central board, stored in
 * EspansioneXexp8 as 1 for yes and 0 for no. SetParams checks the radio button that matches the
 * stored value and enables Next, since either answer is valid.
 */
using System;
using System.Collections.Generic;

namespace Jalranex.Wixard.Pages
{
    public partial class pageEspansioniXtream : System.Windows.Forms.UserControl, IWixardCtrl
    {
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
      
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        public pageEspansioniXtream()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Any value other than 1, including none, selects NO; checking a button that was
            // unchecked fires its CheckedChanged handler, which writes 1 or 0 back.
            if (frmWix.GetValue(WixardMain.ValuesKey.EspansioneXexp8) == "1")
            {
                rdbSI.Checked = true;
            }
            else
            {
                rdbNo.Checked = true;
            }

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext()
        {
            return true;
        }

        public bool OnPrev()
        {
            return true;
        }

        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so only the button that ends
            // up checked writes its value.
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.EspansioneXexp8, "1");
            }
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.EspansioneXexp8, "0");
            }
        }
    }
}
