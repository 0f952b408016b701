/*
 * Wizard page asking whether a single switch-on mode (all on / all off) is enough, keeping the
 * answer in the AccensioniAll value as "1" for yes and "0" for no. SetParams loads the answer and
 * enables both navigation buttons, and OnNext and OnPrev always return true, so the page never
 * blocks navigation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class pageAccensioneAll : UserControl, IWixardCtrl
    {

        string _TL(string s)
        {
            return Jalranex.Program.gestoreLingua.GetStaticTranslation(s);
        }

        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;

        public pageAccensioneAll()
        {
            InitializeComponent();
        }

        #region impl

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // An empty value counts as yes; checking a radio fires its handler, so the default "1"
            // is written back.
            if (frmWix.GetValue(WixardMain.ValuesKey.AccensioniAll) == "1" || frmWix.GetValue(WixardMain.ValuesKey.AccensioniAll) == ""  ) rdbSI.Checked = true;
            else rdbNo.Checked = true;

            if (frmWix.isRaptor) pctRaptor.Show();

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

        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers fire when the choice moves, so each writes only when its own button
            // becomes checked.
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.AccensioniAll, "1");
            }
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.AccensioniAll, "0");
            }
        }

        #endregion
    }

}
