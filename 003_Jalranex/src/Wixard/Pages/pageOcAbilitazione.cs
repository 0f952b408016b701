/*
 * Shows a yes/no question and stores the answer under OCAbilitazione as "1" or "0" through
 * WixardMain. SetParams loads the saved answer into the radio buttons. Checking a button raises
 * its CheckedChanged handler, which writes the value back, so after SetParams the stored value is
 * always "1" or "0". Both navigation buttons are enabled, and OnNext and OnPrev never block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    public class pageOcAbilitazione : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblOcEnable;
        private System.Windows.Forms.GroupBox grpYesNo;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbSI;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageOcAbilitazione()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            // Assigned before the radio buttons are set below, because checking one runs a handler
            // that writes through frmWix.
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            // Read Values
            if (frmWix.GetValue(WixardMain.ValuesKey.OCAbilitazione) == "1")
            {
                // A stored "1" selects SI. Any other value falls to NO, whose handler then stores
                // "0".
                rdbSI.Checked = true;
            }
            else
            {
                rdbNo.Checked = true;
            }

            // Set Menu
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

        /// <summary>
        /// Each handler writes only when its own button becomes checked, so clearing a button
        /// leaves the value set by its sibling.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.OCAbilitazione, "1");
            }
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.OCAbilitazione, "0");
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
            this.lblOcEnable = new System.Windows.Forms.Label();
            this.grpYesNo = new System.Windows.Forms.GroupBox();
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbSI = new System.Windows.Forms.RadioButton();
            this.grpYesNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOcEnable
            // 
            this.lblOcEnable.AutoSize = true;
            this.lblOcEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOcEnable.Location = new System.Drawing.Point(3, 0);
            this.lblOcEnable.Name = "lblOcEnable";
            this.lblOcEnable.Size = new System.Drawing.Size(282, 25);
            this.lblOcEnable.TabIndex = 5;
            this.lblOcEnable.Text = "Hai uscite da programmare?";
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 137);
            this.grpYesNo.TabIndex = 6;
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
            // pageOcAbilitazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblOcEnable);
            this.Name = "pageOcAbilitazione";
            this.Size = new System.Drawing.Size(658, 397);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
