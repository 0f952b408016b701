/*
 * Offers two actions: btnSave writes the programming to the database, and btnTransfer saves only
 * when frmWix reports unsaved changes and then opens the ATTESA_USB page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class pageTrasferimento : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private static string _TL(string s) { return (Program.gestoreLingua.GetStaticTranslation(s)); }

        public pageTrasferimento()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            frmWix.SetPrevButtonStatus(true);
            // Next stays disabled, so the only ways forward are the two buttons.
            frmWix.SetNextButtonStatus(false);            
        }

        public bool OnNext() { return (true); }
        public bool OnPrev() { return (true); }

        private void btnSave_Click(object sender, EventArgs e)
        {
            frmWix.SaveToDb(false);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            // Saving is skipped when NeedSave() is false, but the switch to ATTESA_USB happens in
            // either case.
            if (frmWix.NeedSave())
            {
                frmWix.SaveToDb(false, false);
            }

            frmWix.LoadPage(WixardMain.PageName.ATTESA_USB);
        }
    }
}
