/*
 * Four public constructors each pick the array, the name lookup and the copy step for their kind
 * of struct. They all feed one private constructor that lists every other element. OK runs the
 * copy step once for each ticked element and sets premuto_ok.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bik3.EEprom;
using static Bik3.EEprom.CustomBitmaps;

namespace Bik3.Windows
{
    /// <summary>
    /// Copies the programming of one zone, output, user or phone number onto the others ticked
    /// in the list (through the structs' own CopyFrom, which keeps each one's physical place).
    /// </summary>
    public class FrmCopyProg : Form
    {
        public bool premuto_ok = false;
        public CheckedListBox chkLstDestinazioni = new CheckedListBox();
        public Button btnOk = new Button();
        private readonly Action<int> copia;

        /// <summary>
        /// The list length is the smaller of the constant and the image's array, so no index past
        /// either is offered.
        /// </summary>
        public FrmCopyProg(Bik3EEprom eeprom, int n, Zona zona)
            : this(n, Math.Min(Bik3EEprom.MAX_ZONE, eeprom.zona.Length), eeprom.GetNomeZona, i => eeprom.zona[i].CopyFrom(zona))
        {
        }

        public FrmCopyProg(Bik3EEprom eeprom, int n, Oc oc)
            : this(n, Math.Min(Bik3EEprom.MAX_OC, eeprom.oc.Length), eeprom.GetNomeOc, i => eeprom.oc[i].CopyFrom(oc))
        {
        }

        public FrmCopyProg(Bik3EEprom eeprom, int n, Utente utente)
            : this(n, Math.Min(Bik3EEprom.MAX_UTENTI, eeprom.utente.Length), eeprom.GetNomeUtente, i => eeprom.utente[i].CopyFrom(utente))
        {
        }

        public FrmCopyProg(Bik3EEprom eeprom, int n, Ntel ntel)
            : this(n, Math.Min(Bik3EEprom.MAX_NTEL, eeprom.ntel.Length), eeprom.GetNomeProfiloTelefonico, i => eeprom.ntel[i].CopyFrom(ntel))
        {
        }

        /// <summary>
        /// n is the source element; nome gives each row's text; copia(i) copies the source onto
        /// element i.
        /// </summary>
        private FrmCopyProg(int n, int numero, Func<int, string> nome, Action<int> copia)
        {
            this.copia = copia;
            Text = "Copia programmazione";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 400);
            Label lblOrigine = new Label { Text = "Copia " + nome(n) + " su:", Dock = DockStyle.Top, Height = 24 };
            chkLstDestinazioni.Dock = DockStyle.Fill;
            chkLstDestinazioni.CheckOnClick = true;
            // The source itself is left out, and each item keeps its array index as key; so row
            // order does not matter when copying.
            for (int i = 0; i < numero; i++)
                if (i != n)
                    chkLstDestinazioni.Items.Add(new CoreLib.Class.Utils.CmbItem(i, nome(i)));
            Panel pnlPulsanti = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnOk.Text = "OK";
            btnOk.Location = new Point(160, 6);
            btnOk.Click += btnOk_Click;
            Button btnAnnulla = new Button { Text = "Annulla", Location = new Point(240, 6), DialogResult = DialogResult.Cancel };
            pnlPulsanti.Controls.AddRange(new Control[] { btnOk, btnAnnulla });
            Controls.Add(chkLstDestinazioni);
            Controls.Add(lblOrigine);
            Controls.Add(pnlPulsanti);
            CancelButton = btnAnnulla;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Copies in the order ticked items appear; unticked elements are not touched.
            foreach (CoreLib.Class.Utils.CmbItem item in chkLstDestinazioni.CheckedItems)
                copia((int)item.chiave);
            // Lets the caller tell OK from Cancel after the dialog closes.
            premuto_ok = true;
            Close();
        }
    }
}
