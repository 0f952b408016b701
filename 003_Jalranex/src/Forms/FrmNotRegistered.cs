/*
 * Shows a fixed-size, centred dialog with a notice and a read-only multiline box holding the
 * encrypted serial, so the serial can be selected and copied; OK or Enter closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalranex.Class;

namespace Jalranex.Forms
{
    /// <summary>
    /// Avviso di copia non registrata, con il seriale cifrato da inviare per richiedere la licenza.
    /// </summary>
    public class FrmNotRegistered : Form
    {
        public FrmNotRegistered()
        {
            Name = "FrmNotRegistered";
            Text = "Copia non registrata";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 200);

            Label lblAvviso = new Label { Name = "lblAvviso", Location = new Point(12, 12), Size = new Size(396, 40),
                Text = "Questa copia del programma non è registrata.\nPer richiedere la licenza inviare il seriale seguente:" };
            // The serial is generated once, from the current time, when the form is built.
            TextBox txtSeriale = new TextBox { Name = "txtSeriale", Location = new Point(12, 58), Size = new Size(396, 90),
                Multiline = true, ReadOnly = true, Text = GestoreLicenza.GeneraSerialCriptato(DateTime.Now) };
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(333, 160), DialogResult = DialogResult.OK };
            // The OK DialogResult ends a modal show; Close also ends a modeless one.
            btnOk.Click += delegate { Close(); };

            Controls.AddRange(new Control[] { lblAvviso, txtSeriale, btnOk });
            // Enter presses OK.
            AcceptButton = btnOk;
        }
    }
}
