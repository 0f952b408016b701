/*
 * Builds the dialog in code and fills one list with the event flags of the LED's output and
 * another with the sectors, each ticked as the image holds it. OK writes both lists back into the
 * same output, sets its physical output and gives it a default name when it has none. Cancel
 * closes without touching the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bik3.EEprom;
using CoreLib.EEProm;

namespace Bik3.Windows
{
    /// <summary>
    /// Sets when a wired siren's red or green LED lights. Each LED is driven by an output kept
    /// for it at the top of the list (siren n: red MAX_OC-1-2n, green MAX_OC-2-2n, on physical
    /// outputs MAX_OC_F-1-2n and MAX_OC_F-2-2n); OK marks that output as a siren output (param[4]
    /// bit 3) on its physical output and writes the chosen events and sectors.
    /// </summary>
    public class FrmConfLedSirena : Form
    {
        public enum TipoLedSirena { RED, GREEN }

        public CheckedListBox chkLstEventi = new CheckedListBox();
        public CheckedListBox chkLstSettori = new CheckedListBox();
        public Button btnOk = new Button();
        private readonly Bik3EEprom eeprom;
        /// <summary>
        /// Siren number counted from zero; the title shows it plus one.
        /// </summary>
        private readonly int sirena;
        private readonly TipoLedSirena tipo;

        public FrmConfLedSirena(Bik3EEprom eeprom, int sirena, TipoLedSirena tipo)
        {
            this.eeprom = eeprom;
            this.sirena = sirena;
            this.tipo = tipo;
            // With sirena 0, red uses output MAX_OC-1 and green uses MAX_OC-2; with sirena 1, they
            // use MAX_OC-3 and MAX_OC-4.
            CustomBitmaps.Oc oc = eeprom.oc[GetNumeroOcFromNumeroSierna(sirena, tipo)];
            Text = (tipo == TipoLedSirena.RED ? "LED rosso" : "LED verde") + " - Sirena " + (sirena + 1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);
            chkLstEventi.SetBounds(8, 8, 250, 200);
            chkLstEventi.CheckOnClick = true;
            // One item per flag, in FLAG_OC_BYTE_3 order, ticked when param[3] has that flag's
            // bits. The label falls back to Nome when Descrizione is empty.
            foreach (BITMAP8 flag in oc.FLAG_OC_BYTE_3)
                chkLstEventi.Items.Add(flag.Descrizione != "" ? flag.Descrizione : flag.Nome, oc.param[3].GetAND(flag).ToInt() != 0);
            chkLstSettori.SetBounds(266, 8, 146, 200);
            chkLstSettori.CheckOnClick = true;
            for (int i = 0; i < Bik3EEprom.MAX_SETTORI; i++)
                chkLstSettori.Items.Add(eeprom.GetNomeSettore(i), oc.settori.GetAt(i));
            btnOk.Text = "OK";
            btnOk.Location = new Point(256, 224);
            btnOk.Click += btnOk_Click;
            Button btnAnnulla = new Button { Text = "Annulla", Location = new Point(336, 224), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { chkLstEventi, chkLstSettori, btnOk, btnAnnulla });
            CancelButton = btnAnnulla;
        }

        public int GetNumeroOcFromNumeroSierna(int sirena, TipoLedSirena tipo)
        {
            return Bik3EEprom.MAX_OC - 1 - 2 * sirena - (tipo == TipoLedSirena.GREEN ? 1 : 0);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int n = GetNumeroOcFromNumeroSierna(sirena, tipo);
            CustomBitmaps.Oc oc = eeprom.oc[n];
            for (int i = 0; i < chkLstEventi.Items.Count; i++)
            {
                BITMAP8 flag = oc.FLAG_OC_BYTE_3[i];
                // Items and flags share indexes, because the list was filled in the same order. A
                // ticked flag is added with OR and an unticked one is cleared with AND NOT, so the
                // other bits of param[3] are kept.
                oc.param[3].CopyFrom(chkLstEventi.GetItemChecked(i) ? oc.param[3].GetOR(flag) : oc.param[3].GetAND(flag.GetNOT()));
            }
            for (int i = 0; i < chkLstSettori.Items.Count; i++)
                oc.settori.SetAt(i, chkLstSettori.GetItemChecked(i));
            oc.param[4].SetAt(3, true);
            oc.oc_fisico.IntValue = Bik3EEprom.MAX_OC_F - 1 - 2 * sirena - (tipo == TipoLedSirena.GREEN ? 1 : 0);
            // Only a blank name is replaced; for sirena 0 red it becomes "LED ROSSO SIR 1".
            if (BITMAP8.GetAsciiString(eeprom.stringhe.oc[n]).Trim() == "")
                BITMAP8.SetAsciiString(eeprom.stringhe.oc[n], (tipo == TipoLedSirena.RED ? "LED ROSSO SIR " : "LED VERDE SIR ") + (sirena + 1));
            Close();
        }
    }
}
