using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bik3.Windows
{
    partial class ActiveForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlAction = new System.Windows.Forms.FlowLayoutPanel();
            this.lblProgrammazione = Titolo("Programmazione");
            this.btnManageEE = Pulsante("Gestione EEprom", this.btnManageEE_Click);
            this.btnSpot = Pulsante("Gestione EEprom in linea (SPOT)", this.btnSpot_Click);
            this.lblArchivio = Titolo("Archivio locale");
            this.btnSalvaDB = Pulsante("Salva su database", this.btnSalvaDB_Click);
            this.btnSalvaFile = Pulsante("Salva su file", this.btnSalvaFile_Click);
            this.btnCaricaFile = Pulsante("Carica da file", this.btnCaricaFile_Click);
            this.lblCentrale = Titolo("Centrale");
            this.btnInvia = Pulsante("Invia alla centrale", this.btnInvia_Click);
            this.btnRicevi = Pulsante("Leggi dalla centrale", this.btnRicevi_Click);
            this.lblVersione = Titolo("Versione eeprom");
            this.btnUpgrade = Pulsante("Migra alla versione v2", this.btnUpgrade_Click);
            this.btnDowngrade = Pulsante("Migra alla versione v1", this.btnDowngrade_Click);
            this.lblFirmware = Titolo("Aggiorna firmware");
            this.btnFirmware = Pulsante("Aggiorna firmware", this.btnFirmware_Click);
            this.btnFirmwareRadio = Pulsante("Dispositivi radio", this.btnFirmwareRadio_Click);
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlAction
            // 
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAction.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(170, 600);
            this.pnlAction.WrapContents = false;
            this.pnlAction.Controls.AddRange(new Control[] {
                this.lblProgrammazione, this.btnManageEE, this.btnSpot,
                this.lblArchivio, this.btnSalvaDB, this.btnSalvaFile, this.btnCaricaFile,
                this.lblCentrale, this.btnInvia, this.btnRicevi,
                this.lblVersione, this.btnUpgrade, this.btnDowngrade,
                this.lblFirmware, this.btnFirmware, this.btnFirmwareRadio });
            // 
            // ActiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlAction);
            this.Name = "ActiveForm";
            this.Text = "ActiveForm";
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static Label Titolo(string testo)
        {
            return new Label() { Text = testo, AutoSize = false, Size = new Size(160, 22), TextAlign = ContentAlignment.BottomLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        }

        private static Button Pulsante(string testo, EventHandler click)
        {
            Button b = new Button() { Text = testo, Size = new Size(160, 26) };
            b.Click += click;
            return b;
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel pnlAction;
        private System.Windows.Forms.Label lblProgrammazione;
        private System.Windows.Forms.Button btnManageEE;
        private System.Windows.Forms.Button btnSpot;
        private System.Windows.Forms.Label lblArchivio;
        private System.Windows.Forms.Button btnSalvaDB;
        private System.Windows.Forms.Button btnSalvaFile;
        private System.Windows.Forms.Button btnCaricaFile;
        private System.Windows.Forms.Label lblCentrale;
        private System.Windows.Forms.Button btnInvia;
        private System.Windows.Forms.Button btnRicevi;
        protected System.Windows.Forms.Label lblVersione;
        protected System.Windows.Forms.Button btnUpgrade;
        protected System.Windows.Forms.Button btnDowngrade;
        protected System.Windows.Forms.Label lblFirmware;
        protected System.Windows.Forms.Button btnFirmware;
        protected System.Windows.Forms.Button btnFirmwareRadio;
    }
}
