namespace Jalranex.Wixard.Pages
{
    partial class ctrl_telefonico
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrl_telefonico));
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblProto = new System.Windows.Forms.Label();
            this.cmbProto = new System.Windows.Forms.ComboBox();
            this.grpCode = new System.Windows.Forms.GroupBox();
            this.lbltelAccountInfo = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpComunica = new System.Windows.Forms.GroupBox();
            this.chkComEvtTel = new System.Windows.Forms.CheckBox();
            this.chkComAccSp = new System.Windows.Forms.CheckBox();
            this.chkComGuasti = new System.Windows.Forms.CheckBox();
            this.chkComAll = new System.Windows.Forms.CheckBox();
            this.lblInfoTel = new System.Windows.Forms.Label();
            this.grpCode.SuspendLayout();
            this.grpComunica.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNum
            // 
            this.txtNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNum.Location = new System.Drawing.Point(6, 33);
            this.txtNum.MaxLength = 16;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(258, 26);
            this.txtNum.TabIndex = 0;
            this.txtNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(3, 10);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(283, 20);
            this.lblNum.TabIndex = 1;
            this.lblNum.Text = "Scrivi il numero di telefono da chiamare";
            // 
            // lblProto
            // 
            this.lblProto.AutoSize = true;
            this.lblProto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProto.Location = new System.Drawing.Point(3, 70);
            this.lblProto.Name = "lblProto";
            this.lblProto.Size = new System.Drawing.Size(261, 20);
            this.lblProto.TabIndex = 2;
            this.lblProto.Text = "Indica il protocollo di comunicazione";
            this.lblProto.Visible = false;
            // 
            // cmbProto
            // 
            this.cmbProto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProto.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProto.FormattingEnabled = true;
            this.cmbProto.Location = new System.Drawing.Point(7, 91);
            this.cmbProto.Name = "cmbProto";
            this.cmbProto.Size = new System.Drawing.Size(258, 28);
            this.cmbProto.TabIndex = 3;
            this.cmbProto.Visible = false;
            this.cmbProto.SelectedIndexChanged += new System.EventHandler(this.cmbProto_SelectedIndexChanged);
            // 
            // grpCode
            // 
            this.grpCode.Controls.Add(this.lbltelAccountInfo);
            this.grpCode.Controls.Add(this.txtAccount);
            this.grpCode.Controls.Add(this.label2);
            this.grpCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCode.Location = new System.Drawing.Point(315, 154);
            this.grpCode.Name = "grpCode";
            this.grpCode.Size = new System.Drawing.Size(258, 137);
            this.grpCode.TabIndex = 4;
            this.grpCode.TabStop = false;
            this.grpCode.Text = "Dati dell\'istituto di vigilanza";
            this.grpCode.Visible = false;
            // 
            // lbltelAccountInfo
            // 
            this.lbltelAccountInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltelAccountInfo.Location = new System.Drawing.Point(10, 74);
            this.lbltelAccountInfo.Name = "lbltelAccountInfo";
            this.lbltelAccountInfo.Size = new System.Drawing.Size(240, 45);
            this.lbltelAccountInfo.TabIndex = 8;
            this.lbltelAccountInfo.Text = "Inserisci il codice identificativo del tuo impianto (ACCOUNT) che ti ha comunica" +
    "to la vigilanza";
            // 
            // txtAccount
            // 
            this.txtAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccount.Location = new System.Drawing.Point(91, 31);
            this.txtAccount.MaxLength = 6;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(159, 26);
            this.txtAccount.TabIndex = 7;
            this.txtAccount.TextChanged += new System.EventHandler(this.txtAccount_TextChanged);
            this.txtAccount.Leave += new System.EventHandler(this.txtAccount_Leave);
            this.txtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAccount_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Account";
            // 
            // grpComunica
            // 
            this.grpComunica.Controls.Add(this.chkComEvtTel);
            this.grpComunica.Controls.Add(this.chkComAccSp);
            this.grpComunica.Controls.Add(this.chkComGuasti);
            this.grpComunica.Controls.Add(this.chkComAll);
            this.grpComunica.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpComunica.Location = new System.Drawing.Point(7, 154);
            this.grpComunica.Name = "grpComunica";
            this.grpComunica.Size = new System.Drawing.Size(297, 137);
            this.grpComunica.TabIndex = 5;
            this.grpComunica.TabStop = false;
            this.grpComunica.Text = "Seleziona cosa comunicare";
            this.grpComunica.Visible = false;
            // 
            // chkComEvtTel
            // 
            this.chkComEvtTel.AutoSize = true;
            this.chkComEvtTel.Location = new System.Drawing.Point(148, 70);
            this.chkComEvtTel.Name = "chkComEvtTel";
            this.chkComEvtTel.Size = new System.Drawing.Size(151, 24);
            this.chkComEvtTel.TabIndex = 9;
            this.chkComEvtTel.Text = "Evento telefonico";
            this.chkComEvtTel.UseVisualStyleBackColor = true;
            this.chkComEvtTel.CheckedChanged += new System.EventHandler(this.chkComEvtTel_CheckedChanged);
            // 
            // chkComAccSp
            // 
            this.chkComAccSp.AutoSize = true;
            this.chkComAccSp.Location = new System.Drawing.Point(3, 70);
            this.chkComAccSp.Name = "chkComAccSp";
            this.chkComAccSp.Size = new System.Drawing.Size(137, 24);
            this.chkComAccSp.TabIndex = 8;
            this.chkComAccSp.Text = "Acceso/Spento";
            this.chkComAccSp.UseVisualStyleBackColor = true;
            this.chkComAccSp.CheckedChanged += new System.EventHandler(this.chkComAccSp_CheckedChanged);
            // 
            // chkComGuasti
            // 
            this.chkComGuasti.AutoSize = true;
            this.chkComGuasti.Location = new System.Drawing.Point(148, 35);
            this.chkComGuasti.Name = "chkComGuasti";
            this.chkComGuasti.Size = new System.Drawing.Size(75, 24);
            this.chkComGuasti.TabIndex = 7;
            this.chkComGuasti.Text = "Guasti";
            this.chkComGuasti.UseVisualStyleBackColor = true;
            this.chkComGuasti.CheckedChanged += new System.EventHandler(this.chkComGuasti_CheckedChanged);
            // 
            // chkComAll
            // 
            this.chkComAll.AutoSize = true;
            this.chkComAll.Location = new System.Drawing.Point(3, 35);
            this.chkComAll.Name = "chkComAll";
            this.chkComAll.Size = new System.Drawing.Size(81, 24);
            this.chkComAll.TabIndex = 6;
            this.chkComAll.Text = "Allarme";
            this.chkComAll.UseVisualStyleBackColor = true;
            this.chkComAll.CheckedChanged += new System.EventHandler(this.chkComAll_CheckedChanged);
            // 
            // lblInfoTel
            // 
            this.lblInfoTel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfoTel.Location = new System.Drawing.Point(10, 294);
            this.lblInfoTel.Name = "lblInfoTel";
            this.lblInfoTel.Size = new System.Drawing.Size(563, 61);
            this.lblInfoTel.TabIndex = 7;
            this.lblInfoTel.Text = resources.GetString("lblInfoTel.Text");
            this.lblInfoTel.Visible = false;
            // 
            // ctrl_telefonico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(580, 300);
            this.Controls.Add(this.lblInfoTel);
            this.Controls.Add(this.grpComunica);
            this.Controls.Add(this.grpCode);
            this.Controls.Add(this.cmbProto);
            this.Controls.Add(this.lblProto);
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.txtNum);
            this.Name = "ctrl_telefonico";
            this.Size = new System.Drawing.Size(581, 366);
            this.grpCode.ResumeLayout(false);
            this.grpCode.PerformLayout();
            this.grpComunica.ResumeLayout(false);
            this.grpComunica.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Label lblProto;
        private System.Windows.Forms.ComboBox cmbProto;
        private System.Windows.Forms.GroupBox grpCode;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpComunica;
        private System.Windows.Forms.CheckBox chkComEvtTel;
        private System.Windows.Forms.CheckBox chkComAccSp;
        private System.Windows.Forms.CheckBox chkComGuasti;
        private System.Windows.Forms.CheckBox chkComAll;
        private System.Windows.Forms.Label lbltelAccountInfo;
        private System.Windows.Forms.Label lblInfoTel;
    }
}
