namespace Jalranex.Forms
{
    partial class FrmSincronizza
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dg = new System.Windows.Forms.DataGridView();
            this.dgv_descrizione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_progess = new Jalranex.Class.DataGridViewProgressColumn();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnInviaRicevi = new System.Windows.Forms.Button();
            this.chkExportFull = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_descrizione,
            this.dgv_progess});
            this.dg.Location = new System.Drawing.Point(12, 12);
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersWidth = 5;
            this.dg.Size = new System.Drawing.Size(721, 465);
            this.dg.TabIndex = 12;
            // 
            // dgv_descrizione
            // 
            this.dgv_descrizione.FillWeight = 70F;
            this.dgv_descrizione.HeaderText = "Operazione corrente";
            this.dgv_descrizione.Name = "dgv_descrizione";
            this.dgv_descrizione.ReadOnly = true;
            // 
            // dgv_progess
            // 
            this.dgv_progess.FillWeight = 30F;
            this.dgv_progess.HeaderText = "% Avanzamento";
            this.dgv_progess.Name = "dgv_progess";
            this.dgv_progess.ReadOnly = true;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(12, 480);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(356, 17);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Tag = ":004002";
            this.lblStatus.Text = "Premere START per avviare la sincronizzazione";
            // 
            // btnInviaRicevi
            // 
            this.btnInviaRicevi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInviaRicevi.Location = new System.Drawing.Point(627, 485);
            this.btnInviaRicevi.Name = "btnInviaRicevi";
            this.btnInviaRicevi.Size = new System.Drawing.Size(106, 36);
            this.btnInviaRicevi.TabIndex = 13;
            this.btnInviaRicevi.Tag = ":004003";
            this.btnInviaRicevi.Text = "START";
            this.btnInviaRicevi.UseVisualStyleBackColor = true;
            this.btnInviaRicevi.Click += new System.EventHandler(this.btnInviaRicevi_Click);
            // 
            // chkExportFull
            // 
            this.chkExportFull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkExportFull.AutoSize = true;
            this.chkExportFull.Location = new System.Drawing.Point(15, 504);
            this.chkExportFull.Name = "chkExportFull";
            this.chkExportFull.Size = new System.Drawing.Size(75, 17);
            this.chkExportFull.TabIndex = 14;
            this.chkExportFull.Text = "Export Full";
            this.chkExportFull.UseVisualStyleBackColor = true;
            this.chkExportFull.Visible = false;
            // 
            // FrmSincronizza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 527);
            this.Controls.Add(this.chkExportFull);
            this.Controls.Add(this.btnInviaRicevi);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.lblStatus);
            this.Name = "FrmSincronizza";
            this.Tag = ":004001";
            this.Text = "Sincronizzazione PC / Server";
            this.Load += new System.EventHandler(this.FrmSincronizza_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_descrizione;
        private Jalranex.Class.DataGridViewProgressColumn dgv_progess;
        private System.Windows.Forms.Button btnInviaRicevi;
        public System.Windows.Forms.CheckBox chkExportFull;
    }
}
