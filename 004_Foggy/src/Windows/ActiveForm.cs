/*
 * Hosts the FOGGY operations: a button in the left column picks an operation, and ShowPanel swaps
 * the single panel in pnlMain for the new one. The access and programming codes are loaded from
 * foggy_auth at construction and copied into FoggyClass on every edit, so a connection opened
 * later uses what is typed. Once a panel is shown the code boxes lock; Disconnetti disposes the
 * panel, drops the link and unlocks them. Firmware update disposes the panel and drops the link
 * before its modal dialog opens.
 */
using System;
using System.Windows.Forms;
using CalvaTix.QDB3;
using Foggy.Windows.Panels;

namespace Foggy.Windows
{
    /// <summary>
    /// The FOGGY window: on the left the operations (EEPROM programming, event history, firmware
    /// update) and the access and programming codes used to authenticate, on the right the panel
    /// of the chosen operation.
    /// </summary>
    public class ActiveForm : Form
    {
        private Panel pnlAction;
        private Panel pnlMain;
        private GroupBox grpOperazioni;
        private Button btnProgrammazione;
        private Button btnStorico;
        private GroupBox grpFirmware;
        private Button btnFirmUpgrade;
        private GroupBox grpConnessione;
        private Label lblAcc;
        private TextBox txtCodiceAcc;
        private Label lblProg;
        private TextBox txtCodiceProg;
        private Button btnDisconnect;

        public ActiveForm()
        {
            this.InitializeComponent();
            // InitializeComponent has just set Name, so the result is IdCentrale followed by
            // ".ActiveForm".
            this.Name = FoggyClass.mainP.IdCentrale + "." + this.Name;

            // The codes last accepted by a FOGGY of this customer are proposed again.
            using (QDB q = new QDB())
            {
                QParam qp = new QParam();
                qp.Add("codiceCliente", FoggyClass.mainP.CodiceCliente);
                q.SetQuery("select * from foggy_auth where codiceCliente=@codicecliente", qp);
                // Only the first row of the result is read.
                int acc = q.GetRecordInteger(0, "codice_accesso");
                int prog = q.GetRecordInteger(0, "codice_programmazione");
                // Pads to the six characters the boxes allow, e.g. 4213 becomes "004213"; setting
                // Text already raises txtCodice_TextChanged, and the call below then stores the
                // integers read from the table.
                this.txtCodiceAcc.Text = acc.ToString("000000");
                this.txtCodiceProg.Text = prog.ToString("000000");
                FoggyClass.SetCodiciAccesso(acc, prog);
            }

            // These replace the untranslated texts set in InitializeComponent.
            this.grpOperazioni.Text = _TL("Operazioni");
            this.grpFirmware.Text = _TL("Aggiorna firmware");
            this.grpConnessione.Text = _TL("Connessione");
        }

        private String _TL(String s)
        {
            return FoggyClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// Disposes the previous panel and shows the new one, skinned and translated. The codes
        /// stay locked until "Disconnetti".
        /// </summary>
        public void ShowPanel(Control myControl)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Disposing the old panel also removes it from pnlMain, so the control added below
            // becomes its only child.
            this.ClosePanel();
            // Skin and translation are applied before the panel is docked and shown.
            FoggyClass.mainP.GestoreSkin.ApplyToControl(myControl);
            FoggyClass.mainP.GestoreLingua.TranslateForm(myControl, FoggyClass.mainP.IdCentrale);
            myControl.Dock = DockStyle.Fill;
            this.pnlMain.Controls.Add(myControl);
            myControl.Show();
            Cursor.Current = Cursors.Default;
            // From here the codes cannot change until btnDisconnect_Click re-enables the boxes.
            this.btnDisconnect.Enabled = true;
            this.txtCodiceAcc.Enabled = false;
            this.txtCodiceProg.Enabled = false;
        }

        public void ClosePanel()
        {
            // Only the first child is disposed, since ShowPanel keeps one at a time.
            if (this.pnlMain.Controls.Count > 0)
                this.pnlMain.Controls[0].Dispose();
        }

