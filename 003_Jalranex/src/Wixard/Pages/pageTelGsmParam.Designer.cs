namespace Jalranex.Wixard.Pages
{
    partial class pageTelGsmParam
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpYesNo = new System.Windows.Forms.GroupBox();
            this.rdbXgsm1 = new System.Windows.Forms.RadioButton();
            this.rdbXgsm = new System.Windows.Forms.RadioButton();
            this.lblTelGsmParam = new System.Windows.Forms.Label();
            this.grpYesNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpYesNo
            // 
            this.grpYesNo.Controls.Add(this.rdbXgsm1);
            this.grpYesNo.Controls.Add(this.rdbXgsm);
            this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpYesNo.Location = new System.Drawing.Point(8, 80);
            this.grpYesNo.Name = "grpYesNo";
            this.grpYesNo.Size = new System.Drawing.Size(555, 137);
            this.grpYesNo.TabIndex = 9;
            this.grpYesNo.TabStop = false;
            // 
            // rdbXgsm1
            // 
            this.rdbXgsm1.AutoSize = true;
            this.rdbXgsm1.Location = new System.Drawing.Point(37, 72);
            this.rdbXgsm1.Name = "rdbXgsm1";
            this.rdbXgsm1.Size = new System.Drawing.Size(495, 35);
            this.rdbXgsm1.TabIndex = 1;
            this.rdbXgsm1.TabStop = true;
            this.rdbXgsm1.Text = "GSM collegato su BUS mod Xgsm 485";
            this.rdbXgsm1.UseVisualStyleBackColor = true;
            this.rdbXgsm1.CheckedChanged += new System.EventHandler(this.rdbXgsm1_CheckedChanged);
            // 
            // rdbXgsm
            // 
            this.rdbXgsm.AutoSize = true;
            this.rdbXgsm.Location = new System.Drawing.Point(37, 31);
            this.rdbXgsm.Name = "rdbXgsm";
            this.rdbXgsm.Size = new System.Drawing.Size(327, 35);
            this.rdbXgsm.TabIndex = 0;
            this.rdbXgsm.TabStop = true;
            this.rdbXgsm.Text = "GSM Plug-in mod. Xgsm";
            this.rdbXgsm.UseVisualStyleBackColor = true;
            this.rdbXgsm.CheckedChanged += new System.EventHandler(this.rdbXgsm_CheckedChanged);
            // 
            // lblTelGsmParam
            // 
            this.lblTelGsmParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTelGsmParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelGsmParam.Location = new System.Drawing.Point(0, 0);
            this.lblTelGsmParam.Name = "lblTelGsmParam";
            this.lblTelGsmParam.Size = new System.Drawing.Size(650, 65);
            this.lblTelGsmParam.TabIndex = 8;
            this.lblTelGsmParam.Text = "Quale modello hai installato?";
            // 
            // pageTelGsmParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblTelGsmParam);
            this.Name = "pageTelGsmParam";
            this.Size = new System.Drawing.Size(650, 497);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpYesNo;
        private System.Windows.Forms.RadioButton rdbXgsm1;
        private System.Windows.Forms.RadioButton rdbXgsm;
        private System.Windows.Forms.Label lblTelGsmParam;
    }
}
