/*
 * Yes/no wizard page that keeps the SireneAccesoSpento value as "1" for SI and "0" for NO; OnNext
 * and OnPrev always let the wizard leave at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raptor;

namespace Jalranex.Wixard.Pages
{
    public partial class pageSireneAcceso : UserControl, IWixardCtrl
    {
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value = null;

        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneAcceso()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // frmWix is assigned above because setting Checked raises CheckedChanged, whose
            // handler writes back through frmWix. Any stored value other than "1", including an
            // empty one, selects NO.
            if(frmWix.GetValue(WixardMain.ValuesKey.SireneAccesoSpento) == "1")
                rdbSI.Checked = true;
            else
                rdbNo.Checked = true;

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        #region IWixardCtrl Members

        public bool OnNext()
        {
            return true;
        }

        public bool OnPrev()
        {
            return true;
        }

        /// <summary>
        /// Both buttons raise CheckedChanged on every switch, so each handler writes only when its
        /// own button became checked, and the button being cleared adds no second write.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneAccesoSpento, "1");
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneAccesoSpento, "0");
        }

        #endregion
    }
}
