/*
 * Shows a yes/no question about a network board and keeps the answer under SyvolorEweb as "1" or
 * "0". SetParams first changes the question text to match the panel flags on WixardMain, and for
 * isFenice also changes the page title. It then loads the saved answer into the radio buttons,
 * whose CheckedChanged handlers write the value back. If NO is checked when the user moves on,
 * OnNext shows a warning chosen by the same flags. It still returns true, so navigation is never
 * blocked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Wizard page asking whether a network board is fitted. The answer is stored under SyvolorEweb
    /// as "1" or "0".
    /// </summary>
    public class pageSyvolorEweb : UserControl, IWixardCtrl
    {
        private WixardMain frmWix;
        private Dictionary<WixardMain.ValuesKey, string> ht_value;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpYesNo;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbSI;
        private System.Windows.Forms.Label lblSyvolorEweb;

        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        public pageSyvolorEweb()
        {
            InitializeComponent();
        }

        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
            // The three checks are independent rather than else-if, so when several flags are set
            // the last match wins. For example, with isEsprit and isEspritEG64 both true, the
            // label ends up with the EG64 text.
            if (frmWix.isEsprit)
            {
                lblSyvolorEweb.Text = "Hai installato la scheda di rete APP B / APP WIFI B ?";
            }
            if (frmWix.isEspritEG64)
            {
                lblSyvolorEweb.Text = "Hai installato la scheda di rete APP B ?";
            }
            if (frmWix.isFenice)
            {
                lblSyvolorEweb.Text = "Hai installato la scheda di rete mod. APP ?";
                // Only the isFenice case also changes the wizard page title.
                frmWix.SetTitlePge("MIOANTIFURTO / APP");
            }
            // Read Values
            if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorEweb) == "1")
            {
                // A stored "1" selects SI. Any other value selects NO, whose handler then stores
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
            // The message starts from a default and is overridden in order. The isEsprit/isFenice
            // text is assigned last, so it wins over the isRaptor text when both flags are set.
            // Each string is looked up through _TL before it is shown.
            if (rdbNo.Checked)
            {
                string mesg = _TL("Ti ricordo che l’applicazione MYAVSALARM può essere utilizzata solo con la scheda di rete modello Eweb Plus oppure Eweb wifi e/o con il combinatore GSM mod. XGSM / XGSMpro installati.");
                if (frmWix.isRaptor)
                {
                    mesg = _TL("Ti ricordo che l’applicazione MYAVSALARM può essere utilizzata solo con la scheda di rete modello Eweb Plus B oppure Eweb wifi B e/o con il combinatore GSM integrato / XGSMpro installati.");
                }
                if (frmWix.isEsprit || frmWix.isFenice)
                {
                    mesg = _TL("Ti ricordo che l’applicazione MIOANTIFURTO può essere utilizzata solo con la scheda di rete modello APP485 B oppure APP485 WIFI B e/o con il combinatore GSM integrato.");
                }
                // The warning is modal and informational only. OnNext returns true whatever the
                // user does with it.
                MessageBox.Show(mesg,_TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }
        public bool OnPrev()
        {
            return true;
        }

        /// <summary>
        /// CheckedChanged fires on uncheck too, so the guard keeps the cleared button from
        /// overwriting the new answer.
        /// </summary>
        private void rdbSI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSI.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.SyvolorEweb, "1");
            }
        }

        private void rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNo.Checked)
            {
                frmWix.SetValue(WixardMain.ValuesKey.SyvolorEweb, "0");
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
            this.lblSyvolorEweb = new System.Windows.Forms.Label();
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
            this.grpYesNo.TabIndex = 9;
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
            // lblSyvolorEweb
            // 
            this.lblSyvolorEweb.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSyvolorEweb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyvolorEweb.Location = new System.Drawing.Point(0, 0);
            this.lblSyvolorEweb.Name = "lblSyvolorEweb";
            this.lblSyvolorEweb.Size = new System.Drawing.Size(519, 65);
            this.lblSyvolorEweb.TabIndex = 8;
            this.lblSyvolorEweb.Text = "Hai installato la scheda di rete \u001F\u001F\u001F\u001Fewebplus/ewebwifi? ";
            // 
            // pageSyvolorEweb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblSyvolorEweb);
            this.Name = "pageSyvolorEweb";
            this.Size = new System.Drawing.Size(519, 439);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
