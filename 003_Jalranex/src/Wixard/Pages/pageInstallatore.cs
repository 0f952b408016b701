/*
 * A text box limited to digits by the KeyPress filter and to six characters by MaxLength. Each
 * text change is written straight to Installatore and updates whether Next is enabled. OnNext has
 * no check of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Wizard page asking for the installer code (up to six digits), stored under Installatore.
    /// Next is enabled only while a code is entered.
    /// </summary>
    public class pageInstallatore : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private Label lblInstallatore;
        private TextBox txtCodice;

        public pageInstallatore()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            // The stored code is loaded before the handler is subscribed, so loading it does not
            // write it back. The Next state is then set directly from it.
            txtCodice.Text = frmWix.GetValue(WixardMain.ValuesKey.Installatore);
            txtCodice.TextChanged += new EventHandler(txtCodice_TextChanged);

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(txtCodice.Text != "");
        }

        public bool OnNext()
        {
            return true;
        }
        public bool OnPrev()
        {
            return true;
        }

        private void txtCodice_TextChanged(object sender, EventArgs e)
        {
            frmWix.SetValue(WixardMain.ValuesKey.Installatore, txtCodice.Text);
            // Clearing the box stores "" and disables Next.
            frmWix.SetNextButtonStatus(txtCodice.Text != "");
        }

        private void txtCodice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace pass through; every other non-digit keystroke
            // is swallowed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void InitializeComponent()
        {
            this.lblInstallatore = new Label();
            this.txtCodice = new TextBox();
            this.SuspendLayout();
            this.lblInstallatore.Dock = DockStyle.Top;
            this.lblInstallatore.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblInstallatore.Name = "lblInstallatore";
            this.lblInstallatore.Size = new System.Drawing.Size(519, 65);
            this.lblInstallatore.Text = "Inserisci il codice installatore (6 cifre)";
            this.txtCodice.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.txtCodice.Location = new System.Drawing.Point(8, 80);
            this.txtCodice.MaxLength = 6;
            this.txtCodice.Name = "txtCodice";
            this.txtCodice.Size = new System.Drawing.Size(150, 38);
            this.txtCodice.KeyPress += new KeyPressEventHandler(this.txtCodice_KeyPress);
            this.Controls.Add(this.txtCodice);
            this.Controls.Add(this.lblInstallatore);
            this.Name = "pageInstallatore";
            this.Size = new System.Drawing.Size(519, 439);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
