namespace NorleNor.Windows {
    partial class FrmChooseUpgradeFirmware {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.btnUpgradeHP = new System.Windows.Forms.Button();
            this.btnUpgradeSat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUpgradeHP
            // 
            this.btnUpgradeHP.Location = new System.Drawing.Point(12, 12);
            this.btnUpgradeHP.Name = "btnUpgradeHP";
            this.btnUpgradeHP.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeHP.TabIndex = 0;
            this.btnUpgradeHP.Text = "BMHP/OutSpider";
            this.btnUpgradeHP.UseVisualStyleBackColor = true;
            this.btnUpgradeHP.Click += new System.EventHandler(this.btnUpgradeHP_Click);
            // 
            // btnUpgradeSat
            // 
            this.btnUpgradeSat.Location = new System.Drawing.Point(12, 51);
            this.btnUpgradeSat.Name = "btnUpgradeSat";
            this.btnUpgradeSat.Size = new System.Drawing.Size(134, 33);
            this.btnUpgradeSat.TabIndex = 1;
            this.btnUpgradeSat.Text = "XSATHP";
            this.btnUpgradeSat.UseVisualStyleBackColor = true;
            this.btnUpgradeSat.Click += new System.EventHandler(this.btnUpgradeSat_Click);
            // 
            // FrmChooseUpgradeFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(153, 97);
            this.Controls.Add(this.btnUpgradeSat);
            this.Controls.Add(this.btnUpgradeHP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChooseUpgradeFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmChooseUpgradeFirmware";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUpgradeHP;
        private System.Windows.Forms.Button btnUpgradeSat;
    }
}
