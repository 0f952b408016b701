namespace Jalranex.Wixard.Pages
{
	partial class pageCustomers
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
			this.lstCustomer = new System.Windows.Forms.ListView();
			this.cCodice = new System.Windows.Forms.ColumnHeader();
			this.cNome = new System.Windows.Forms.ColumnHeader();
			this.cDateUS = new System.Windows.Forms.ColumnHeader();
			this.cDateSync = new System.Windows.Forms.ColumnHeader();
			this.cCentType = new System.Windows.Forms.ColumnHeader();
			this.cPrgDesc = new System.Windows.Forms.ColumnHeader();
			this.lblCustomer = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstCustomer
			// 
			this.lstCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstCustomer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cCodice,
            this.cNome,
            this.cDateUS,
            this.cDateSync,
            this.cCentType,
            this.cPrgDesc});
			this.lstCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstCustomer.FullRowSelect = true;
			this.lstCustomer.Location = new System.Drawing.Point(4, 92);
			this.lstCustomer.Name = "lstCustomer";
			this.lstCustomer.Size = new System.Drawing.Size(940, 406);
			this.lstCustomer.TabIndex = 0;
			this.lstCustomer.UseCompatibleStateImageBehavior = false;
			this.lstCustomer.View = System.Windows.Forms.View.Details;
		    this.lstCustomer.SelectedIndexChanged += new System.EventHandler(this.lstCustomer_SelectedIndexChanged);
		    // 
			// cCodice
			// 
			this.cCodice.Text = "Codice";
			this.cCodice.Width = 78;
			// 
			// cNome
			// 
			this.cNome.Text = "Nome";
			this.cNome.Width = 283;
			// 
			// cDateUS
			// 
			this.cDateUS.Text = "Data ultimo salvataggio";
			this.cDateUS.Width = 205;
			// 
			// cDateSync
			// 
			this.cDateSync.Text = "Data Sync";
			this.cDateSync.Width = 140;
			// 
			// cCentType
			// 
			this.cCentType.Text = "Tipo centrale";
			this.cCentType.Width = 146;
			// 
			// cPrgDesc
			// 
			this.cPrgDesc.Text = "Descrizione";
			this.cPrgDesc.Width = 250;
			// 
			// lblCustomer
			// 
			this.lblCustomer.AutoSize = true;
			this.lblCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCustomer.Location = new System.Drawing.Point(3, 0);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(607, 50);
			this.lblCustomer.TabIndex = 3;
			this.lblCustomer.Text = "Scegli un cliente o clicca su <NUOVO> per crearne uno nuovo\r\nPermi quindi il bottone" +
    " AVANTI per proseguire\r\n";
			// 
			// pageCustomers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.lstCustomer);
			this.Name = "pageCustomers";
			this.Size = new System.Drawing.Size(951, 498);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView lstCustomer;
		private System.Windows.Forms.ColumnHeader cCodice;
		private System.Windows.Forms.ColumnHeader cNome;
		private System.Windows.Forms.ColumnHeader cDateUS;
		private System.Windows.Forms.ColumnHeader cDateSync;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.ColumnHeader cCentType;
		private System.Windows.Forms.ColumnHeader cPrgDesc;
	}
}
