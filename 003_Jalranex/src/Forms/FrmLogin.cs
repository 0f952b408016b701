/*
 * A modal login dialog whose code list and password box are public, so the caller can fill the
 * codes and read what was typed. OK sets premuto_ok and closes. Annulla closes through
 * DialogResult.Cancel and leaves premuto_ok false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalranex.Forms
{
    /// <summary>
    /// Accesso dell'operatore: FrmMain mette il codice in cmbCodage e confronta la password scritta.
    /// </summary>
    public class FrmLogin : Form
    {
        public ComboBox cmbCodage;
        public TextBox txtPw;
        public bool premuto_ok = false;

        public FrmLogin()
        {
            Name = "FrmLogin";
            Text = "Accesso";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 120);

            // DropDownList allows only a listed code to be chosen, and the list stays empty until
            // the caller adds items.
            cmbCodage = new ComboBox { Name = "cmbCodage", Location = new Point(100, 12), Width = 185, DropDownStyle = ComboBoxStyle.DropDownList };
            txtPw = new TextBox { Name = "txtPw", Location = new Point(100, 44), Width = 185, PasswordChar = '*' };
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(129, 82) };
            Button btnAnnulla = new Button { Name = "btnAnnulla", Text = "Annulla", Location = new Point(210, 82), DialogResult = DialogResult.Cancel };
            btnOk.Click += delegate { premuto_ok = true; Close(); };

            Controls.AddRange(new Control[] {
                new Label { Text = "Codice", Location = new Point(12, 15) }, cmbCodage,
                new Label { Text = "Password", Location = new Point(12, 47) }, txtPw,
                btnOk, btnAnnulla });
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;
            // Focus starts in the password box, so pressing Enter after typing triggers OK through
            // AcceptButton.
            ActiveControl = txtPw;
        }
    }
}
