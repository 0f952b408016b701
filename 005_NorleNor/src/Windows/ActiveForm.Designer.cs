using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorleNor.Windows
{
    partial class ActiveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            expConnection = new XPExplorerBar.Expando();
            txtCodiceAcc = new System.Windows.Forms.TextBox();
            txtCodiceProg = new System.Windows.Forms.TextBox();
            btnDisconnect = new System.Windows.Forms.Button();
            lblAcc = new System.Windows.Forms.Label();
            lblProg = new System.Windows.Forms.Label();
            cmbSatellite = new System.Windows.Forms.ComboBox();
            expando2 = new XPExplorerBar.Expando();
            btnFirmUpgrade = new System.Windows.Forms.Button();
            expando1 = new XPExplorerBar.Expando();
            button5 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            expProgCorr = new XPExplorerBar.Expando();
            btnGestSensori = new System.Windows.Forms.Button();
            btnSinottico = new System.Windows.Forms.Button();
            btnStorico = new System.Windows.Forms.Button();
            btnLib = new System.Windows.Forms.Button();
            pnlAction = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.expConnection)).BeginInit();
            this.expConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando2)).BeginInit();
            this.expando2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).BeginInit();
            this.expando1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expProgCorr)).BeginInit();
            this.expProgCorr.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.AutoScrollMinSize = new System.Drawing.Size(800, 600);
            this.pnlMain.Location = new System.Drawing.Point(173, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(625, 618);
            this.pnlMain.TabIndex = 17;
            // 
            // expConnection
            // 
            this.expConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.expConnection.Animate = true;
            this.expConnection.ExpandedHeight = 181;
            this.expConnection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expConnection.Items.AddRange(new System.Windows.Forms.Control[] {
            this.txtCodiceAcc,
            this.txtCodiceProg,
            this.btnDisconnect,
            this.lblAcc,
            this.lblProg,
            this.cmbSatellite});
            this.expConnection.Location = new System.Drawing.Point(3, 437);
            this.expConnection.Name = "expConnection";
            this.expConnection.Size = new System.Drawing.Size(165, 181);
            this.expConnection.TabIndex = 20;
            this.expConnection.Text = "Avanzate";
            this.expConnection.TitleImage = global::NorleNor.Properties.Resources.cache;
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtCodiceAcc.Location = new System.Drawing.Point(72, 59);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(88, 21);
            this.txtCodiceAcc.TabIndex = 14;
            this.txtCodiceAcc.Text = "000000";
            this.txtCodiceAcc.TextChanged += new System.EventHandler(this.txtCodiceAcc_TextChanged);
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.txtCodiceProg.Location = new System.Drawing.Point(72, 86);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(88, 21);
            this.txtCodiceProg.TabIndex = 15;
            this.txtCodiceProg.Text = "000000";
            this.txtCodiceProg.TextChanged += new System.EventHandler(this.txtCodiceProg_TextChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Location = new System.Drawing.Point(15, 119);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(145, 24);
            this.btnDisconnect.TabIndex = 9;
            this.btnDisconnect.Text = "Disconnetti";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(12, 62);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(54, 13);
            this.lblAcc.TabIndex = 0;
            this.lblAcc.Text = "Cod. Acc.";
            // 
            // lblProg
            // 
            this.lblProg.AutoSize = true;
            this.lblProg.Location = new System.Drawing.Point(13, 89);
            this.lblProg.Name = "lblProg";
            this.lblProg.Size = new System.Drawing.Size(53, 13);
            this.lblProg.TabIndex = 16;
            this.lblProg.Text = "Cod. Prg.";
            // 
            // cmbSatellite
            // 
            this.cmbSatellite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSatellite.FormattingEnabled = true;
            this.cmbSatellite.Location = new System.Drawing.Point(15, 32);
            this.cmbSatellite.Name = "cmbSatellite";
            this.cmbSatellite.Size = new System.Drawing.Size(145, 21);
            this.cmbSatellite.TabIndex = 40;
            this.cmbSatellite.SelectedIndexChanged += new System.EventHandler(this.cmbSatellite_SelectedIndexChanged);
            // 
            // expando2
            // 
            this.expando2.Animate = true;
            this.expando2.ExpandedHeight = 72;
            this.expando2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expando2.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnFirmUpgrade});
            this.expando2.Location = new System.Drawing.Point(3, 271);
            this.expando2.Name = "expando2";
            this.expando2.Size = new System.Drawing.Size(165, 72);
            this.expando2.TabIndex = 19;
            this.expando2.Text = "Avanzate";
            this.expando2.TitleImage = global::NorleNor.Properties.Resources.kgpg_edit;
            // 
            // btnFirmUpgrade
            // 
            this.btnFirmUpgrade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirmUpgrade.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFirmUpgrade.Location = new System.Drawing.Point(12, 37);
            this.btnFirmUpgrade.Name = "btnFirmUpgrade";
            this.btnFirmUpgrade.Size = new System.Drawing.Size(146, 24);
            this.btnFirmUpgrade.TabIndex = 9;
            this.btnFirmUpgrade.Text = "Aggiorna firmware";
            this.btnFirmUpgrade.UseVisualStyleBackColor = true;
            this.btnFirmUpgrade.Click += new System.EventHandler(this.btnFirmUpgrade_Click);
            // 
            // expando1
            // 
            this.expando1.Animate = true;
            this.expando1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expando1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.button5,
            this.button1});
            this.expando1.Location = new System.Drawing.Point(3, 165);
            this.expando1.Name = "expando1";
            this.expando1.Size = new System.Drawing.Size(165, 100);
            this.expando1.TabIndex = 18;
            this.expando1.Text = "Archivio locale";
            this.expando1.TitleImage = global::NorleNor.Properties.Resources.folder_new;
            // 
            // button5
            // 
            this.button5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button5.Location = new System.Drawing.Point(12, 37);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(146, 24);
            this.button5.TabIndex = 9;
            this.button5.Text = "Archivio Registrazioni";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(12, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(146, 24);
            this.button1.TabIndex = 10;
            this.button1.Text = "Note Impianto";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // expProgCorr
            // 
            this.expProgCorr.Animate = true;
            this.expProgCorr.ExpandedHeight = 156;
            this.expProgCorr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expProgCorr.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnGestSensori,
            this.btnSinottico,
            this.btnStorico,
            this.btnLib});
            this.expProgCorr.Location = new System.Drawing.Point(3, 3);
            this.expProgCorr.Name = "expProgCorr";
            this.expProgCorr.Size = new System.Drawing.Size(165, 156);
            this.expProgCorr.TabIndex = 16;
            this.expProgCorr.Text = "Operazioni";
            this.expProgCorr.TitleImage = global::NorleNor.Properties.Resources.configure;
            // 
            // btnGestSensori
            // 
            this.btnGestSensori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGestSensori.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGestSensori.Location = new System.Drawing.Point(12, 37);
            this.btnGestSensori.Name = "btnGestSensori";
            this.btnGestSensori.Size = new System.Drawing.Size(146, 24);
            this.btnGestSensori.TabIndex = 7;
            this.btnGestSensori.Text = "Gestione Sensori";
            this.btnGestSensori.UseVisualStyleBackColor = true;
            this.btnGestSensori.Click += new System.EventHandler(this.btnGestSensori_Click);
            // 
            // btnSinottico
            // 
            this.btnSinottico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSinottico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSinottico.Location = new System.Drawing.Point(12, 65);
            this.btnSinottico.Name = "btnSinottico";
            this.btnSinottico.Size = new System.Drawing.Size(146, 24);
            this.btnSinottico.TabIndex = 9;
            this.btnSinottico.Text = "Pannello  Sinottico";
            this.btnSinottico.UseVisualStyleBackColor = true;
            this.btnSinottico.Click += new System.EventHandler(this.btnSinottico_Click);
            // 
            // btnStorico
            // 
            this.btnStorico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStorico.Location = new System.Drawing.Point(12, 93);
            this.btnStorico.Name = "btnStorico";
            this.btnStorico.Size = new System.Drawing.Size(146, 24);
            this.btnStorico.TabIndex = 10;
            this.btnStorico.Text = "Storico Eventi";
            this.btnStorico.UseVisualStyleBackColor = true;
            this.btnStorico.Click += new System.EventHandler(this.btnStorico_Click);
            // 
            // btnLib
            // 
            this.btnLib.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLib.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLib.Location = new System.Drawing.Point(12, 121);
            this.btnLib.Name = "btnLib";
            this.btnLib.Size = new System.Drawing.Size(146, 24);
            this.btnLib.TabIndex = 11;
            this.btnLib.Text = "Libreria Segnali";
            this.btnLib.UseVisualStyleBackColor = true;
            this.btnLib.Click += new System.EventHandler(this.btnLib_Click);
            // 
            // pnlAction
            // 
            this.pnlAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlAction.AutoScroll = true;
            this.pnlAction.AutoScrollMinSize = new System.Drawing.Size(0, 525);
            this.pnlAction.Controls.Add(this.expConnection);
            this.pnlAction.Controls.Add(this.expProgCorr);
            this.pnlAction.Controls.Add(this.expando2);
            this.pnlAction.Controls.Add(this.expando1);
            this.pnlAction.Location = new System.Drawing.Point(0, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(171, 621);
            this.pnlAction.TabIndex = 0;
            // 
            // ActiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 621);
            this.Controls.Add(this.pnlAction);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ActiveForm";
            this.Text = "activeForm";
            ((System.ComponentModel.ISupportInitialize)(this.expConnection)).EndInit();
            this.expConnection.ResumeLayout(false);
            this.expConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expando2)).EndInit();
            this.expando2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expando1)).EndInit();
            this.expando1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expProgCorr)).EndInit();
            this.expProgCorr.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private XPExplorerBar.Expando expProgCorr;
        private System.Windows.Forms.Button btnGestSensori;
        private System.Windows.Forms.Button btnSinottico;
        private System.Windows.Forms.Button btnStorico;
        private System.Windows.Forms.Panel pnlMain;
        private XPExplorerBar.Expando expando1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnLib;
        private XPExplorerBar.Expando expando2;
        private System.Windows.Forms.Button btnFirmUpgrade;
        private System.Windows.Forms.Button button1;
        private XPExplorerBar.Expando expConnection;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.TextBox txtCodiceAcc;
        private System.Windows.Forms.TextBox txtCodiceProg;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.Label lblProg;
        private System.Windows.Forms.ComboBox cmbSatellite;
        private System.Windows.Forms.Panel pnlAction;
    }
}
