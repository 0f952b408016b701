namespace NorleNor.Windows
{
    partial class FrmUpdateFirmware
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmbSensore = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbUsb = new System.Windows.Forms.RadioButton();
            this.btnFirmUpgrade = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSatellite = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSensore
            // 
            this.cmbSensore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSensore.FormattingEnabled = true;
            this.cmbSensore.Location = new System.Drawing.Point(6, 54);
            this.cmbSensore.Name = "cmbSensore";
            this.cmbSensore.Size = new System.Drawing.Size(200, 21);
            this.cmbSensore.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Periferica da aggionare";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbUsb);
            this.groupBox1.Location = new System.Drawing.Point(6, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 48);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tipologia connessione";
            // 
            // rdbUsb
            // 
            this.rdbUsb.AutoSize = true;
            this.rdbUsb.Checked = true;
            this.rdbUsb.Location = new System.Drawing.Point(34, 19);
            this.rdbUsb.Name = "rdbUsb";
            this.rdbUsb.Size = new System.Drawing.Size(47, 17);
            this.rdbUsb.TabIndex = 0;
            this.rdbUsb.TabStop = true;
            this.rdbUsb.Text = "USB";
            this.rdbUsb.UseVisualStyleBackColor = true;
            // 
            // btnFirmUpgrade
            // 
            this.btnFirmUpgrade.Location = new System.Drawing.Point(117, 135);
            this.btnFirmUpgrade.Name = "btnFirmUpgrade";
            this.btnFirmUpgrade.Size = new System.Drawing.Size(89, 28);
            this.btnFirmUpgrade.TabIndex = 9;
            this.btnFirmUpgrade.Text = "Aggiorna";
            this.btnFirmUpgrade.UseVisualStyleBackColor = true;
            this.btnFirmUpgrade.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(6, 135);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(89, 28);
            this.btnAnnulla.TabIndex = 10;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Satellite";
            // 
            // cmbSatellite
            // 
            this.cmbSatellite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSatellite.FormattingEnabled = true;
            this.cmbSatellite.Location = new System.Drawing.Point(6, 14);
            this.cmbSatellite.Name = "cmbSatellite";
            this.cmbSatellite.Size = new System.Drawing.Size(200, 21);
            this.cmbSatellite.TabIndex = 40;
            // 
            // FrmUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(209, 169);
            this.Controls.Add(this.cmbSatellite);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnFirmUpgrade);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbSensore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmUpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aggiornamento Firmware";
            this.Load += new System.EventHandler(this.FrmUpdateFirmware_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSensore;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbUsb;
        private System.Windows.Forms.Button btnFirmUpgrade;
        private System.Windows.Forms.Button btnAnnulla;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbSatellite;
    }
}
