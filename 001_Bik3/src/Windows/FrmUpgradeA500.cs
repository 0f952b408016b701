/*
 * Builds the dialog in code for choosing the keypad to update. After ShowDialog, the caller reads
 * premuto_ok, the type buttons and the two numbers. EnableC8Style, called before the dialog is
 * shown, turns it into a satellite picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bik3.Windows
{
    /// <summary>
    /// Picks the A500 keypad to update (base or plus, keypad number and bus); in C8 style only
    /// the satellite number is asked.
    /// </summary>
    public class FrmUpgradeA500 : Form
    {
        /// <summary>
        /// Set only by OK, so closing or Annulla leaves it false.
        /// </summary>
        public bool premuto_ok = false;
        public RadioButton rdbTipoBase = new RadioButton();
        public RadioButton rdbTipoPlus = new RadioButton();
        public NumericUpDown numKeyb = new NumericUpDown();
        public NumericUpDown numBus = new NumericUpDown();
        private readonly Label lblKeyb = new Label();
        private readonly Label lblBus = new Label();
        public Button btnOk = new Button();

        public FrmUpgradeA500()
        {
            Text = "Aggiornamento firmware A500";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 150);
            rdbTipoBase.Text = "A500 BASE";
            rdbTipoBase.SetBounds(12, 10, 110, 20);
            // Base is checked from the start. Both radio buttons sit in the same form, so checking
            // one unchecks the other.
            rdbTipoBase.Checked = true;
            rdbTipoPlus.Text = "A500 PLUS";
            rdbTipoPlus.SetBounds(130, 10, 110, 20);
            lblKeyb.Text = "Tastiera";
            lblKeyb.SetBounds(12, 45, 100, 20);
            numKeyb.SetBounds(130, 42, 60, 20);
            numKeyb.Minimum = 1;
            // Keypad number from 1 to 128; it starts at the minimum, 1.
            numKeyb.Maximum = 128;
            lblBus.Text = "Bus";
            lblBus.SetBounds(12, 75, 100, 20);
            numBus.SetBounds(130, 72, 60, 20);
            numBus.Minimum = 1;
            // Bus from 1 to 4.
            numBus.Maximum = 4;
            btnOk.Text = "OK";
            btnOk.Location = new Point(96, 112);
            btnOk.Click += (s, e) => { premuto_ok = true; Close(); };
            Button btnAnnulla = new Button { Text = "Annulla", Location = new Point(176, 112), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { rdbTipoBase, rdbTipoPlus, lblKeyb, numKeyb, lblBus, numBus, btnOk, btnAnnulla });
            CancelButton = btnAnnulla;
        }

        /// <summary>For a C8 satellite: no type and no bus, the number is the satellite's (1-8).</summary>
        public void EnableC8Style()
        {
            Text = "Aggiornamento firmware C8";
            // The type and the bus are hidden, so only the number is left to read.
            rdbTipoBase.Hide();
            rdbTipoPlus.Hide();
            lblBus.Hide();
            numBus.Hide();
            lblKeyb.Text = "Satellite";
            // Lowering Maximum to 8 would clamp a larger value to 8.
            numKeyb.Maximum = 8;
        }
    }
}
