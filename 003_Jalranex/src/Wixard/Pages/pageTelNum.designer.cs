namespace Jalranex.Wixard.Pages
{
    partial class pageTelNum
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
            this.numTel = new System.Windows.Forms.NumericUpDown();
            this.lblTelNum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numTel)).BeginInit();
            this.SuspendLayout();
            // 
            // numTel
            // 
            this.numTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numTel.Location = new System.Drawing.Point(8, 80);
            this.numTel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTel.Name = "numTel";
            this.numTel.Size = new System.Drawing.Size(64, 38);
            this.numTel.TabIndex = 10;
            this.numTel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTel.ValueChanged += new System.EventHandler(this.numTel_ValueChanged);
            // 
            // lblTelNum
            // 
            this.lblTelNum.AutoSize = true;
            this.lblTelNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelNum.Location = new System.Drawing.Point(3, 0);
            this.lblTelNum.Name = "lblTelNum";
            this.lblTelNum.Size = new System.Drawing.Size(404, 25);
            this.lblTelNum.TabIndex = 9;
            this.lblTelNum.Text = "Quanti numeri di telefono vuoi chiamare?";
            // 
            // pageTelNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numTel);
            this.Controls.Add(this.lblTelNum);
            this.Name = "pageTelNum";
            this.Size = new System.Drawing.Size(499, 336);
            ((System.ComponentModel.ISupportInitialize)(this.numTel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown numTel;
        private System.Windows.Forms.Label lblTelNum;
    }
}
