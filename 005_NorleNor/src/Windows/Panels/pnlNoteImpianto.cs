/*
 * Shows and saves the current customer's installation notes: the constructor loads the note column
 * of the row keyed by NorlenorClass.mainP.CodiceCliente, and the button writes the text box back
 * under the same key.
 */
using System;
using System.Windows.Forms;
using CalvaTix.QDB3;

namespace NorleNor.Windows.Panels
{
    /// <summary>
    /// The customer's notes on the installation, a free text kept in the local database
    /// (norlenor_note_impianto) beside the recordings of the archive.
    /// </summary>
    public class pnlNoteImpianto : UserControl
    {
        private readonly TextBox txtNote = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly Button btnSalva = new Button { Text = "Salva note", Dock = DockStyle.Bottom };

        public pnlNoteImpianto()
        {
            Controls.Add(txtNote);
            Controls.Add(btnSalva);
            Name = "pnlNoteImpianto";
            btnSalva.Click += btnSalva_Click;
            using (QDB db = new QDB())
            {
                db.SetQuery("select note from norlenor_note_impianto where codicecliente=@codicecliente", Cliente());
                txtNote.Text = db.GetRecordString(0, "note");
            }
        }

        /// <summary>
        /// Load and save both build their key here, so they always address the same customer's row.
        /// </summary>
        private static QParam Cliente()
        {
            QParam qp = new QParam();
            qp.Add("codicecliente", NorlenorClass.mainP.CodiceCliente);
            return qp;
        }

        private void btnSalva_Click(object sender, EventArgs e)
        {
            QParam qp = Cliente();
            qp.Add("note", txtNote.Text);
            bool esito;
            using (QDB db = new QDB())
            {
                // Insert is tried first; only when it reports false does the same data go to
                // Update on the customer's row, and the save counts as done if either call reports
                // true.
                esito = db.Insert("norlenor_note_impianto", qp) || db.Update("norlenor_note_impianto", qp, "where codicecliente=@codicecliente");
            }
            string s = esito ? "Note salvate" : "Errore salvataggio note";
            MessageBox.Show(NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s), Text, MessageBoxButtons.OK, esito ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }
    }
}
