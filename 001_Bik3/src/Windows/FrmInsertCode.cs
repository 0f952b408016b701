/*
 * Builds a two-box code dialog in code. Both boxes share one handler that rechecks them on every
 * keystroke and enables OK only when they agree and hold allowed characters. OK sets premuto_ok
 * and closes, and the caller then reads the code from the text boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bik3.EEprom;

namespace Bik3.Windows
{
    /// <summary>
    /// Asks for a code twice; OK is allowed only when both entries match and hold digits (and
    /// A-F where letters are allowed), up to MAX_CIFRE_CODICE of them.
    /// </summary>
    public class FrmInsertCode : Form
    {
        public bool premuto_ok = false;
        public TextBox txtCode1 = new TextBox();
        public TextBox txtCode2 = new TextBox();
        public Button btnOk = new Button();
        private readonly bool consenti_lettere_af;

        public FrmInsertCode(bool consenti_lettere_af)
        {
            this.consenti_lettere_af = consenti_lettere_af;
            Text = "Inserimento codice";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 120);
            Label lblCode1 = new Label { Text = "Codice", Location = new Point(12, 15), AutoSize = true };
            Label lblCode2 = new Label { Text = "Conferma", Location = new Point(12, 45), AutoSize = true };
            foreach (TextBox txt in new[] { txtCode1, txtCode2 })
            {
                txt.PasswordChar = '*';
                // Caps the length as typed, so no longer code can reach the check.
                txt.MaxLength = Bik3EEprom.MAX_CIFRE_CODICE;
                // Upper-casing lets a typed "a" through the A-F check as "A".
                txt.CharacterCasing = CharacterCasing.Upper;
                txt.Width = 120;
                txt.TextChanged += txtCode_TextChanged;
            }
            txtCode1.Location = new Point(100, 12);
            txtCode2.Location = new Point(100, 42);
            btnOk.Text = "OK";
            btnOk.Location = new Point(70, 80);
            btnOk.Enabled = false;
            btnOk.Click += btnOk_Click;
            Button btnAnnulla = new Button { Text = "Annulla", Location = new Point(150, 80), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblCode1, txtCode1, lblCode2, txtCode2, btnOk, btnAnnulla });
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // With letters allowed, "12A" typed in both boxes enables OK. Without them the A fails
            // the check. An empty code or two different codes never enable it.
            string ammessi = consenti_lettere_af ? "0123456789ABCDEF" : "0123456789";
            btnOk.Enabled = txtCode1.Text.Length > 0 && txtCode1.Text == txtCode2.Text && txtCode1.Text.All(c => ammessi.IndexOf(c) >= 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The flag, not a DialogResult, tells the caller that OK was pressed.
            premuto_ok = true;
            Close();
        }
    }
}
