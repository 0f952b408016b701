/*
 * Builds the dialog in code and lists one ticked or unticked row per element of the caller's bool
 * array. The text of each row comes from zone names or from a prefix and number. Tutti and Nessuno
 * change only the ticks. OK copies the ticks into the caller's array in place and sets premuto_ok;
 * Cancel leaves the array unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bik3.EEprom;

namespace Bik3.Windows
{
    /// <summary>
    /// Edits one property across a list (every zone, or every item named prefix + number): a
    /// row per element of the array, ticked where it is true. OK writes the ticks back into the
    /// array; Cancel leaves it as it was.
    /// </summary>
    public class FrmPropietaZone : Form
    {
        public bool premuto_ok = false;
        public CheckedListBox chkLista = new CheckedListBox();
        public Button btnOk = new Button();
        /// <summary>
        /// The caller's array itself: OK writes its result here.
        /// </summary>
        private readonly bool[] valori;

        public FrmPropietaZone(string titolo, string descrizione, bool[] valori, Bik3EEprom eeprom, Control ctrl)
            : this(titolo, descrizione, valori, i => eeprom.GetNomeZona(i))
        {
        }

        public FrmPropietaZone(string titolo, string descrizione, bool[] valori, string chk_prefix)
            : this(titolo, descrizione, valori, i => chk_prefix + " " + (i + 1))
        {
        }

        private FrmPropietaZone(string titolo, string descrizione, bool[] valori, Func<int, string> nome)
        {
            this.valori = valori;
            Text = titolo;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 400);
            Label lblDescrizione = new Label { Text = descrizione, Dock = DockStyle.Top, Height = 30 };
            chkLista.Dock = DockStyle.Fill;
            chkLista.CheckOnClick = true;
            // Row i stands for valori[i]; the write-back relies on this order.
            for (int i = 0; i < valori.Length; i++)
                chkLista.Items.Add(nome(i), valori[i]);
            Panel pnlPulsanti = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button btnTutti = new Button { Text = "Tutti", Location = new Point(8, 6) };
            // Ticks every row without writing to valori; that waits for OK.
            btnTutti.Click += (s, e) => { for (int i = 0; i < chkLista.Items.Count; i++) chkLista.SetItemChecked(i, true); };
            Button btnNessuno = new Button { Text = "Nessuno", Location = new Point(88, 6) };
            btnNessuno.Click += (s, e) => { for (int i = 0; i < chkLista.Items.Count; i++) chkLista.SetItemChecked(i, false); };
            btnOk.Text = "OK";
            btnOk.Location = new Point(168, 6);
            btnOk.Click += btnOk_Click;
            Button btnAnnulla = new Button { Text = "Annulla", Location = new Point(244, 6), Width = 70, DialogResult = DialogResult.Cancel };
            pnlPulsanti.Controls.AddRange(new Control[] { btnTutti, btnNessuno, btnOk, btnAnnulla });
            Controls.Add(chkLista);
            Controls.Add(lblDescrizione);
            Controls.Add(pnlPulsanti);
            CancelButton = btnAnnulla;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every element is overwritten, the unchanged ones included.
            for (int i = 0; i < valori.Length; i++)
                valori[i] = chkLista.GetItemChecked(i);
            premuto_ok = true;
            Close();
        }
    }
}
