namespace Jalranex.Wixard.Pages
{
	partial class pageSettori
	{
		/// <summary> 
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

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
			this.numSettori = new System.Windows.Forms.NumericUpDown();
			this.lblSett = new System.Windows.Forms.Label();
			this.flowPnl = new System.Windows.Forms.FlowLayoutPanel();
			this.lblSettInfo = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numSettori)).BeginInit();
			this.SuspendLayout();
			// 
			// numSettori
			// 
			this.numSettori.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numSettori.Location = new System.Drawing.Point(8, 80);
			this.numSettori.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSettori.Name = "numSettori";
			this.numSettori.Size = new System.Drawing.Size(64, 38);
			this.numSettori.TabIndex = 5;
			this.numSettori.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numSettori.ValueChanged += new System.EventHandler(this.numSettori_ValueChanged);
			// 
			// lblSett
			// 
			this.lblSett.AutoSize = true;
			this.lblSett.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSett.Location = new System.Drawing.Point(3, 0);
			this.lblSett.Name = "lblSett";
			this.lblSett.Size = new System.Drawing.Size(265, 25);
			this.lblSett.TabIndex = 4;
			this.lblSett.Text = "Quanti settori devi creare?";
			// 
			// flowPnl
			// 
			this.flowPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowPnl.AutoScroll = true;
			this.flowPnl.Location = new System.Drawing.Point(0, 144);
			this.flowPnl.Name = "flowPnl";
			this.flowPnl.Size = new System.Drawing.Size(509, 178);
			this.flowPnl.TabIndex = 6;
			// 
			// lblSettInfo
			// 
			this.lblSettInfo.AutoSize = true;
			this.lblSettInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSettInfo.Location = new System.Drawing.Point(4, 121);
			this.lblSettInfo.Name = "lblSettInfo";
			this.lblSettInfo.Size = new System.Drawing.Size(169, 20);
			this.lblSettInfo.TabIndex = 11;
			this.lblSettInfo.Text = "Dai un nome al settore";
			// 
			// pageSettori
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblSettInfo);
			this.Controls.Add(this.flowPnl);
			this.Controls.Add(this.numSettori);
			this.Controls.Add(this.lblSett);
			this.Name = "pageSettori";
			this.Size = new System.Drawing.Size(509, 322);
			((System.ComponentModel.ISupportInitialize)(this.numSettori)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.NumericUpDown numSettori;
		private System.Windows.Forms.Label lblSett;
		private System.Windows.Forms.FlowLayoutPanel flowPnl;
		private System.Windows.Forms.Label lblSettInfo;
	}
}
