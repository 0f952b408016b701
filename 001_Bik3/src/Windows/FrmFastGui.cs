/*
 * Picks, by grid type, the image's name array, a label function for the number column and a count.
 * It then shows one editable row per element. nomi refers to the image's own string arrays, so a
 * changed cell is written straight into the EEPROM image, with no OK step.
 */
using System;
using System.Windows.Forms;
using Bik3.EEprom;
using CoreLib.EEProm;

namespace Bik3.Windows
{
    /// <summary>
    /// All zones, user codes or outputs in one grid, to name them quickly: each name edited in
    /// the grid is written to its string in the EEPROM at once.
    /// </summary>
    public class FrmFastGui : Form
    {
        public enum TipoGriglia { ZONE, CODICI, OC }

        public DataGridView dgGriglia = new DataGridView();
        /// <summary>
        /// The image's arrays, not copies: writing here changes the image.
        /// </summary>
        private readonly BITMAP8[][] nomi;

        public FrmFastGui(Bik3EEprom eeprom, TipoGriglia tipo)
        {
            Func<int, string> nome;
            int numero;
            if (tipo == TipoGriglia.ZONE)
            {
                nomi = eeprom.stringhe.zona;
                nome = eeprom.GetNomeZona;
                numero = Bik3EEprom.MAX_ZONE;
            }
            else if (tipo == TipoGriglia.OC)
            {
                nomi = eeprom.stringhe.oc;
                nome = eeprom.GetNomeOc;
                numero = Bik3EEprom.MAX_OC;
            }
            else
            {
                // User codes take their names from stringheEep, not from stringhe like zones and
                // outputs.
                nomi = eeprom.stringheEep.utente;
                nome = eeprom.GetNomeUtente;
                numero = Bik3EEprom.MAX_UTENTI;
            }
            Text = tipo.ToString();
            dgGriglia.Dock = DockStyle.Fill;
            dgGriglia.AllowUserToAddRows = false;
            dgGriglia.AllowUserToDeleteRows = false;
            dgGriglia.RowHeadersVisible = false;
            dgGriglia.Columns.Add("colNumero", "N.");
            dgGriglia.Columns.Add("colNome", "Nome");
            dgGriglia.Columns[0].ReadOnly = true;
            dgGriglia.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Row i is element i, which the change handler relies on; the count is capped by the
            // array's length.
            for (int i = 0; i < Math.Min(numero, nomi.Length); i++)
                dgGriglia.Rows.Add(nome(i), BITMAP8.GetAsciiString(nomi[i]).Trim());
            // Attached only after the rows are filled, so filling the grid writes nothing back.
            dgGriglia.CellValueChanged += dgGriglia_CellValueChanged;
            Controls.Add(dgGriglia);
        }

        private void dgGriglia_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name column of a real row is written; Convert.ToString turns an emptied
            // cell into "".
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
                BITMAP8.SetAsciiString(nomi[e.RowIndex], Convert.ToString(dgGriglia[1, e.RowIndex].Value));
        }
    }
}
