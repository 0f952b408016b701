/*
 * Downloads the event memory of the device picked in the combo box and lists it in a grid: the
 * click connects through NorlenorClass.EnsureConnection, reads the requested number of events with
 * hpp.GetEventiMemoria and refills the grid only when that read succeeds.
 */
using System;
using System.Windows.Forms;
using static CoreLib.Class.Utils;
using static CoreLib.Connections.ProtocolloA4;

namespace NorleNor.Windows.Panels
{
    /// <summary>
    /// The event memory of a device, as Foggy's event history reads a unit's: pick the device,
    /// download its first N events (1..1000) and list them with date and time, the event (its
    /// codes, which the language file may name as "Evento c1.c2") and the aux value.
    /// </summary>
    public class pnlStoricoEventi : UserControl
    {
        private readonly ComboBox cmbSensore = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly NumericUpDown numEventi = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 50, Width = 60 };
        private readonly Button btnDownloadEvent = new Button { Text = "Scarica eventi", AutoSize = true };
        private readonly DataGridView dgEventi = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public pnlStoricoEventi()
        {
            FlowLayoutPanel barra = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            barra.Controls.AddRange(new Control[] { cmbSensore, numEventi, btnDownloadEvent });
            dgEventi.Columns.Add("dg_eventi_data", "Data Ora Evento");
            dgEventi.Columns.Add("dg_eventi_tipo", "Tipologia evento");
            dgEventi.Columns.Add("dg_eventi_aux", "Aux");
            Controls.Add(dgEventi);
            // The bar is added after the grid so it docks at the top first and the grid fills the
            // space below.
            Controls.Add(barra);
            Name = "pnlStoricoEventi";
            btnDownloadEvent.Click += btnDownloadEvent_Click;
            // The device list is filled when the control raises Load, not in the constructor.
            Load += (s, e) => pnlGestSensori.CaricaDispositivi(cmbSensore);
        }

        private string _TL(string s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        private void btnDownloadEvent_Click(object sender, EventArgs e)
        {
            if (cmbSensore.SelectedItem == null)
                return;
            // The selected item's chiave is converted to a byte for EnsureConnection; a false
            // result stops the action with a warning.
            if (!NorlenorClass.EnsureConnection(Convert.ToByte(((CmbItem)cmbSensore.SelectedItem).chiave)))
            {
                MessageBox.Show(_TL("Azione annullata"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The wait cursor covers the download, which runs synchronously inside the click
            // handler.
            Cursor.Current = Cursors.WaitCursor;
            EventoMemoria[] eventi = NorlenorClass.hpp.GetEventiMemoria((int)numEventi.Value, out bool errore);
            Cursor.Current = Cursors.Default;
            if (errore)
            {
                MessageBox.Show(_TL("Errore scarico memoria"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Rows are cleared only after a successful read, so a failed download leaves the
            // previous list in place.
            dgEventi.Rows.Clear();
            foreach (EventoMemoria evt in eventi)
            {
                // Every field is padded to two digits, the year too, so day 5, month 3, hour 9 and
                // minute 7 show as 05/03/..  09 : 07; no seconds are shown.
                dgEventi.Rows.Add(evt.giorno.ToString("00") + "/" + evt.mese.ToString("00") + "/" + evt.anno.ToString("00") + "  " + evt.ora.ToString("00") + " : " + evt.minuti.ToString("00"),
                                  _TL("Evento " + evt.evCod1 + "." + evt.evCod2), evt.aux);
            }
        }
    }
}
