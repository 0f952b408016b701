/*
 * A form that edits the operator name, language and password stored in Program.mainXML. Salva
 * checks that both password boxes match, writes the values and saves the document. The opzioni
 * flag chooses between a first-run dialog that closes after saving and an options page that stays
 * open and confirms with a message.
 */
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;

namespace Jalranex.Forms
{
    /// <summary>
    /// Account dell'amministratore: al primo avvio (dialogo di FrmMain) o, con opzioni = true,
    /// come pagina delle opzioni dell'account. Nome, lingua e password vanno in init.xml
    /// (Operatore.*), la password come QSecurity.Cifra(pw, PRODUCT_KEY).
    /// </summary>
    public class FrmCfgAdmin : Form
    {
        public bool premuto_ok = false;

        bool opzioni;
        TextBox txtNome, txtPw, txtPw2;
        ComboBox cmbLingua;

        /// <summary>
        /// Translates the message-box texts through Program.gestoreLingua.
        /// </summary>
        static string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// The parameterless constructor gives the first-run mode.
        /// </summary>
        public FrmCfgAdmin() : this(false)
        {
        }

        public FrmCfgAdmin(bool opzioni)
        {
            this.opzioni = opzioni;
            Name = "FrmCfgAdmin";
            Text = "Configurazione amministratore";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);

            // Only the name is prefilled. The password boxes start empty, so on the options page
            // an untouched password is kept by Salva.
            txtNome = new TextBox { Name = "txtNome", Location = new Point(150, 12), Width = 235, Text = Program.mainXML.GetXmlValue("Operatore.nome") };
            cmbLingua = new ComboBox { Name = "cmbLingua", Location = new Point(150, 44), Width = 235, DropDownStyle = ComboBoxStyle.DropDownList };
            txtPw = new TextBox { Name = "txtPw", Location = new Point(150, 76), Width = 235, PasswordChar = '*' };
            txtPw2 = new TextBox { Name = "txtPw2", Location = new Point(150, 108), Width = 235, PasswordChar = '*' };
            Button btnOk = new Button { Name = "btnOk", Text = "Salva", Location = new Point(229, 150) };
            // Its DialogResult.Cancel closes a modal dialog without saving; it is hidden on the
            // options page.
            Button btnAnnulla = new Button { Name = "btnAnnulla", Text = "Annulla", Location = new Point(310, 150), DialogResult = DialogResult.Cancel, Visible = !opzioni };
            btnOk.Click += delegate { Salva(); };

            FrmOpzioni.CaricaLingue(cmbLingua);
            Controls.AddRange(new Control[] {
                new Label { Text = "Nome", Location = new Point(12, 15), AutoSize = true }, txtNome,
                new Label { Text = "Lingua", Location = new Point(12, 47), AutoSize = true }, cmbLingua,
                new Label { Text = opzioni ? "Nuova password" : "Password", Location = new Point(12, 79), AutoSize = true }, txtPw,
                new Label { Text = "Conferma password", Location = new Point(12, 111), AutoSize = true }, txtPw2,
                btnOk, btnAnnulla });
            AcceptButton = btnOk;
            CancelButton = btnAnnulla;
        }

        /// <summary>
        /// An empty password is stored as NOPASSWORD at first run (no login asked) and leaves the
        /// stored one as it is from the options page.
        /// </summary>
        void Salva()
        {
            // On a mismatch nothing has been written yet, so no stored value changes.
            if (txtPw.Text != txtPw2.Text)
            {
                MessageBox.Show(_TL("Le password non coincidono"), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each write passes false, and SaveXmlDocument is called once, after all of them.
            Program.mainXML.SetXmlValue("Operatore.nome", txtNome.Text, false);
            Program.mainXML.SetXmlValue("Operatore.language", cmbLingua.Text, false);
            // Example: on the options page with both boxes empty, the condition is false and the
            // stored password is kept. At first run with both boxes empty, Cifra of NOPASSWORD is
            // written.
            if (txtPw.Text != "" || !opzioni)
                Program.mainXML.SetXmlValue("Operatore.password", QSecurity.Cifra(txtPw.Text == "" ? "NOPASSWORD" : txtPw.Text, Program.PRODUCT_KEY), false);
            Program.mainXML.SaveXmlDocument();
            premuto_ok = true;
            // The first-run dialog closes after a successful save; the options page stays open and
            // only shows a confirmation.
            if (opzioni)
                MessageBox.Show(_TL("Impostazioni salvate"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                Close();
        }
    }

    /// <summary>
    /// Account dell'operatore: gli stessi dati dell'amministratore.
    /// </summary>
    public class FrmCfgUser : FrmCfgAdmin
    {
        /// <summary>
        /// Only the form name and caption differ, so this form reads and writes the same Operatore
        /// keys as the administrator form.
        /// </summary>
        public FrmCfgUser(bool opzioni) : base(opzioni)
        {
            Name = "FrmCfgUser";
            Text = "Configurazione operatore";
        }
    }
}
