/*
 * Shows a yes/no question and stores the answer under CreaNewCli as "1" or "0" through WixardMain.
 * SetParams disables both the Prev and Next buttons, and the first radio-button change turns Next
 * back on, so the user can only move on after picking an answer. OnNext and OnPrev always return
 * true and never block navigation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
	public class pageNewCli : UserControl, IWixardCtrl
	{
		private WixardMain frmWix;
		private Dictionary<WixardMain.ValuesKey,string> ht_value;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpYesNo;
		private System.Windows.Forms.RadioButton rdbNo;
		private System.Windows.Forms.RadioButton rdbSI;
		private System.Windows.Forms.Label lblNewCli;

		string _TL(string s)
		{
			return Program.gestoreLingua.GetStaticTranslation(s);
		}

		public pageNewCli()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must run before any radio button changes, because both CheckedChanged handlers call
		/// through frmWix.
		/// </summary>
		public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
		{
			this.frmWix = frmWix;
			this.ht_value = ht_value;

            frmWix.SetPrevButtonStatus(false);
			frmWix.SetNextButtonStatus(false);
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
		/// CheckedChanged fires for the button being checked and for the one being cleared, so Next
		/// is enabled on either event but only the checked button writes its value.
		/// </summary>
		private void rdbSI_CheckedChanged(object sender, EventArgs e)
		{
            frmWix.SetNextButtonStatus(true);

			if (rdbSI.Checked)
			{
                frmWix.SetValue(WixardMain.ValuesKey.CreaNewCli, "1");
            }

        }
		private void rdbNo_CheckedChanged(object sender, EventArgs e)
		{
            frmWix.SetNextButtonStatus(true);

            if (rdbNo.Checked)
			{
                frmWix.SetValue(WixardMain.ValuesKey.CreaNewCli, "0");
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
            this.lblNewCli = new System.Windows.Forms.Label();
            this.grpYesNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 137);
            this.grpYesNo.TabIndex = 11;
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
            // lblNewCli
            // 
            this.lblNewCli.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewCli.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewCli.Location = new System.Drawing.Point(0, 0);
            this.lblNewCli.Name = "lblNewCli";
            this.lblNewCli.Size = new System.Drawing.Size(821, 48);
            this.lblNewCli.TabIndex = 10;
            this.lblNewCli.Text = "Vuoi creare un nuovo cliente?";
            // 
            // pageNewCli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblNewCli);
            this.Name = "pageNewCli";
            this.Size = new System.Drawing.Size(821, 477);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
