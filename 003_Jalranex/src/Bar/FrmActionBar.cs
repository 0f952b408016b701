/*
 * Top bar of the main window, borderless, with a logo, a title label and a panel of six buttons;
 * five buttons ask FrmMain.gestoreStato for a new state and the connection button opens a dialog.
 * The first constructor translates and skins the form and hides the sync button in
 * FORCE_FSOFT_MODE, while the second only skins it and can disable the panel. Both record the
 * panel top and title height so ShowBAR can undo the slide-out that HideBAR starts through the
 * timer. SetButtonDistance spreads the buttons over any panel width beyond the designed 630
 * pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalranex;
using Jalranex.Class;

namespace Jalranex.Bar
{
    public partial class FrmActionBar : Form
    {
        FrmMain frmMain;

        #region Metodi Privati

        /// <summary>
        /// Returns the static translation of s from Program.gestoreLingua.
        /// </summary>
        string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
        /// <summary>
        /// Applies the "ActionBar" skin to the whole form, then the logo image and the title's
        /// background and text colour; it runs again from ShowBAR and when the hide animation ends.
        /// </summary>
        void ApplyMySkin()
        {
            Program.gestoreSkin.ApplyToForm(this, "ActionBar");

            Program.gestoreSkin.SetImage(pctLogo, "Logo");
            Program.gestoreSkin.SetBackgroundImage(lbl_Title, "Title.Backgroundimage");
            Program.gestoreSkin.SetForeColor(lbl_Title, "Title.Textcolor");
        }

        #endregion

        #region Funzioni

        /// <summary>
        /// Design-time layout, captured by each constructor right after InitializeComponent and
        /// read back by ShowBAR.
        /// </summary>
        Size pnl_button_size;
        int pnl_button_top;
        int lbl_title_height;
        
        #endregion

        public FrmActionBar(FrmMain frmMain)
        {
            this.frmMain = frmMain;
            InitializeComponent();
            // Clears the designer's tooltip so the logo gets only the translated text.
            toolTip.RemoveAll();
            toolTip.SetToolTip(pctLogo, _TL("Torna alla schermata iniziale"));

            ApplyMySkin();
            Program.gestoreLingua.TranslateForm(this);

            // Captured before any HideBAR call, so these hold the designed values that ShowBAR
            // restores.
            pnl_button_size = pnlButton.Size;
            pnl_button_top = pnlButton.Top;
            lbl_title_height = lbl_Title.Height;

            if (Program.FORCE_FSOFT_MODE)
            {
                btnSync.Hide();
            }
        }

        /// <summary>
        /// Skips translation and the tooltip reset; readOnly disables the whole button panel.
        /// </summary>
        public FrmActionBar(FrmMain frmMain, bool readOnly)
        {
            this.frmMain = frmMain;
            InitializeComponent();

            ApplyMySkin();

            pnl_button_size = pnlButton.Size;
            pnl_button_top = pnlButton.Top;
            lbl_title_height = lbl_Title.Height;

            if (readOnly)
            {
                DisableAll();
            }
        }

        public void DisableAll()
        {
            pnlButton.Enabled = false;
        }
        /// <summary>
        /// When Application.enable_messages in the main XML is "0", the account button stays
        /// disabled; any other value leaves it as it is.
        /// </summary>
        void AbilitaByInit()
        {
            if (Program.mainXML.GetXmlValue("Application.enable_messages") == "0")
            {
                btnGestAcc.Enabled = false;
            }
        }
        /// <summary>
        /// The config rule runs after the panel is re-enabled, so it can still disable the account
        /// button.
        /// </summary>
        public void EnableAll()
        {
            pnlButton.Enabled = true;
            ShowBAR();
            AbilitaByInit();

            tmr_transazione_form.Stop();
        }
        public void HideAllButton()
        {
            pnlButton.Hide();
        }
        private void FrmActionBar_Load(object sender, EventArgs e)
        {
            SetButtonDistance();
        }
        /// <summary>
        /// Acts only when the panel is wider than 630; otherwise the designer layout stays. Of the
        /// extra width, 20% goes to the five gaps and 80% to the six buttons. For a width of 930,
        /// dist is 300, gap is 12 and size is 40, so each button is 140 wide and starts 152 after
        /// the previous one. btnEsc then starts at 763, and the title width becomes 903.
        /// </summary>
        public void SetButtonDistance()
        {
            int dist = (pnlButton.Width - 630);
            if (dist > 0)
            {
                float alpha = (float)0.2;
                float beta = (float)(1 - alpha);
                int n = 6;

                int gap = (int)((dist * alpha) / (n - 1));
                int size = (int)(dist * beta / n);

                int s0 = 100;

                // Pixels lost to integer division; with dist 20, gap 0 and size 2 leave 8, and
                // since 8 >= 6 the gap grows by 1.
                int extra = dist - ((gap * (n - 1)) + (size * n));

                if (extra >= n)
                {
                    gap += (extra / n);
                }

                btnAnagCentr.Width = s0 + size;

                btnOpzProg.Left = 3 + (s0 + size + gap);
                btnOpzProg.Width = s0 + size;

                btnGestConn.Left = 3 + (s0 + size + gap) * 2;
                btnGestConn.Width = s0 + size;

                btnGestAcc.Left = 3 + (s0 + size + gap) * 3;
                btnGestAcc.Width = s0 + size;

                btnSync.Left = 3 + (s0 + size + gap) * 4;
                btnSync.Width = s0 + size;

                btnEsc.Left = 3 + (s0 + size + gap) * 5;
                btnEsc.Width = s0 + size;

                lbl_Title.Width = 3 + (s0 + size + gap) * 5 + s0 + size;
            }
        }

        public void HideSceltaCliente()
        {
            btnAnagCentr.Hide();
        }

        private void opzioniToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnEsc_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.CLOSE);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.SYNC_PC_SERVER);
        }

        private void btnAnagCentr_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.MOSTRA_CLIENTI);
        }

        /// <summary>
        /// Each tick then moves the bar by 12 pixels, with the designer's 33 ms interval.
        /// </summary>
        public void HideBAR()
        {
            tmr_transazione_form.Start();
            hide_velocity = 12;
        }
        /// <summary>
        /// Does not stop the timer; EnableAll stops it after calling this.
        /// </summary>
        public void ShowBAR()
        {
            pnlButton.Top = pnl_button_top;
            lbl_Title.Height = lbl_title_height;
            this.Refresh();
            lbl_Title.Refresh();
            ApplyMySkin();
        }
        /// <summary>
        /// Step in pixels per tick; it stays 1 until HideBAR sets 12.
        /// </summary>
        int hide_velocity = 1;
        /// <summary>
        /// On a 75-pixel form the panel top goes 26, 38, 50, 62, 74, 86 and the next tick stops.
        /// The title grows only while it is under 50, from 23 to 35, 47 and 59, so it can overshoot
        /// by up to one step.
        /// </summary>
        private void tmr_transazione_form_Tick(object sender, EventArgs e)
        {
            if (pnlButton.Top < this.Height)
            {
                pnlButton.Top += hide_velocity;
                if (lbl_Title.Height < (this.Height * 2 / 3))
                {
                    lbl_Title.Height += hide_velocity;
                }
                pnlButton.Refresh();
                lbl_Title.Refresh();
            }
            else
            {
                lbl_Title.Refresh();
                tmr_transazione_form.Stop();
                ApplyMySkin();
            }
        }

        private void pctLogo_Click(object sender, EventArgs e)
        {
            // In this mode the logo switches between program options and the FORCE_NORLENOR state.
            if (!Program.FORCE_NORLENOR_MODE)
            {
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY);
            }
            else
            {
                if (FrmMain.gestoreStato.StatoCorrente == GestioneStato.STATI.OPZIONI_PROGRAMMA)
                {
                    FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.FORCE_NORLENOR);
                }
                else
                {
                    FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.OPZIONI_PROGRAMMA);
                }
            }
        }

        private void btnGestAcc_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.OPZIONI_ACCOUNT);
        }

        private void btnGestConn_Click(object sender, EventArgs e)
        {
            // Passes the action bar's title label and the ".\\Config\\" folder to the dialog,
            // which is shown without blocking the bar.
            CoreLib.Forms.FrmChooseConnection fConn = new CoreLib.Forms.FrmChooseConnection(new CoreLib.CentraleLIB.MainParameters(0, 0, 0, Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, FrmMain.frmActionBar.lbl_Title, ".\\Config\\"));

            Program.gestoreSkin.ApplyToForm(fConn);
            fConn.Show();
        }

        private void FrmActionBar_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void pnlButton_Resize(object sender, EventArgs e)
        {
        }

        private void btnOpzProg_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.OPZIONI_PROGRAMMA);
        }

    }
}
