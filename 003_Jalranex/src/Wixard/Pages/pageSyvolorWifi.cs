/*
 * Keeps the Wi-Fi answer under SyvolorWifi ("1" or "0"). Each control writes straight back to
 * WixardMain from its change handler, so stored values follow every click and keystroke; OnNext
 * only returns true. SetParams loads the saved state into the controls, and setting them runs
 * those same handlers. Visibility is chained: SI shows the auth and SSID groups, and WPA or WPA2
 * shows the password group. Choosing NO forces the auth sub-value back to "0".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard.Pages
{
	/// <summary>
	/// Wizard page asking whether a Wi‑Fi board is fitted. It collects auth type, SSID and password
	/// as sub-values "auth", "ssid" and "pw" of SyvolorWifiParam.
	/// </summary>
	public class pageSyvolorWifi : UserControl, IWixardCtrl
	{
		private WixardMain frmWix;
		private Dictionary<WixardMain.ValuesKey,string> ht_value;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpYesNo;
		private System.Windows.Forms.RadioButton rdbNo;
		private System.Windows.Forms.RadioButton rdbSI;
		private System.Windows.Forms.Label lblSyvolorWifi;
		private System.Windows.Forms.GroupBox grpAuthType;
		private System.Windows.Forms.RadioButton rdbWpa2;
		private System.Windows.Forms.RadioButton rdbWpa;
		private System.Windows.Forms.RadioButton rdbDisable;
		private System.Windows.Forms.GroupBox grpPassw;
		private System.Windows.Forms.TextBox txtPass;
		private System.Windows.Forms.GroupBox grpSSID;
		private System.Windows.Forms.TextBox txtssid;

		string _TL(string s)
		{
			return Program.gestoreLingua.GetStaticTranslation(s);
		}

		public pageSyvolorWifi()
		{
			InitializeComponent();
		}

		public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
		{
			// Assigned before any control is set below, because every change handler writes
			// through frmWix.
			this.frmWix = frmWix;
			this.ht_value = ht_value;
			if (frmWix.isEsprit)
            {
				lblSyvolorWifi.Text = "Hai installato la scheda di rete APP WIFI B ?";
			}
			
            // Visualizza Info su SyvoLor Wifi
            if (frmWix.GetValue(WixardMain.ValuesKey.SyvolorWifi) == "1")
			{
				rdbSI.Checked = true;
			}
			else
			{
				// Checking NO runs rdbNo_CheckedChanged, which checks rdbDisable and stores auth
				// "0". When the answer is NO, the auth sub-value read next is therefore already
				// "0".
				rdbNo.Checked = true;
			}

            // Visualizza info su Wifi abilitato
            string wifi_auth = frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth");
            // "0" or empty selects Disabled, "1" selects WPA and "2" selects WPA2. With SI
            // selected and any other value, such as "3", none of the three is checked and the
            // password group stays hidden.
            if (wifi_auth == "0" || wifi_auth == "")
            {
                rdbDisable.Checked = true;
            }
            else if (wifi_auth == "1")
            {
                rdbWpa.Checked = true;
            }
            else if (wifi_auth == "2")
            {
                rdbWpa2.Checked = true;
            }
            // Setting Text raises TextChanged when the text differs, which stores the same value
            // back through SetSubValue.
            txtPass.Text = frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "pw");
			txtssid.Text= frmWix.GetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "ssid");

            // Imposta menu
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

		private void rdbSI_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbSI.Checked)
			{
                frmWix.SetValue(WixardMain.ValuesKey.SyvolorWifi, "1");
			}
            // This runs on both check and uncheck, so the auth and SSID groups hide again when NO
            // is chosen.
            grpAuthType.Visible = rdbSI.Checked;
            grpSSID.Visible = rdbSI.Checked;
        }
		private void rdbNo_CheckedChanged(object sender, EventArgs e)
		{
			if (rdbNo.Checked)
			{
                frmWix.SetValue(WixardMain.ValuesKey.SyvolorWifi, "0");
                // Checking Disabled runs its handler, which stores auth "0" and hides the password
                // group. The "pw" and "ssid" sub-values are left unchanged.
                rdbDisable.Checked = true;
			}
		}

        private void rdbDisable_CheckedChanged(object sender, EventArgs e)
        {
            // Disabled is the only auth choice that hides the password field and the only one that
            // stores "0".
            grpPassw.Visible = !rdbDisable.Checked;
            if (rdbDisable.Checked)
            {
                frmWix.SetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth", "0");
            }
        }

        /// <summary>
        /// WPA stores auth "1" and shows the password group while checked.
        /// </summary>
        private void rdbWpa_CheckedChanged(object sender, EventArgs e)
        {
            grpPassw.Visible = rdbWpa.Checked;
            if (rdbWpa.Checked)
            {
                frmWix.SetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth", "1");
            }
        }

        /// <summary>
        /// WPA2 stores auth "2" and shows the password group while checked.
        /// </summary>
        private void rdbWpa2_CheckedChanged(object sender, EventArgs e)
        {
            grpPassw.Visible = rdbWpa2.Checked;

            if (rdbWpa2.Checked)
            {
                frmWix.SetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth", "2");
            }
        }

        /// <summary>
        /// Each keystroke stores the whole current text as the "pw" sub-value.
        /// </summary>
        private void txtPass_TextChanged(object sender, EventArgs e)
        {
             frmWix.SetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "pw", txtPass.Text);
        }
        /// <summary>
        /// Wired to txtssid's TextChanged. Each edit stores the whole text as the "ssid" sub-value.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            frmWix.SetSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "ssid", txtssid.Text);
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
            this.lblSyvolorWifi = new System.Windows.Forms.Label();
            this.grpAuthType = new System.Windows.Forms.GroupBox();
            this.rdbWpa2 = new System.Windows.Forms.RadioButton();
            this.rdbWpa = new System.Windows.Forms.RadioButton();
            this.rdbDisable = new System.Windows.Forms.RadioButton();
            this.grpPassw = new System.Windows.Forms.GroupBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.grpSSID = new System.Windows.Forms.GroupBox();
            this.txtssid = new System.Windows.Forms.TextBox();
            this.grpYesNo.SuspendLayout();
            this.grpAuthType.SuspendLayout();
            this.grpPassw.SuspendLayout();
            this.grpSSID.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbNo);
            this.grpYesNo.Controls.Add(this.rdbSI);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(230, 121);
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
            // lblSyvolorWifi
            // 
            this.lblSyvolorWifi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSyvolorWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSyvolorWifi.Location = new System.Drawing.Point(0, 0);
            this.lblSyvolorWifi.Name = "lblSyvolorWifi";
            this.lblSyvolorWifi.Size = new System.Drawing.Size(691, 65);
            this.lblSyvolorWifi.TabIndex = 6;
            this.lblSyvolorWifi.Text = "Hai installato la scheda di rete Eweb WIFI? ";
            // 
            // grpAuthType
            // 
            this.grpAuthType.Controls.Add(this.rdbWpa2);
            this.grpAuthType.Controls.Add(this.rdbWpa);
            this.grpAuthType.Controls.Add(this.rdbDisable);
            this.grpAuthType.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAuthType.Location = new System.Drawing.Point(248, 80);
            this.grpAuthType.Name = "grpAuthType";
            this.grpAuthType.Size = new System.Drawing.Size(421, 189);
            this.grpAuthType.TabIndex = 8;
            this.grpAuthType.TabStop = false;
            this.grpAuthType.Text = "Scegli il tipo di autenticazione";
            this.grpAuthType.Visible = false;
            // 
            // rdbWpa2
            // 
            this.rdbWpa2.AutoSize = true;
            this.rdbWpa2.Location = new System.Drawing.Point(37, 119);
            this.rdbWpa2.Name = "rdbWpa2";
            this.rdbWpa2.Size = new System.Drawing.Size(108, 35);
            this.rdbWpa2.TabIndex = 2;
            this.rdbWpa2.TabStop = true;
            this.rdbWpa2.Text = "WPA2";
            this.rdbWpa2.UseVisualStyleBackColor = true;
            this.rdbWpa2.CheckedChanged += new System.EventHandler(this.rdbWpa2_CheckedChanged);
            // 
            // rdbWpa
            // 
            this.rdbWpa.AutoSize = true;
            this.rdbWpa.Location = new System.Drawing.Point(37, 78);
            this.rdbWpa.Name = "rdbWpa";
            this.rdbWpa.Size = new System.Drawing.Size(93, 35);
            this.rdbWpa.TabIndex = 1;
            this.rdbWpa.TabStop = true;
            this.rdbWpa.Text = "WPA";
            this.rdbWpa.UseVisualStyleBackColor = true;
            this.rdbWpa.CheckedChanged += new System.EventHandler(this.rdbWpa_CheckedChanged);
            // 
            // rdbDisable
            // 
            this.rdbDisable.AutoSize = true;
            this.rdbDisable.Location = new System.Drawing.Point(37, 37);
            this.rdbDisable.Name = "rdbDisable";
            this.rdbDisable.Size = new System.Drawing.Size(166, 35);
            this.rdbDisable.TabIndex = 0;
            this.rdbDisable.TabStop = true;
            this.rdbDisable.Text = "Disabilitata";
            this.rdbDisable.UseVisualStyleBackColor = true;
            this.rdbDisable.CheckedChanged += new System.EventHandler(this.rdbDisable_CheckedChanged);
            // 
            // grpPassw
            // 
            this.grpPassw.Controls.Add(this.txtPass);
            this.grpPassw.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPassw.Location = new System.Drawing.Point(248, 275);
            this.grpPassw.Name = "grpPassw";
            this.grpPassw.Size = new System.Drawing.Size(421, 120);
            this.grpPassw.TabIndex = 9;
            this.grpPassw.TabStop = false;
            this.grpPassw.Text = "Scrivi la password della rete";
            this.grpPassw.Visible = false;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(40, 57);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(314, 38);
            this.txtPass.TabIndex = 0;
            this.txtPass.TextChanged += new System.EventHandler(this.txtPass_TextChanged);
            // 
            // grpSSID
            // 
            this.grpSSID.Controls.Add(this.txtssid);
            this.grpSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSSID.Location = new System.Drawing.Point(8, 275);
            this.grpSSID.Name = "grpSSID";
            this.grpSSID.Size = new System.Drawing.Size(230, 120);
            this.grpSSID.TabIndex = 10;
            this.grpSSID.TabStop = false;
            this.grpSSID.Text = "SSID";
            this.grpSSID.Visible = false;
            // 
            // txtssid
            // 
            this.txtssid.Location = new System.Drawing.Point(6, 57);
            this.txtssid.Name = "txtssid";
            this.txtssid.Size = new System.Drawing.Size(218, 38);
            this.txtssid.TabIndex = 0;
            this.txtssid.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pageSyvolorWifi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSSID);
            this.Controls.Add(this.grpPassw);
            this.Controls.Add(this.grpAuthType);
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblSyvolorWifi);
            this.Name = "pageSyvolorWifi";
            this.Size = new System.Drawing.Size(691, 421);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.grpAuthType.ResumeLayout(false);
            this.grpAuthType.PerformLayout();
            this.grpPassw.ResumeLayout(false);
            this.grpPassw.PerformLayout();
            this.grpSSID.ResumeLayout(false);
            this.grpSSID.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
