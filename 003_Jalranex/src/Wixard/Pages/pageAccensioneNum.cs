/*
 * Wizard page asking for 1 or 2 extra switch-on modes, kept in the AccensioniNum value; the
 * designer limits numAcc to 1–2. SetParams shows key hints and a picture by the form's model
 * flags, and navigation is never blocked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class pageAccensioneNum : UserControl, IWixardCtrl
    {

        string _TL(string s)
        {
            return Jalranex.Program.gestoreLingua.GetStaticTranslation(s);
        }

        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;

        public pageAccensioneNum()
        {
            InitializeComponent();
        }

        #region impl

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // The two label checks are independent, so both hints show if both groups of flags are
            // set.
            if (frmWix.isCapture || frmWix.isRaptor || frmWix.isEsprit)
            {
                lblAccCapture.Show();
            }
            if (frmWix.isXtream)
            {
                lblAccXtream.Show();
            }
            // Any value other than "2", empty included, gives 1. Setting 1 while the control
            // already holds 1 fires no ValueChanged, so an empty value stays empty until the user
            // changes the count; setting 2 fires and stores "2".
            if (frmWix.GetValue(WixardMain.ValuesKey.AccensioniNum) == "2")
            {
                numAcc.Value = 2;
            }
            else
            {
                numAcc.Value = 1;
            }

            if (frmWix.isRaptor || frmWix.isEsprit) pctRaptor.Show();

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

        #endregion

        #region events

        private void numAcc_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is stored as text, "1" or "2".
            frmWix.SetValue(WixardMain.ValuesKey.AccensioniNum, numAcc.Value.ToString());
        }

        #endregion
    }

}
