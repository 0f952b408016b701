using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bik3.Windows
{
    /// <summary>
    /// Updates a bus peripheral of the given kind: the user picks its number and bus, and the
    /// flashing tool .\FirmwareUpgrade\rt_RTLIF.exe is started with "kind number bus" (it finds
    /// the USB port itself). A missing tool disables the button, as the other update buttons do.
    /// </summary>
    public class FrmUpgradeFirmwareRtlif : Form
    {
        public enum TipoPeriferica { XWS, TS85, XWSPLUS, ICE, SATHPM, A600EVO, XWSPLUS_OLD }

        public NumericUpDown numPerif = new NumericUpDown();
        public NumericUpDown numBus = new NumericUpDown();
        public Button btnAggiorna = new Button();
        private readonly TipoPeriferica tipo;

        public FrmUpgradeFirmwareRtlif(TipoPeriferica tipo)
        {
            this.tipo = tipo;
            Text = "Aggiornamento firmware " + tipo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 120);
            Label lblPerif = new Label { Text = "Periferica", Bounds = new Rectangle(12, 15, 100, 20) };
            numPerif.SetBounds(130, 12, 60, 20);
            numPerif.Minimum = 1;
            numPerif.Maximum = 16;
            Label lblBus = new Label { Text = "Bus", Bounds = new Rectangle(12, 45, 100, 20) };
            numBus.SetBounds(130, 42, 60, 20);
            numBus.Minimum = 1;
            numBus.Maximum = 4;
            btnAggiorna.Text = "Aggiorna";
            btnAggiorna.Location = new Point(96, 82);
            btnAggiorna.Click += btnAggiorna_Click;
            Button btnChiudi = new Button { Text = "Chiudi", Location = new Point(176, 82), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblPerif, numPerif, lblBus, numBus, btnAggiorna, btnChiudi });
            CancelButton = btnChiudi;
        }

        private void btnAggiorna_Click(object sender, EventArgs e)
        {
            btnAggiorna.Enabled = AvviaStrumento(@".\FirmwareUpgrade\rt_RTLIF.exe", tipo + " " + numPerif.Value + " " + numBus.Value);
        }

        /// <summary>Starts a flashing tool; false when it is missing or cannot start.</summary>
        internal static bool AvviaStrumento(string strumento, string parametri)
        {
            try
            {
                if (!System.IO.File.Exists(strumento))
                    return false;
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strumento, parametri));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
