/*
 * A static message page whose label is built in the constructor instead of in an
 * InitializeComponent method. SetParams only keeps the wizard references and enables both buttons.
 * OnNext and OnPrev always return true and never hold the wizard on this page.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Shown when ATTESA_USB finds no panel on USB. Both Next and Prev go back to the wait page.
    /// </summary>
    public class pageInfoUsb : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;
        private Label lblInfoUsb;

        public pageInfoUsb()
        {
            this.lblInfoUsb = new Label();
            this.lblInfoUsb.Dock = DockStyle.Fill;
            this.lblInfoUsb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblInfoUsb.Name = "lblInfoUsb";
            // The text tells the user to press Next to retry, which matches Next always being
            // enabled and never blocked.
            this.lblInfoUsb.Text = "Nessuna centrale trovata sulla porta USB. Controlla che il cavo sia collegato e che il driver USB sia installato, poi premi Avanti per riprovare.";
            this.Controls.Add(this.lblInfoUsb);
            this.Name = "pageInfoUsb";
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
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
    }
}
