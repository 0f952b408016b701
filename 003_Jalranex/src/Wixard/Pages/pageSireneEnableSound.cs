/*
 * Yes/no wizard page that keeps the SireneEnableSound value as "1" for SI and "0" for NO; OnNext
 * and OnPrev always let the wizard leave at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Raptor;

namespace Jalranex.Wixard.Pages
{
    public partial class pageSireneEnableSound : UserControl, IWixardCtrl
    {
        private WixardMain frmWix = null;
        private Dictionary<WixardMain.ValuesKey, string> ht_value = null;

        private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public pageSireneEnableSound()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The fields are assigned before this because the radio handlers write through frmWix
            // as soon as Checked changes. An empty or other value selects NO.
            if (frmWix.GetValue(WixardMain.ValuesKey.SireneEnableSound) == "1")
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
        /// Each handler acts only when its own button turns checked, so one switch produces a
        /// single write.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneEnableSound, "1");
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbNo.Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SireneEnableSound, "0");
        }

        #endregion
    }
}