        private void btnProgrammazione_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new CtrlProgrammaEE());
        }

        private void btnStorico_Click(object sender, EventArgs e)
        {
            this.ShowPanel(new pnlStoricoEventi());
        }

        private void btnFirmUpgrade_Click(object sender, EventArgs e)
        {
            // The firmware tools use the port themselves, so the link is dropped first.
            this.ClosePanel();
            FoggyClass.ForceDisconnect();
            FrmChooseUpgradeFirmware f = new FrmChooseUpgradeFirmware();
            FoggyClass.mainP.GestoreSkin.ApplyToForm(f);
            FoggyClass.mainP.GestoreLingua.TranslateForm(f, FoggyClass.mainP.IdCentrale);
            // The dialog is modal; the code boxes and Disconnetti keep whatever state they had
            // before.
            f.ShowDialog();
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Reverses ShowPanel's locking: the panel is disposed and the link dropped before the
            // codes become editable again.
            Cursor.Current = Cursors.WaitCursor;
            this.ClosePanel();
            FoggyClass.ForceDisconnect();
            this.btnDisconnect.Enabled = false;
            this.txtCodiceAcc.Enabled = true;
            this.txtCodiceProg.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void txtCodice_TextChanged(object sender, EventArgs e)
        {
            // An edit to either box stores both codes at once, so FoggyClass always holds the pair
            // currently typed.
            FoggyClass.SetCodiciAccesso(CalvaTix.QConvert.GetIntOrZero(this.txtCodiceAcc.Text), CalvaTix.QConvert.GetIntOrZero(this.txtCodiceProg.Text));
        }

        /// <summary>
        /// Fixed layout: pnlAction docked left at 171 px wide, and pnlMain filling the rest,
        /// scrolling when smaller than 800x600.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAction = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grpOperazioni = new System.Windows.Forms.GroupBox();
            this.btnProgrammazione = new System.Windows.Forms.Button();
            this.btnStorico = new System.Windows.Forms.Button();
            this.grpFirmware = new System.Windows.Forms.GroupBox();
            this.btnFirmUpgrade = new System.Windows.Forms.Button();
            this.grpConnessione = new System.Windows.Forms.GroupBox();
            this.lblAcc = new System.Windows.Forms.Label();
            this.txtCodiceAcc = new System.Windows.Forms.TextBox();
            this.lblProg = new System.Windows.Forms.Label();
            this.txtCodiceProg = new System.Windows.Forms.TextBox();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.pnlAction.SuspendLayout();
            this.grpOperazioni.SuspendLayout();
            this.grpFirmware.SuspendLayout();
            this.grpConnessione.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOperazioni
            // 
            this.grpOperazioni.Controls.Add(this.btnProgrammazione);
            this.grpOperazioni.Controls.Add(this.btnStorico);
            this.grpOperazioni.Location = new System.Drawing.Point(3, 3);
            this.grpOperazioni.Name = "grpOperazioni";
            this.grpOperazioni.Size = new System.Drawing.Size(165, 86);
            this.grpOperazioni.Text = "Operazioni";
            // 
            // btnProgrammazione
            // 
            this.btnProgrammazione.Location = new System.Drawing.Point(10, 22);
            this.btnProgrammazione.Name = "btnProgrammazione";
            this.btnProgrammazione.Size = new System.Drawing.Size(146, 24);
            this.btnProgrammazione.Text = "Programmazione";
            this.btnProgrammazione.Click += new System.EventHandler(this.btnProgrammazione_Click);
            // 
            // btnStorico
            // 
            this.btnStorico.Location = new System.Drawing.Point(10, 52);
            this.btnStorico.Name = "btnStorico";
            this.btnStorico.Size = new System.Drawing.Size(146, 24);
            this.btnStorico.Text = "Storico Eventi";
            this.btnStorico.Click += new System.EventHandler(this.btnStorico_Click);
            // 
            // grpFirmware
            // 
            this.grpFirmware.Controls.Add(this.btnFirmUpgrade);
            this.grpFirmware.Location = new System.Drawing.Point(3, 95);
            this.grpFirmware.Name = "grpFirmware";
            this.grpFirmware.Size = new System.Drawing.Size(165, 56);
            this.grpFirmware.Text = "Aggiorna firmware";
            // 
            // btnFirmUpgrade
            // 
            this.btnFirmUpgrade.Location = new System.Drawing.Point(10, 22);
            this.btnFirmUpgrade.Name = "btnFirmUpgrade";
            this.btnFirmUpgrade.Size = new System.Drawing.Size(146, 24);
            this.btnFirmUpgrade.Text = "Aggiorna firmware";
            this.btnFirmUpgrade.Click += new System.EventHandler(this.btnFirmUpgrade_Click);
            // 
            // grpConnessione
            // 
            this.grpConnessione.Controls.Add(this.lblAcc);
            this.grpConnessione.Controls.Add(this.txtCodiceAcc);
            this.grpConnessione.Controls.Add(this.lblProg);
            this.grpConnessione.Controls.Add(this.txtCodiceProg);
            this.grpConnessione.Controls.Add(this.btnDisconnect);
            this.grpConnessione.Location = new System.Drawing.Point(3, 157);
            this.grpConnessione.Name = "grpConnessione";
            this.grpConnessione.Size = new System.Drawing.Size(165, 110);
            this.grpConnessione.Text = "Connessione";
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Location = new System.Drawing.Point(10, 25);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Text = "Cod. Acc.";
            // 
            // txtCodiceAcc
            // 
            this.txtCodiceAcc.Location = new System.Drawing.Point(72, 22);
            this.txtCodiceAcc.MaxLength = 6;
            this.txtCodiceAcc.Name = "txtCodiceAcc";
            this.txtCodiceAcc.PasswordChar = '*';
            this.txtCodiceAcc.Size = new System.Drawing.Size(84, 20);
            this.txtCodiceAcc.TextChanged += new System.EventHandler(this.txtCodice_TextChanged);
            // 
            // lblProg
            // 
            this.lblProg.AutoSize = true;
            this.lblProg.Location = new System.Drawing.Point(10, 51);
            this.lblProg.Name = "lblProg";
            this.lblProg.Text = "Cod. Prg.";
            // 
            // txtCodiceProg
            // 
            this.txtCodiceProg.Location = new System.Drawing.Point(72, 48);
            this.txtCodiceProg.MaxLength = 6;
            this.txtCodiceProg.Name = "txtCodiceProg";
            this.txtCodiceProg.PasswordChar = '*';
            this.txtCodiceProg.Size = new System.Drawing.Size(84, 20);
            this.txtCodiceProg.TextChanged += new System.EventHandler(this.txtCodice_TextChanged);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Location = new System.Drawing.Point(10, 76);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(146, 24);
            this.btnDisconnect.Text = "Disconnetti";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.grpOperazioni);
            this.pnlAction.Controls.Add(this.grpFirmware);
            this.pnlAction.Controls.Add(this.grpConnessione);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(171, 621);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.AutoScrollMinSize = new System.Drawing.Size(800, 600);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            // 
            // ActiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 621);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlAction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ActiveForm";
            this.Text = "activeForm";
            this.pnlAction.ResumeLayout(false);
            this.grpOperazioni.ResumeLayout(false);
            this.grpFirmware.ResumeLayout(false);
            this.grpConnessione.ResumeLayout(false);
            this.grpConnessione.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
