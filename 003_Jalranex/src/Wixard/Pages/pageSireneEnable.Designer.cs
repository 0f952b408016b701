namespace Jalranex.Wixard.Pages
{
    partial class pageSireneEnable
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
            this.rdbNo = new System.Windows.Forms.RadioButton();
            this.rdbSI = new System.Windows.Forms.RadioButton();
            this.lblSireneEnable = new System.Windows.Forms.Label();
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
            this.grpYesNo.TabIndex = 8;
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
            // lblSireneEnable
            // 
            this.lblSireneEnable.AutoSize = true;
            this.lblSireneEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSireneEnable.Location = new System.Drawing.Point(3, 0);
            this.lblSireneEnable.Name = "lblSireneEnable";
            this.lblSireneEnable.Size = new System.Drawing.Size(306, 25);
            this.lblSireneEnable.TabIndex = 7;
            this.lblSireneEnable.Text = "Hai sirene seriali modello HP? ";
            // 
            // pageSireneEnable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpYesNo);
            this.Controls.Add(this.lblSireneEnable);
            this.Name = "pageSireneEnable";
            this.Size = new System.Drawing.Size(530, 481);
            this.grpYesNo.ResumeLayout(false);
            this.grpYesNo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpYesNo;
        private System.Windows.Forms.RadioButton rdbNo;
        private System.Windows.Forms.RadioButton rdbSI;
        private System.Windows.Forms.Label lblSireneEnable;
    }
}
