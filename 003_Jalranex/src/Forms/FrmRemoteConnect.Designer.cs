namespace Jalranex.Forms
{
    partial class FrmRemoteConnect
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
            this.btnStart = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkAllModem = new System.Windows.Forms.CheckBox();
            this.cmbOptModBaud = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbOptModCOM = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dgSync = new System.Windows.Forms.DataGridView();
            this.dgv_operazione = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_avanzamento = new Jalranex.Class.DataGridViewProgressColumn();
            this.btnStorico = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgSync)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(486, 357);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(102, 36);
            this.btnStart.TabIndex = 2;
            this.btnStart.Tag = "";
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(12, 357);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 36);
            this.btnClose.TabIndex = 3;
            this.btnClose.Tag = ":000002";
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // chkAllModem
            // 
            this.chkAllModem.AutoSize = true;
            this.chkAllModem.Location = new System.Drawing.Point(356, 14);
            this.chkAllModem.Name = "chkAllModem";
            this.chkAllModem.Size = new System.Drawing.Size(124, 17);
            this.chkAllModem.TabIndex = 19;
            this.chkAllModem.Text = "Mostra Tutte le porte";
            this.chkAllModem.UseVisualStyleBackColor = true;
            this.chkAllModem.CheckedChanged += new System.EventHandler(this.chkAllModem_CheckedChanged);
            // 
            // cmbOptModBaud
            // 
            this.cmbOptModBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptModBaud.FormattingEnabled = true;
            this.cmbOptModBaud.Location = new System.Drawing.Point(114, 39);
            this.cmbOptModBaud.Name = "cmbOptModBaud";
            this.cmbOptModBaud.Size = new System.Drawing.Size(113, 21);
            this.cmbOptModBaud.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "bit per secondo";
            // 
            // cmbOptModCOM
            // 
            this.cmbOptModCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptModCOM.FormattingEnabled = true;
            this.cmbOptModCOM.Location = new System.Drawing.Point(114, 12);
            this.cmbOptModCOM.Name = "cmbOptModCOM";
            this.cmbOptModCOM.Size = new System.Drawing.Size(225, 21);
            this.cmbOptModCOM.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "porta seriale";
            // 
            // dgSync
            // 
            this.dgSync.AllowUserToAddRows = false;
            this.dgSync.AllowUserToDeleteRows = false;
            this.dgSync.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSync.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSync.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSync.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv_operazione,
            this.dgv_avanzamento});
            this.dgSync.Location = new System.Drawing.Point(11, 66);
            this.dgSync.Name = "dgSync";
            this.dgSync.ReadOnly = true;
            this.dgSync.RowHeadersWidth = 5;
            this.dgSync.Size = new System.Drawing.Size(577, 285);
            this.dgSync.TabIndex = 20;
            // 
            // dgv_operazione
            // 
            this.dgv_operazione.FillWeight = 60F;
            this.dgv_operazione.HeaderText = "Operazione corrente";
            this.dgv_operazione.Name = "dgv_operazione";
            this.dgv_operazione.ReadOnly = true;
            // 
            // dgv_avanzamento
            // 
            this.dgv_avanzamento.FillWeight = 40F;
            this.dgv_avanzamento.HeaderText = "Avanzamento %";
            this.dgv_avanzamento.Name = "dgv_avanzamento";
            this.dgv_avanzamento.ReadOnly = true;
            // 
            // btnStorico
            // 
            this.btnStorico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorico.Image = global::Jalranex.Properties.Resources.clock;
            this.btnStorico.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStorico.Location = new System.Drawing.Point(513, 17);
            this.btnStorico.Name = "btnStorico";
            this.btnStorico.Size = new System.Drawing.Size(75, 43);
            this.btnStorico.TabIndex = 21;
            this.btnStorico.Text = "Storico";
            this.btnStorico.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStorico.UseVisualStyleBackColor = true;
            this.btnStorico.Click += new System.EventHandler(this.btnStorico_Click);
            // 
            // FrmRemoteConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 405);
            this.Controls.Add(this.btnStorico);
            this.Controls.Add(this.dgSync);
            this.Controls.Add(this.chkAllModem);
            this.Controls.Add(this.cmbOptModBaud);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbOptModCOM);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmRemoteConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmRemoteConnect";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRemoteConnect_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgSync)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkAllModem;
        private System.Windows.Forms.ComboBox cmbOptModBaud;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOptModCOM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgSync;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_operazione;
        private Jalranex.Class.DataGridViewProgressColumn dgv_avanzamento;
        private System.Windows.Forms.Button btnStorico;
    }
}
