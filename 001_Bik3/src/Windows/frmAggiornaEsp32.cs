/*
 * Dialog that starts an external flashing tool on a chosen .bin firmware file. The file path is
 * passed in quotes so that spaces stay within one argument.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bik3.Windows
{
    /// <summary>
    /// Updates an ESP32 module: the user picks the firmware file and the flashing tool
    /// .\FirmwareUpgrade\rt_ESP32.exe is started on it.
    /// </summary>
    public class frmAggiornaEsp32 : Form
    {
        public TextBox txtFile = new TextBox();
        public Button btnAggiorna = new Button();

        public frmAggiornaEsp32()
        {
            Text = "Aggiornamento firmware ESP32";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 80);
            txtFile.SetBounds(12, 12, 280, 20);
            Button btnSfoglia = new Button { Text = "...", Bounds = new Rectangle(300, 10, 68, 24) };
            btnSfoglia.Click += (s, e) =>
            {
                using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Firmware (*.bin)|*.bin" })
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                        txtFile.Text = ofd.FileName;
            };
            btnAggiorna.Text = "Aggiorna";
            btnAggiorna.Location = new Point(216, 44);
            btnAggiorna.Click += (s, e) =>
            {
                // An empty path does nothing. Otherwise the button's Enabled state takes the value
                // that AvviaStrumento returns.
                if (txtFile.Text != "")
                    btnAggiorna.Enabled = FrmUpgradeFirmwareRtlif.AvviaStrumento(@".\FirmwareUpgrade\rt_ESP32.exe", "\"" + txtFile.Text + "\"");
            };
            // DialogResult Cancel closes the modal dialog, and CancelButton makes Esc do the same.
            Button btnChiudi = new Button { Text = "Chiudi", Location = new Point(296, 44), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtFile, btnSfoglia, btnAggiorna, btnChiudi });
            CancelButton = btnChiudi;
        }
    }
}
