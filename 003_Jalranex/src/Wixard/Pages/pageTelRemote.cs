/*
 * Holds the yes/no answer on remote phone commands in TelefonicoRemoto. SetParams checks rdbSI or
 * rdbNo from the stored value, and whichever button becomes checked writes "1" or "0" through
 * frmWix in its CheckedChanged handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public partial class pageTelRemote : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private static string _TL(string s) { return (Program.gestoreLingua.GetStaticTranslation(s)); }

        public pageTelRemote()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Anything but "1", including an empty value on a first visit, selects rdbNo, so the
            // stored value is rewritten as "0" once that button's check state changes.
            if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoRemoto) == "1")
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

        public bool OnNext() { return (true); }
        public bool OnPrev() { return (true); }

        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoRemoto,"1");
            }            
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoRemoto, "0");
            }            
        }
    }
}
