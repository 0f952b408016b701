/*
 * Yes/no wizard page that keeps the SireneEnable value as "1" for SI and "0" for NO; OnNext and
 * OnPrev always let the wizard leave at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raptor;

namespace Jalranex.Wixard.Pages
{
    public partial class pageSireneEnable : UserControl, IWixardCtrl
    {
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value = null;

        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneEnable()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Setting Checked raises CheckedChanged, which writes through frmWix, so the fields
            // must be assigned first. Any stored value but "1" selects NO.
            if(frmWix.GetValue(WixardMain.ValuesKey.SireneEnable) == "1")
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
        /// Writes only when this button became checked, so the event raised when the other button
        /// is cleared stores nothing.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneEnable, "1");
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbNo.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneEnable, "0");
        }

        #endregion
    }
}
