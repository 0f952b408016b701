namespace Jalranex.Wixard.Pages
{
	partial class pageZoneCollegamento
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
			this.lblZoneCollegamento = new System.Windows.Forms.Label();
			this.grpYesNo = new System.Windows.Forms.GroupBox();
			this.rdbNo = new System.Windows.Forms.RadioButton();
			this.rdbSI = new System.Windows.Forms.RadioButton();
			this.lblZoneCollCapture = new System.Windows.Forms.Label();
			this.lblZoneCollXtream = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.grpCapture = new System.Windows.Forms.GroupBox();
			this.rdbCapure2R = new System.Windows.Forms.RadioButton();
			this.rdbCapure1R = new System.Windows.Forms.RadioButton();
			this.grpXtream = new System.Windows.Forms.GroupBox();
			this.rdbXtream2R = new System.Windows.Forms.RadioButton();
			this.rdbXtream1R = new System.Windows.Forms.RadioButton();
			this.grpYesNo.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.grpCapture.SuspendLayout();
			this.grpXtream.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblZoneCollegamento
			// 
			this.lblZoneCollegamento.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblZoneCollegamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblZoneCollegamento.Location = new System.Drawing.Point(0, 0);
			this.lblZoneCollegamento.Name = "lblZoneCollegamento";
			this.lblZoneCollegamento.Size = new System.Drawing.Size(810, 40);
			this.lblZoneCollegamento.TabIndex = 3;
			this.lblZoneCollegamento.Text = "Definisci il tipo di collegamento delle zone";
			// 
			// grpYesNo
			// 
			this.grpYesNo.Controls.Add(this.rdbNo);
			this.grpYesNo.Controls.Add(this.rdbSI);
			this.grpYesNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpYesNo.Location = new System.Drawing.Point(8, 161);
			this.grpYesNo.Name = "grpYesNo";
			this.grpYesNo.Size = new System.Drawing.Size(230, 137);
			this.grpYesNo.TabIndex = 10;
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
			// lblZoneCollCapture
			// 
			this.lblZoneCollCapture.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblZoneCollCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblZoneCollCapture.Location = new System.Drawing.Point(0, 40);
			this.lblZoneCollCapture.Name = "lblZoneCollCapture";
			this.lblZoneCollCapture.Size = new System.Drawing.Size(810, 52);
			this.lblZoneCollCapture.TabIndex = 11;
			this.lblZoneCollCapture.Text = "TUTTI GLI INGRESSI SONO PROGRAMMATI COME NC (NORMALMENTE CHIUSI), VUOI CAMBIARE I" +
				"L TIPO DI COLLEGAMENTO?";
			this.lblZoneCollCapture.Visible = false;
			// 
			// lblZoneCollXtream
			// 
			this.lblZoneCollXtream.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblZoneCollXtream.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblZoneCollXtream.Location = new System.Drawing.Point(0, 92);
			this.lblZoneCollXtream.Name = "lblZoneCollXtream";
			this.lblZoneCollXtream.Size = new System.Drawing.Size(810, 66);
			this.lblZoneCollXtream.TabIndex = 12;
			this.lblZoneCollXtream.Text = "TUTTI GLI INGRESSI DI ZONA SONO PROGRAMMATI COME DOPPIO BILANCIAMENTO (SEGNALA T" +
				"AMPER =SI); L’INGRESSO DI TAMPER è SEMPRE IN SINGOLO BILANCIAMENTO:\u00A0 VUOI CAMBIAR" +
				"E IL TIPO DI COLLEGAMENTO?";
			this.lblZoneCollXtream.Visible = false;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.Controls.Add(this.grpCapture);
			this.flowLayoutPanel1.Controls.Add(this.grpXtream);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(244, 157);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(563, 294);
			this.flowLayoutPanel1.TabIndex = 13;
			// 
			// grpCapture
			// 
			this.grpCapture.Controls.Add(this.rdbCapure2R);
			this.grpCapture.Controls.Add(this.rdbCapure1R);
			this.grpCapture.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpCapture.Location = new System.Drawing.Point(3, 3);
			this.grpCapture.Name = "grpCapture";
			this.grpCapture.Size = new System.Drawing.Size(436, 137);
			this.grpCapture.TabIndex = 11;
			this.grpCapture.TabStop = false;
			this.grpCapture.Visible = false;
			// 
			// rdbCapure2R
			// 
			this.rdbCapure2R.AutoSize = true;
			this.rdbCapure2R.Location = new System.Drawing.Point(37, 72);
			this.rdbCapure2R.Name = "rdbCapure2R";
			this.rdbCapure2R.Size = new System.Drawing.Size(352, 35);
			this.rdbCapure2R.TabIndex = 1;
			this.rdbCapure2R.TabStop = true;
			this.rdbCapure2R.Text = "Doppio bilanciamento (2R)";
			this.rdbCapure2R.UseVisualStyleBackColor = true;
			this.rdbCapure2R.CheckedChanged += new System.EventHandler(this.rdbCapure2R_CheckedChanged);
			// 
			// rdbCapure1R
			// 
			this.rdbCapure1R.AutoSize = true;
			this.rdbCapure1R.Location = new System.Drawing.Point(37, 31);
			this.rdbCapure1R.Name = "rdbCapure1R";
			this.rdbCapure1R.Size = new System.Drawing.Size(356, 35);
			this.rdbCapure1R.TabIndex = 0;
			this.rdbCapure1R.TabStop = true;
			this.rdbCapure1R.Text = "Singolo bilanciamento (1R)";
			this.rdbCapure1R.UseVisualStyleBackColor = true;
			this.rdbCapure1R.CheckedChanged += new System.EventHandler(this.rdbCapure1R_CheckedChanged);
			// 
			// grpXtream
			// 
			this.grpXtream.Controls.Add(this.rdbXtream2R);
			this.grpXtream.Controls.Add(this.rdbXtream1R);
			this.grpXtream.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpXtream.Location = new System.Drawing.Point(3, 146);
			this.grpXtream.Name = "grpXtream";
			this.grpXtream.Size = new System.Drawing.Size(436, 137);
			this.grpXtream.TabIndex = 12;
			this.grpXtream.TabStop = false;
			this.grpXtream.Visible = false;
			// 
			// rdbXtream2R
			// 
			this.rdbXtream2R.AutoSize = true;
			this.rdbXtream2R.Location = new System.Drawing.Point(37, 72);
			this.rdbXtream2R.Name = "rdbXtream2R";
			this.rdbXtream2R.Size = new System.Drawing.Size(352, 35);
			this.rdbXtream2R.TabIndex = 1;
			this.rdbXtream2R.TabStop = true;
			this.rdbXtream2R.Text = "Doppio bilanciamento (2R)";
			this.rdbXtream2R.UseVisualStyleBackColor = true;
			this.rdbXtream2R.CheckedChanged += new System.EventHandler(this.rdbXtream2R_CheckedChanged);
			// 
			// rdbXtream1R
			// 
			this.rdbXtream1R.AutoSize = true;
			this.rdbXtream1R.Location = new System.Drawing.Point(37, 31);
			this.rdbXtream1R.Name = "rdbXtream1R";
			this.rdbXtream1R.Size = new System.Drawing.Size(356, 35);
			this.rdbXtream1R.TabIndex = 0;
			this.rdbXtream1R.TabStop = true;
			this.rdbXtream1R.Text = "Singolo bilanciamento (1R)";
			this.rdbXtream1R.UseVisualStyleBackColor = true;
			this.rdbXtream1R.CheckedChanged += new System.EventHandler(this.rdbXtream1R_CheckedChanged);
			// 
			// pageZoneCollegamento
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.lblZoneCollXtream);
			this.Controls.Add(this.lblZoneCollCapture);
			this.Controls.Add(this.grpYesNo);
			this.Controls.Add(this.lblZoneCollegamento);
			this.Name = "pageZoneCollegamento";
			this.Size = new System.Drawing.Size(810, 500);
			this.grpYesNo.ResumeLayout(false);
			this.grpYesNo.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.grpCapture.ResumeLayout(false);
			this.grpCapture.PerformLayout();
			this.grpXtream.ResumeLayout(false);
			this.grpXtream.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblZoneCollegamento;
		private System.Windows.Forms.GroupBox grpYesNo;
		private System.Windows.Forms.RadioButton rdbNo;
		private System.Windows.Forms.RadioButton rdbSI;
		private System.Windows.Forms.Label lblZoneCollCapture;
		private System.Windows.Forms.Label lblZoneCollXtream;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.GroupBox grpCapture;
		private System.Windows.Forms.RadioButton rdbCapure2R;
		private System.Windows.Forms.RadioButton rdbCapure1R;
		private System.Windows.Forms.GroupBox grpXtream;
		private System.Windows.Forms.RadioButton rdbXtream2R;
		private System.Windows.Forms.RadioButton rdbXtream1R;
	}
}
