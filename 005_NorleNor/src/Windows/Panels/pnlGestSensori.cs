/*
 * Records a device's signal read through NorlenorClass.hpp. On Load the device list is filled,
 * which may open the link. Start switches the link to the chosen device, opens the VData
 * recording, hands it to the wave view and starts the timer; each tick appends one sample and
 * redraws. Stop ends the timer and the recording and stores the typed description under the
 * returned timestamp. The list and buttons are toggled so a second recording cannot start while
 * one runs, and disposing the panel stops any running recording first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaTix.QDB3;
using Foggy.Class;
using static CoreLib.Class.Utils;

namespace NorleNor.Windows.Panels
{
    /// <summary>
    /// Reads a device's signal and records it: "Avvia registrazione" opens a recording (VData,
    /// with the device and satellite as its parameters) and reads a sample every 100 ms, drawn
    /// as it comes; "Ferma registrazione" closes it under the description typed, so the archive
    /// lists it.
    /// </summary>
    public class pnlGestSensori : UserControl
    {
        private readonly ComboBox cmbSensore = new ComboBox { Name = "cmbSensore", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly TextBox txtDescrizione = new TextBox { Name = "txtDescrizione", Width = 250 };
        private readonly Button btnAvvia = new Button { Name = "btnAvvia", Text = "Avvia registrazione", AutoSize = true };
        private readonly Button btnFerma = new Button { Name = "btnFerma", Text = "Ferma registrazione", AutoSize = true, Enabled = false };
        /// <summary>
        /// Shares vdata with the panel once SetData has run, so it can redraw each new sample.
        /// </summary>
        private readonly pnlShowWave wave = new pnlShowWave { Name = "wave", Dock = DockStyle.Fill };
        private readonly Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Replaced by each start and kept after a stop; btnFerma_Click checks IsRecording to tell
        /// whether a recording is still open.
        /// </summary>
        private VData vdata;

        public pnlGestSensori()
        {
            FlowLayoutPanel barra = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            barra.Controls.AddRange(new Control[] { cmbSensore, new Label { Text = "Descrizione", AutoSize = true }, txtDescrizione, btnAvvia, btnFerma });
            // The bar is added last, so it docks to the top first, and the wave fills what
            // remains.
            Controls.Add(wave);
            Controls.Add(barra);
            Name = "pnlGestSensori";
            btnAvvia.Click += btnAvvia_Click;
            btnFerma.Click += btnFerma_Click;
            timer.Tick += timer_Tick;
            // Filling the list on Load means any connection dialog from EnsureConnection opens
            // when the panel is first shown.
            Load += (s, e) => CaricaDispositivi(cmbSensore);
        }

        private static string _TL(string s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        /// <summary>
        /// The devices the panel reports on the current satellite, or all 32 when it cannot be
        /// reached; the key is the device number from 0.
        /// </summary>
        internal static void CaricaDispositivi(ComboBox cmb)
        {
            cmb.Items.Clear();
            // Device 0 is used only to open the link; without a link tipi stays null and all 32
            // devices are listed, otherwise slots where GetDevices gives -1 are left out.
            int[] tipi = NorlenorClass.EnsureConnection(0) ? NorlenorClass.hpp.GetDevices(NorlenorClass.NumeroSatelliteCorrente) : null;
            for (int i = 0; i < 32; i++)
            {
                // E.g. with tipi[0] and tipi[2] equal to -1 the list starts "Dispositivo 2",
                // "Dispositivo 4", with keys 1 and 3, since the label is key + 1.
                if (tipi == null || tipi[i] != -1)
                    cmb.Items.Add(new CmbItem(i, _TL("Dispositivo") + " " + (i + 1)));
            }
            // An empty list is possible only with a link open and -1 in all 32 slots.
            if (cmb.Items.Count > 0)
                cmb.SelectedIndex = 0;
            else
                MessageBox.Show(_TL("Nessun dispositivo collegato"), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnAvvia_Click(object sender, EventArgs e)
        {
            // The key is the device number from 0; a cancelled or failed connection leaves the
            // panel idle with nothing started.
            if (cmbSensore.SelectedItem == null || !NorlenorClass.EnsureConnection(Convert.ToByte(((CmbItem)cmbSensore.SelectedItem).chiave)))
                return;
            Dictionary<string, string> parametri = new Dictionary<string, string>();
            // ToString gives the item's label; these values go with the recording and are also
            // shown as info lines on the wave.
            parametri.Add("dispositivo", cmbSensore.SelectedItem.ToString());
            parametri.Add("satellite", NorlenorClass.NumeroSatelliteCorrente == 0 ? _TL("Diretta") : _TL("Satellite") + " " + NorlenorClass.NumeroSatelliteCorrente);
            vdata = new VData();
            vdata.RecordDB_Start(NorlenorClass.mainP.CodiceCliente.ToString(), parametri);
            wave.ClearInfoString();
            foreach (string v in parametri.Values)
                wave.AddInfoString(v);
            wave.SetData(vdata);
            // The device list is locked while the timer reads from hpp, so the device cannot
            // change mid-recording.
            btnAvvia.Enabled = cmbSensore.Enabled = false;
            btnFerma.Enabled = true;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // A failed read skips this tick with no sample stored, and the timer keeps running.
            if (!NorlenorClass.hpp.LeggiSegnale(out byte seq, out int[] valori))
                return;
            VItem item = new VItem(seq);
            // Values go into series by position, starting at 0.
            for (int i = 0; i < valori.Length; i++)
                item.AddValue(i, valori[i]);
            vdata.InsertData(item);
            wave.Invalidate();
        }

        private void btnFerma_Click(object sender, EventArgs e)
        {
            // Stopping first ensures no tick adds a sample after the recording has ended.
            timer.Stop();
            // Returns with nothing stored when no recording is open, e.g. when Dispose calls this
            // after a normal stop.
            if (vdata == null || !vdata.IsRecording)
                return;
            // The returned string becomes ts_inizio_registrazione, which pairs the description
            // with the recording.
            string ts = vdata.RecordDB_End();
            using (QDB db = new QDB())
            {
                QParam qp = new QParam();
                qp.Add("codicecliente", NorlenorClass.mainP.CodiceCliente);
                qp.Add("ts_inizio_registrazione", ts);
                qp.Add("descrizione", txtDescrizione.Text);
                db.Insert("norlenor_log_descrizioni", qp);
            }
            // Unlocks the controls for the next recording.
            btnAvvia.Enabled = cmbSensore.Enabled = true;
            btnFerma.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing during a recording ends it and stores its description, just as
                // pressing Ferma would.
                btnFerma_Click(this, EventArgs.Empty);
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
