namespace Jalranex.Wixard.Pages
{
	partial class pageZoneNomi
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblZoneNomi = new System.Windows.Forms.Label();
			this.dgZone = new System.Windows.Forms.DataGridView();
			this.dgc_idx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgc_periferica = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgc_nzona = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgc_morsetto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgc_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
			this.SuspendLayout();
			// 
			// lblZoneNomi
			// 
			this.lblZoneNomi.AutoSize = true;
			this.lblZoneNomi.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblZoneNomi.Location = new System.Drawing.Point(3, 0);
			this.lblZoneNomi.Name = "lblZoneNomi";
			this.lblZoneNomi.Size = new System.Drawing.Size(302, 25);
			this.lblZoneNomi.TabIndex = 2;
			this.lblZoneNomi.Text = "Dai un nome alle zone attivate";
			// 
			// dgZone
			// 
			this.dgZone.AllowUserToAddRows = false;
			this.dgZone.AllowUserToDeleteRows = false;
			this.dgZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgZone.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgZone.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgc_idx,
            this.dgc_periferica,
            this.dgc_nzona,
            this.dgc_morsetto,
            this.dgc_name});
			this.dgZone.Location = new System.Drawing.Point(8, 80);
			this.dgZone.Name = "dgZone";
			this.dgZone.RowHeadersWidth = 10;
			this.dgZone.Size = new System.Drawing.Size(675, 358);
			this.dgZone.TabIndex = 3;
			this.dgZone.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellValueChanged);
			// 
			// dgc_idx
			// 
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgc_idx.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgc_idx.HeaderText = "Idx";
			this.dgc_idx.Name = "dgc_idx";
			this.dgc_idx.Visible = false;
			// 
			// dgc_periferica
			// 
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgc_periferica.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgc_periferica.FillWeight = 50F;
			this.dgc_periferica.HeaderText = "Periferica";
			this.dgc_periferica.Name = "dgc_periferica";
			this.dgc_periferica.ReadOnly = true;
			// 
			// dgc_nzona
			// 
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgc_nzona.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgc_nzona.FillWeight = 50F;
			this.dgc_nzona.HeaderText = "N.Zona";
			this.dgc_nzona.Name = "dgc_nzona";
			this.dgc_nzona.ReadOnly = true;
			// 
			// dgc_morsetto
			// 
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgc_morsetto.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgc_morsetto.HeaderText = "Collegata in";
			this.dgc_morsetto.Name = "dgc_morsetto";
			this.dgc_morsetto.ReadOnly = true;
			// 
			// dgc_name
			// 
			this.dgc_name.HeaderText = "Nome Zona";
			this.dgc_name.MaxInputLength = 16;
			this.dgc_name.Name = "dgc_name";
			// 
			// pageZoneNomi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dgZone);
			this.Controls.Add(this.lblZoneNomi);
			this.Name = "pageZoneNomi";
			this.Size = new System.Drawing.Size(686, 441);
			((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblZoneNomi;
		private System.Windows.Forms.DataGridView dgZone;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_idx;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_periferica;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_nzona;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_morsetto;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgc_name;
	}
}
