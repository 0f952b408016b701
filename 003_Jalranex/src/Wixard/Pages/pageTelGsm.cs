/*
 * Asks on a wizard page whether a GSM dialer is installed and keeps the answer in WixardMain under
 * TelefonicoGsm as "1" or "0". SetParams shows the stored answer, and the radio handlers store
 * each new choice. Navigation is never blocked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public class pageTelGsm : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private IContainer components;

        private GroupBox grpYesNo;
        private RadioButton rdbNo;
        private RadioButton rdbSI;
        private Label lblTelGsm;

        string _TL(string s) {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageTelGsm(){
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value) {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // frmWix is set before this because ticking a button runs its handler, which writes to
            // it; any value other than "1" selects NO, storing "0" if NO was not already ticked.
            if (frmWix.GetValue(WixardMain.ValuesKey.TelefonicoGsm) == "1")
                rdbSI.Checked = true;
            else
                rdbNo.Checked = true;

            // When isFenice is set, the question is replaced with one naming the Fgsm model.
            if (frmWix.isFenice) {
                lblTelGsm.Text = "Hai installato il telefonico GSM mod. Fgsm ?";
            }

 

            frmWix.SetPrevButtonStatus(true);
            frmWix.SetNextButtonStatus(true);
        }

        public bool OnNext() {
            return true;
        }
        public bool OnPrev() {
            return true;
        }

        /// <summary>
        /// Each handler acts only when its own button becomes ticked, since the other button's
        /// untick raises an event as well.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e) 
        {
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoGsm, "1");
            }

        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.TelefonicoGsm, "0");
            }

        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpYesNo = new System.Windows.Forms.GroupBox();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbSI = new System.Windows.Forms.RadioButton();
            this.lblTelGsm = new System.Windows.Forms.Label();
            this.grpYesNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 137);
            this.grpYesNo.TabIndex = 7;
            this.grpYesNo.TabStop = false;
            // 
            // rdbNo
            // 
            this.rdbNo.AutoSize = true;
            this.rdbNo.Location = new System.Drawing.Point(37, 72);
            this.rdbNo.Name = "rdbNo";
            this.rdbNo.Size = new System.Drawing.Size(73, 35);
            this.rdbNo.TabIndex = 1;
            this.rdbNo.TabStop = true;
            this.rdbNo.Text = "NO";
            this.rdbNo.UseVisualStyleBackColor = true;
            this.rdbNo.CheckedChanged += new System.EventHandler(this.rdbNo_CheckedChanged);
            // 
            // rdbSI
            // 
            this.rdbSI.AutoSize = true;
            this.rdbSI.Location = new System.Drawing.Point(37, 31);
            this.rdbSI.Name = "rdbSI";
            this.rdbSI.Size = new System.Drawing.Size(58, 35);
            this.rdbSI.TabIndex = 0;
            this.rdbSI.TabStop = true;
            this.rdbSI.Text = "SI";
            this.rdbSI.UseVisualStyleBackColor = true;
            this.rdbSI.CheckedChanged += new System.EventHandler(this.rdbSI_CheckedChanged);
            // 
            // lblTelGsm
            // 
            this.lblTelGsm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTelGsm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblTelGsm.Location = new System.Drawing.Point(0, 0);
            this.lblTelGsm.Name = "lblTelGsm";
            this.lblTelGsm.Size = new System.Drawing.Size(560, 65);
            this.lblTelGsm.TabIndex = 6;
            this.lblTelGsm.Text = "Hai installato il telefonico GSM  ?";
            // 
            // pageTelGsm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblTelGsm);
            this.Name = "pageTelGsm";
            this.Size = new System.Drawing.Size(560, 528);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);

        }


    
    }
}
