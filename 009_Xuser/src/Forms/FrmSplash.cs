/*
 * A splash form that fills in the version and product name on load and adds a dot to its status
 * text on each timer tick. Closing is held back until MIN_TIME_TO_SHOW milliseconds have passed
 * since the form was created.
 */
using System;
using System.Windows.Forms;

namespace Jalranex.Forms
{
    public partial class FrmSplash : Form
    {
        /// <summary>
        /// Set when the form instance is created and read by the closing handler.
        /// </summary>
        private DateTime date_open = DateTime.Now;
        const int MIN_TIME_TO_SHOW = 2000;

        public FrmSplash()
        {
            InitializeComponent();
        }

        private void timer_load_Tick (object sender, EventArgs e)
        {
            lbl_splash.Text += ".";
            this.Refresh();
        }

        private void FrmSplash_Load (object sender, EventArgs e)
        {
            lblVersione.Text = lblVersione.Text.Replace("$VER$", Application.ProductVersion);
            lbl_splash.Text = lbl_splash.Text.Replace("$APP$", Application.ProductName);
            timer_load.Enabled = true;
        }

        private void FrmSplash_FormClosing (object sender, FormClosingEventArgs e)
        {
            // Aspetta almeno 2 secondi
            DateTime date_now = DateTime.Now;
            int pause = (int) (date_now.Subtract(date_open).TotalSeconds * 1000);
            // Aspetta almeno 2 secondi
            if (pause < MIN_TIME_TO_SHOW)
                pause = MIN_TIME_TO_SHOW - pause;
            else
                pause = 0;
            // Aspetta x millisecondi ma intanto fa girare i thread pendenti
            while (pause > 0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                pause -= 100;
            }
        }
    }
}
