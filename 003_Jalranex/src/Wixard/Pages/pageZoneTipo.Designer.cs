namespace Jalranex.Wixard.Pages
{
    partial class pageZoneTipo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle styleIdx = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleNZona = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleName = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageZoneTipo));
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.dgc_idx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_nzona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgc_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTipo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblZoneTipo = new System.Windows.Forms.Label();
            this.lblZoneGuide = new System.Windows.Forms.Label();
            this.grpTempi = new System.Windows.Forms.GroupBox();
            this.lblTempoUscita = new System.Windows.Forms.Label();
            this.numTempoOut = new System.Windows.Forms.NumericUpDown();
            this.lblTempoIng = new System.Windows.Forms.Label();
            this.numTempoIn = new System.Windows.Forms.NumericUpDown();
            this.lblImpostaTempi = new System.Windows.Forms.Label();
            this.btnIpostaTempi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.grpTempi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTempoOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempoIn)).BeginInit();
            this.SuspendLayout();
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
            this.dgc_nzona,
            this.dgc_name,
            this.dgcTipo});
            this.dgZone.Location = new System.Drawing.Point(8, 145);
            this.dgZone.Name = "dgZone";
            this.dgZone.RowHeadersWidth = 10;
            this.dgZone.Size = new System.Drawing.Size(710, 360);
            this.dgZone.TabIndex = 5;
            this.dgZone.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellValueChanged);
            this.dgZone.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgZone_DataError);
            // 
            // dgc_idx
            // 
            styleIdx.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgc_idx.DefaultCellStyle = styleIdx;
            this.dgc_idx.HeaderText = "Idx";
            this.dgc_idx.Name = "dgc_idx";
            this.dgc_idx.Visible = false;
            // 
            // dgc_nzona
            // 
            styleNZona.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgc_nzona.DefaultCellStyle = styleNZona;
            this.dgc_nzona.FillWeight = 50F;
            this.dgc_nzona.HeaderText = "N.Zona";
            this.dgc_nzona.Name = "dgc_nzona";
            this.dgc_nzona.ReadOnly = true;
            // 
            // dgc_name
            // 
            styleName.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgc_name.DefaultCellStyle = styleName;
            this.dgc_name.HeaderText = "Nome Zona";
            this.dgc_name.Name = "dgc_name";
            this.dgc_name.ReadOnly = true;
            // 
            // dgcTipo
            // 
            this.dgcTipo.HeaderText = "Tipo Zona";
            this.dgcTipo.Name = "dgcTipo";
            // 
            // lblZoneTipo
            // 
            this.lblZoneTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblZoneTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneTipo.Location = new System.Drawing.Point(0, 0);
            this.lblZoneTipo.Name = "lblZoneTipo";
            this.lblZoneTipo.Size = new System.Drawing.Size(721, 25);
            this.lblZoneTipo.TabIndex = 4;
            this.lblZoneTipo.Text = "Seleziona le zone (tra quelle istantanee) che vuoi siano TEMPORIZZATE";
            // 
            // lblZoneGuide
            // 
            this.lblZoneGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoneGuide.Location = new System.Drawing.Point(3, 42);
            this.lblZoneGuide.Name = "lblZoneGuide";
            this.lblZoneGuide.Size = new System.Drawing.Size(505, 100);
            this.lblZoneGuide.TabIndex = 11;
            this.lblZoneGuide.Text = resources.GetString("lblZoneGuide.Text");
            // 
            // grpTempi
            // 
            this.grpTempi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTempi.Controls.Add(this.lblTempoUscita);
            this.grpTempi.Controls.Add(this.numTempoOut);
            this.grpTempi.Controls.Add(this.lblTempoIng);
            this.grpTempi.Controls.Add(this.numTempoIn);
            this.grpTempi.Location = new System.Drawing.Point(501, 70);
            this.grpTempi.Name = "grpTempi";
            this.grpTempi.Size = new System.Drawing.Size(213, 72);
            this.grpTempi.TabIndex = 12;
            this.grpTempi.TabStop = false;
            this.grpTempi.Text = "Imposta Tempi";
            this.grpTempi.Visible = false;
            // 
            // lblTempoUscita
            // 
            this.lblTempoUscita.AutoSize = true;
            this.lblTempoUscita.Location = new System.Drawing.Point(21, 49);
            this.lblTempoUscita.Name = "lblTempoUscita";
            this.lblTempoUscita.Size = new System.Drawing.Size(66, 13);
            this.lblTempoUscita.TabIndex = 3;
            this.lblTempoUscita.Text = "Uscita (sec.)";
            // 
            // numTempoOut
            // 
            this.numTempoOut.Location = new System.Drawing.Point(127, 47);
            this.numTempoOut.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numTempoOut.Name = "numTempoOut";
            this.numTempoOut.Size = new System.Drawing.Size(67, 20);
            this.numTempoOut.TabIndex = 2;
            this.numTempoOut.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numTempoOut.ValueChanged += new System.EventHandler(this.numTempoOut_ValueChanged);
            // 
            // lblTempoIng
            // 
            this.lblTempoIng.AutoSize = true;
            this.lblTempoIng.Location = new System.Drawing.Point(21, 22);
            this.lblTempoIng.Name = "lblTempoIng";
            this.lblTempoIng.Size = new System.Drawing.Size(76, 13);
            this.lblTempoIng.TabIndex = 1;
            this.lblTempoIng.Text = "Ingresso (sec.)";
            // 
            // numTempoIn
            // 
            this.numTempoIn.Location = new System.Drawing.Point(127, 20);
            this.numTempoIn.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numTempoIn.Name = "numTempoIn";
            this.numTempoIn.Size = new System.Drawing.Size(67, 20);
            this.numTempoIn.TabIndex = 0;
            this.numTempoIn.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numTempoIn.ValueChanged += new System.EventHandler(this.numTempoIn_ValueChanged);
            // 
            // lblImpostaTempi
            // 
            this.lblImpostaTempi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImpostaTempi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImpostaTempi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpostaTempi.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblImpostaTempi.Location = new System.Drawing.Point(582, 25);
            this.lblImpostaTempi.Name = "lblImpostaTempi";
            this.lblImpostaTempi.Size = new System.Drawing.Size(139, 50);
            this.lblImpostaTempi.TabIndex = 13;
            this.lblImpostaTempi.Text = "Clicca qui se vuoi cambiare i tempi di ingresso/uscita";
            this.lblImpostaTempi.Click += new System.EventHandler(this.lblImpostaTempi_Click);
            // 
            // btnIpostaTempi
            // 
            this.btnIpostaTempi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIpostaTempi.Image = global::Jalranex.Properties.Resources.clock;
            this.btnIpostaTempi.Location = new System.Drawing.Point(501, 34);
            this.btnIpostaTempi.Name = "btnIpostaTempi";
            this.btnIpostaTempi.Size = new System.Drawing.Size(75, 30);
            this.btnIpostaTempi.TabIndex = 14;
            this.btnIpostaTempi.UseVisualStyleBackColor = true;
            this.btnIpostaTempi.Click += new System.EventHandler(this.lblImpostaTempi_Click);
            // 
            // pageZoneTipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnIpostaTempi);
            this.Controls.Add(this.lblImpostaTempi);
            this.Controls.Add(this.grpTempi);
            this.Controls.Add(this.lblZoneGuide);
            this.Controls.Add(this.dgZone);
            this.Controls.Add(this.lblZoneTipo);
            this.Name = "pageZoneTipo";
            this.Size = new System.Drawing.Size(721, 508);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.grpTempi.ResumeLayout(false);
            this.grpTempi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTempoOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTempoIn)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Label lblZoneTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_idx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_nzona;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgc_name;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgcTipo;
        private System.Windows.Forms.Label lblZoneGuide;
        private System.Windows.Forms.GroupBox grpTempi;
        private System.Windows.Forms.Label lblTempoIng;
        private System.Windows.Forms.NumericUpDown numTempoIn;
        private System.Windows.Forms.Label lblTempoUscita;
        private System.Windows.Forms.NumericUpDown numTempoOut;
        private System.Windows.Forms.Label lblImpostaTempi;
        private System.Windows.Forms.Button btnIpostaTempi;
    }
}
