/*
 * Top bar form with a logo, a title label and a panel of five buttons, most of which ask the state
 * manager on FrmMain to switch state, while the connections button opens a form of its own. On
 * load, SetButtonDistance spreads any panel width beyond 630 pixels over the button widths and the
 * gaps between them. HideBAR starts a timer that slides the panel down and stretches the title,
 * and ShowBAR or EnableAll put both back using values captured in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Xuser.Class;
using CoreLib.Forms;
using CoreLib.CentraleLIB;

namespace Xuser.Bar
{
    public partial class FrmActionBar : Form
    {
        private FrmMain frmMain;

        private Size pnl_button_size;
        /// <summary>
        /// The panel top and title height from the designer layout, read by ShowBAR to undo the
        /// hide animation.
        /// </summary>
        private int pnl_button_top;
        private int lbl_title_height;

        public FrmActionBar(FrmMain frmMain)
        {
            this.frmMain = frmMain;
            InitializeComponent();
            // Tolgo i vecchi TIP, dato che viene caricata l'icona corretta dalle immagini
            // appena dopo viene impostata la nuova icona corretta per l'impianto
            toolTip.RemoveAll();
            toolTip.SetToolTip(pctLogo, _TL("Torna alla schermata iniziale"));
            ApplyMySkin();
            Program.gestoreLingua.TranslateForm(this);

            // Salvo i valori originali
            pnl_button_size = pnlButton.Size;
            // These must be captured before any HideBAR call moves the controls, because ShowBAR
            // restores exactly these values.
            pnl_button_top = pnlButton.Top;
            lbl_title_height = lbl_Title.Height;
        }

        /// <summary>
        /// Skips the tooltip reset and the translation; with readOnly true the whole button panel
        /// starts disabled.
        /// </summary>
        public FrmActionBar(FrmMain frmMain, bool readOnly)
        {
            this.frmMain = frmMain;
            InitializeComponent();
            ApplyMySkin();

            // Captured here too so that ShowBAR also works with this constructor.
            pnl_button_top = pnlButton.Top;
            lbl_title_height = lbl_Title.Height;

            if (readOnly)
            {
                DisableAll();
            }
        }

        // Disabilita i pulsanti
        public void DisableAll()
        {
            pnlButton.Enabled = false;
        }

        private void AbilitaByInit()
        {
            // Only the value "0" changes anything here; other values leave btnGestAcc as it is.
            if (Program.mainXML.GetXmlValue("Application.enable_messages") == "0")
            {
                // Se gli MSG sono disabilitati, impedisco l'accesso alla gestione della messaggistica
                btnGestAcc.Enabled = false;
            }
        }

        // Abilita i pulsanti
        public void EnableAll()
        {
            // AbilitaByInit runs after the panel is enabled so that btnGestAcc can stay disabled,
            // and stopping the timer keeps a hide animation that is still running from moving the
            // panel again after ShowBAR.
            pnlButton.Enabled = true;
            ShowBAR();
            AbilitaByInit(); // In base all'impianto in uso, abilito o disabilito il pulsante
            tmr_transazione_form.Stop();
        }

        private void FrmActionBar_Load(object sender, EventArgs e)
        {
            SetButtonDistance();
        }

        public void SetButtonDistance()
        {
            // Only grows the layout: 20% of the extra width goes to the five gaps and 80% to six
            // button shares, and a truncation remainder of 6 or more is added back to the gaps. At
            // width 730, diff is 100, the gap is 4 and each button gets 13 more pixels; the
            // remainder of 2 is ignored.
            int diff = pnlButton.Width - 630;

            if (diff > 0)
            {
                float tweak = 0.2f;
                float distace_prop = 1.0f - tweak;
                int btn_separator = 6;

                int new_separator_distance = (int)((diff * tweak) / ((btn_separator - 1))); // btn_separator - 1 perchè lo spazio è quello tra un bottone e l'altro
                int new_button_size = (int)((diff * distace_prop) / (btn_separator));

                int _first_size = 100;
                int _real_new_separator = diff - ((new_separator_distance * (btn_separator - 1)) + (new_button_size * (btn_separator)));

                if (_real_new_separator >= btn_separator)
                {
                    new_separator_distance += _real_new_separator / btn_separator; // Imposto quello che rimane sulla distanza fra i pulsanti, divisi sul numero dei pulsanti separator
                }

                // La sequenza deve essere lasciata "incasinata" altrimenti la distanza fra i pulsanti aumenta o diminuisce ad ogni ridimensionamento

                btnAnagCentr.Width = _first_size + new_button_size;

                // Each Left is computed from a slot index and the margin of 3, not from the
                // current positions, so repeated calls give the same layout; in the example a slot
                // is 117 wide, so btnOpzProg lands at 120.
                btnOpzProg.Left = 3 + ((_first_size + new_button_size + new_separator_distance) * 1);
                btnOpzProg.Width = _first_size + new_button_size;

                btnGestConn.Left = 3 + ((_first_size + new_button_size + new_separator_distance) * 2);
                btnGestConn.Width = _first_size + new_button_size;

                btnGestAcc.Left = 3 + ((_first_size + new_button_size + new_separator_distance) * 3);
                btnGestAcc.Width = _first_size + new_button_size;

                // btnEsc takes slot index 5, which puts it at 588 in the example, and the title
                // then spans to its right edge at 701.
                btnEsc.Left = 3 + ((_first_size + new_button_size + new_separator_distance) * 5);
                btnEsc.Width = _first_size + new_button_size;

                // Ampiezza del label del titolo
                lbl_Title.Width = 3 + ((_first_size + new_button_size + new_separator_distance) * 5) + _first_size + new_button_size;
            }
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

        // Nasconde la barra dei pulsati
        private int hide_velocity = 1;
        public void HideBAR()
        {
            tmr_transazione_form.Start();
            // Step of 12 pixels per tick, replacing the initial value of 1.
            hide_velocity = 12;
        }

        public void ShowBAR()
        {
            // Does not stop the timer; EnableAll does that after calling this.
            pnlButton.Top = pnl_button_top;
            lbl_Title.Height = lbl_title_height;
            Refresh();
            lbl_Title.Refresh();
            ApplyMySkin();
        }

        private void tmr_transazione_form_Tick(object sender, EventArgs e)
        {
            // With the designer sizes (form 75 high, panel top 26, title 23 high), the panel moves
            // to 38, 50, 62, 74 and 86, and the timer stops on the sixth tick; the title grows to
            // 35, 47 and 59 and then stops, because 59 is not below 50.
            if (pnlButton.Top < this.Height)
            {
                pnlButton.Top = pnlButton.Top + hide_velocity;

                if (lbl_Title.Height < (this.Height * 2) / 3)
                {
                    lbl_Title.Height = lbl_Title.Height + hide_velocity;
                }

                pnlButton.Refresh();
                lbl_Title.Refresh();
            }
            else
            {
                lbl_Title.Refresh();
                tmr_transazione_form.Stop();

                ApplyMySkin(); // Assicura il refresh della lingua
            }
        }


        private void pctLogo_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY);
        }

        private void btnGestAcc_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.OPZIONI_ACCOUNT);
        }

        private void btnGestConn_Click(object sender, EventArgs e)
        {
            // A new chooser is built and shown modeless on each click, so several can be open at
            // once; it gets the shared managers, the title label of FrmMain.frmActionBar and a
            // relative Config folder.
            FrmChooseConnection frm = new FrmChooseConnection(new MainParameters(0, 0, 0,
                Program.gestoreLog, Program.gestoreLingua, Program.gestoreSkin, Program.mainXML,
                FrmMain.frmActionBar.lbl_Title, @".\Config\"));
            Program.gestoreSkin.ApplyToForm(frm);
            frm.Show();
        }

        private void FrmActionBar_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void pnlButton_Resize(object sender, EventArgs e)
        {
        }

        // ************** SKIN *************
        private void ApplyMySkin()
        {
            Program.gestoreSkin.ApplyToForm(this, "ActionBar");
            Program.gestoreSkin.SetImage(pctLogo, "Logo");
            Program.gestoreSkin.SetBackgroundImage(lbl_Title, "Title.Backgroundimage");
            Program.gestoreSkin.SetForeColor(lbl_Title, "Title.Textcolor");
        }

        string _TL(string s)
        {
            // Used to translate the logo tooltip text.
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
        // ************* FINE SKIN **************

        private void btnOpzProg_Click(object sender, EventArgs e)
        {
            FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.OPZIONI_PROGRAMMA);
        }
    }
}
