namespace Jalranex.Wixard.Pages
{
    partial class pageAccensioneNum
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageAccensioneNum));
            this.numAcc = new System.Windows.Forms.NumericUpDown();
            this.lblAcc = new System.Windows.Forms.Label();
            this.lblAccXtream = new System.Windows.Forms.Label();
            this.lblAccCapture = new System.Windows.Forms.Label();
            this.pctRaptor = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.numAcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRaptor)).BeginInit();
            this.SuspendLayout();
            // 
            // numAcc
            // 
            this.numAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numAcc.Location = new System.Drawing.Point(8, 80);
            this.numAcc.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAcc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcc.Name = "numAcc";
            this.numAcc.Size = new System.Drawing.Size(64, 38);
            this.numAcc.TabIndex = 3;
            this.numAcc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcc.ValueChanged += new System.EventHandler(this.numAcc_ValueChanged);
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcc.Location = new System.Drawing.Point(3, 0);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(561, 25);
            this.lblAcc.TabIndex = 2;
            this.lblAcc.Text = "Ti servono 1 o 2 modalità di accensione aggiuntive? (1-2)";
            // 
            // lblAccXtream
            // 
            this.lblAccXtream.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccXtream.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccXtream.Location = new System.Drawing.Point(4, 241);
            this.lblAccXtream.Name = "lblAccXtream";
            this.lblAccXtream.Size = new System.Drawing.Size(587, 82);
            this.lblAccXtream.TabIndex = 4;
            this.lblAccXtream.Text = "\r\nLa prima modalità di accensione è associata al tasto HO (HOME) delle tastiere\r\n" +
    "La seconda modalità di accensione è associata al tasto AR (AREA) delle tastiere\r\n";
            this.lblAccXtream.Visible = false;
            // 
            // lblAccCapture
            // 
            this.lblAccCapture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccCapture.Location = new System.Drawing.Point(4, 313);
            this.lblAccCapture.Name = "lblAccCapture";
            this.lblAccCapture.Size = new System.Drawing.Size(587, 82);
            this.lblAccCapture.TabIndex = 5;
            this.lblAccCapture.Text = "\r\nLa prima modalità di accensione è associata al tasto A (HOME) delle tastiere\r\nL" +
    "a seconda modalità di accensione è associata al tasto B (AREA) delle tastiere\r\n";
            this.lblAccCapture.Visible = false;
            // 
            // pctRaptor
            // 
            this.pctRaptor.Image = ((System.Drawing.Image)(resources.GetObject("pctRaptor.Image")));
            this.pctRaptor.Location = new System.Drawing.Point(413, 28);
            this.pctRaptor.Name = "pctRaptor";
            this.pctRaptor.Size = new System.Drawing.Size(151, 226);
            this.pctRaptor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctRaptor.TabIndex = 6;
            this.pctRaptor.TabStop = false;
            this.pctRaptor.Visible = false;
            // 
            // pageAccensioneNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pctRaptor);
            this.Controls.Add(this.lblAccCapture);
            this.Controls.Add(this.lblAccXtream);
            this.Controls.Add(this.numAcc);
            this.Controls.Add(this.lblAcc);
            this.Name = "pageAccensioneNum";
            this.Size = new System.Drawing.Size(594, 451);
            ((System.ComponentModel.ISupportInitialize)(this.numAcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctRaptor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.NumericUpDown numAcc;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Label lblAccXtream;
        private System.Windows.Forms.Label lblAccCapture;
        private System.Windows.Forms.PictureBox pctRaptor;
    }
}
