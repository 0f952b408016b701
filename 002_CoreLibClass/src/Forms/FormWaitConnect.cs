/*
 * A modal wait dialog that runs modem.Connect on a background thread once the form is shown, then
 * passes the result back to the UI thread, stores it in operazione_ok and closes itself.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;

namespace CoreLib.Forms
{
    /// <summary>
    /// Shown while the modem dials the panel; closes by itself when the call is up
    /// (operazione_ok) or has failed. Annulla drops the call.
    /// </summary>
    public class FormWaitConnect : Form
    {
        public bool operazione_ok = false;

        public FormWaitConnect(MainParameters mainP, ModemConnection modem)
        {
            Text = "Connessione";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(300, 90);
            Button btnAnnulla = new Button { Name = "btnAnnulla", Text = "Annulla", Left = 205, Top = 52, Width = 75 };
            // Annulla only calls Disconnect; the form closes only when the worker's Connect call
            // returns and its callback runs.
            btnAnnulla.Click += (s, e) => modem.Disconnect();
            Controls.AddRange(new Control[] { new Label { Text = "Chiamata in corso...", Left = 12, Top = 15, Width = 270 }, btnAnnulla });
            mainP.GestoreLingua.TranslateForm(this);
            // Starting the dial from Shown means the window handle already exists when BeginInvoke
            // is called, and IsBackground keeps the thread from holding the process open.
            Shown += (s, e) => new Thread(() =>
            {
                bool ok = modem.Connect();
                BeginInvoke(new Action(() =>
                {
                    operazione_ok = ok;
                    Close();
                }));
            }) { IsBackground = true }.Start();
        }
    }
}
