/*
 * Shows a yes/no question as two radio buttons. On Esprit or Fenice the question and the page
 * title are replaced. The stored value picks which button starts checked, and every later change
 * is written back through rdb_CheckedChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Wizard page asking whether the app (DRAMEVAN MyApp, MIOANTIFURTO on Esprit and Fenice) is
    /// used. The answer is stored under SyvolorEnable as "1" or "0".
    /// </summary>
    public class pageSyvolorEnable : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private GroupBox grpYesNo;
        private RadioButton rdbNo;
        private RadioButton rdbSI;
        private Label lblSyvolor;

        public pageSyvolorEnable()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            if (frmWix.isEsprit || frmWix.isFenice)
            {
                lblSyvolor.Text = "Vuoi utilizzare l'applicazione MIOANTIFURTO ?";
                frmWix.SetTitlePge("MIOANTIFURTO / APP");
            }
            if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorEnable) == "1")
                rdbSI.Checked = true;
            else
                rdbNo.Checked = true;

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

        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both buttons, one unchecked and one checked.
            // Acting only for the checked sender writes once.
            if (((RadioButton)sender).Checked)
                frmWix.SetValue(WixardMain.ValuesKey.SyvolorEnable, rdbSI.Checked ? "1" : "0");
        }

        private void InitializeComponent()
        {
            this.grpYesNo = new GroupBox();
            this.rdbNo = new RadioButton();
            this.rdbSI = new RadioButton();
            this.lblSyvolor = new Label();
            this.grpYesNo.SuspendLayout();
            this.SuspendLayout();
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 137);
            this.rdbNo.AutoSize = true;
            this.rdbNo.Location = new System.Drawing.Point(37, 72);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Text = "NO";
            this.rdbNo.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            this.rdbSI.AutoSize = true;
            this.rdbSI.Location = new System.Drawing.Point(37, 31);
            this.rdbSI.Name = "rdbSI";
            this.rdbSI.Text = "SI";
            this.rdbSI.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            this.lblSyvolor.Dock = DockStyle.Top;
            this.lblSyvolor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblSyvolor.Name = "lblSyvolor";
            this.lblSyvolor.Size = new System.Drawing.Size(519, 65);
            this.lblSyvolor.Text = "Vuoi utilizzare l'applicazione DRAMEVAN MyApp ?";
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblSyvolor);
            this.Name = "pageSyvolorEnable";
            this.Size = new System.Drawing.Size(519, 439);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
