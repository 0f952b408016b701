/*
 * Asks how many phone numbers to call and keeps the count in TelefonicoNum: SetParams loads it
 * into numTel, and numTel_ValueChanged writes each change back through frmWix.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    public partial class pageTelNum : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private static string _TL(string s) { return (Program.gestoreLingua.GetStaticTranslation(s)); }

        public pageTelNum()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Maximum is set before Value so that a stored count up to 64 fits on isXtream640.
            // Other models allow 16, and Minimum is 1.
            if (frmWix.isXtream640)
            {
                numTel.Maximum = 64;
            }
            else
            {
                numTel.Maximum = 16;
            }

            try
            {
                if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoNum) == "")
                {
                    numTel.Value = 1;
                }
                else
                {
                    numTel.Value = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.TelefonicoNum));
                }
            }
            catch
            {
                // Value throws outside Minimum..Maximum, so a stored "20" with Maximum 16, or a
                // converted result of 0, falls back to Maximum.
                numTel.Value = numTel.Maximum;
            }

            // Assigning the value the control already holds raises no ValueChanged, so the handler
            // is called directly to make sure the shown count is stored.
            numTel_ValueChanged(numTel, null);

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        private void numTel_ValueChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.TelefonicoNum, numTel.Value.ToString());
        }

        public bool OnNext() { return (true); }
        public bool OnPrev() { return (true); }
    }
}
