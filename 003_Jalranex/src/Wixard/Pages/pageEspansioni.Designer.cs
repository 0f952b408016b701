namespace Jalranex.Wixard.Pages
{
	partial class pageEspansioni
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
            this.lblEsp = new System.Windows.Forms.Label();
            this.numEsp = new System.Windows.Forms.NumericUpDown();
            this.flowPnl = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numEsp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEsp
            // 
            this.lblEsp.AutoSize = true;
            this.lblEsp.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEsp.Location = new System.Drawing.Point(3, 0);
            this.lblEsp.Name = "lblEsp";
            this.lblEsp.Size = new System.Drawing.Size(523, 25);
            this.lblEsp.TabIndex = 1;
            this.lblEsp.Text = "Quante espansioni collegate in seriale hai installato ?";
            // 
            // numEsp
            // 
            this.numEsp.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numEsp.Location = new System.Drawing.Point(8, 80);
            this.numEsp.Name = "numEsp";
            this.numEsp.Size = new System.Drawing.Size(64, 38);
            this.numEsp.TabIndex = 2;
            this.numEsp.ValueChanged += new System.EventHandler(this.numEsp_ValueChanged);
            // 
            // flowPnl
            // 
            this.flowPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowPnl.AutoScroll = true;
            this.flowPnl.Location = new System.Drawing.Point(0, 144);
            this.flowPnl.Name = "flowPnl";
            this.flowPnl.Size = new System.Drawing.Size(865, 280);
            this.flowPnl.TabIndex = 4;
            // 
            // pageEspansioni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowPnl);
            this.Controls.Add(this.numEsp);
            this.Controls.Add(this.lblEsp);
            this.Name = "pageEspansioni";
            this.Size = new System.Drawing.Size(865, 424);
            ((System.ComponentModel.ISupportInitialize)(this.numEsp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEsp;
        private System.Windows.Forms.NumericUpDown numEsp;
        private System.Windows.Forms.FlowLayoutPanel flowPnl;
	    
	}
}
