/*
 * A wizard page for a single count. SetParams reads the stored NumeroAttivatori, caps it at the
 * spinner's maximum of 8 and writes it back through the handler once. It then subscribes, so that
 * every later edit goes straight to SetValue. Next and Prev are never blocked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Wizard page asking how many key readers are fitted, stored under NumeroAttivatori.
    /// </summary>
    public class pageAttivatori : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private Label lblAttivatori;
        private NumericUpDown numAttivatori;

        public pageAttivatori()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            // A stored count above the maximum falls back to the maximum.
            numAttivatori.Value = Math.Min(QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.NumeroAttivatori)), numAttivatori.Maximum);
            // Setting Value above happens before the handler is subscribed, so it writes nothing.
            // This direct call stores the capped value even if the user never touches the spinner.
            numAttivatori_ValueChanged(numAttivatori, null);
            numAttivatori.ValueChanged += new EventHandler(numAttivatori_ValueChanged);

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

        private void numAttivatori_ValueChanged(object sender, EventArgs e)
        {
            // The count is stored as text, such as "3", and pageAttivatoriSettori reads it back to
            // size its reader lists.
            frmWix.SetValue(WixardMain.ValuesKey.NumeroAttivatori, numAttivatori.Value.ToString());
        }

        private void InitializeComponent()
        {
            this.lblAttivatori = new Label();
            this.numAttivatori = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numAttivatori)).BeginInit();
            this.SuspendLayout();
            this.lblAttivatori.Dock = DockStyle.Top;
            this.lblAttivatori.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblAttivatori.Name = "lblAttivatori";
            this.lblAttivatori.Size = new System.Drawing.Size(519, 65);
            this.lblAttivatori.Text = "Quanti lettori chiave (inseritori) hai installato?";
            this.numAttivatori.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.numAttivatori.Location = new System.Drawing.Point(8, 80);
            this.numAttivatori.Maximum = 8;
            this.numAttivatori.Name = "numAttivatori";
            this.numAttivatori.Size = new System.Drawing.Size(64, 38);
            this.Controls.Add(this.numAttivatori);
            this.Controls.Add(this.lblAttivatori);
            this.Name = "pageAttivatori";
            this.Size = new System.Drawing.Size(519, 439);
            ((System.ComponentModel.ISupportInitialize)(this.numAttivatori)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
