/*
 * A drop-down picker for the panel's one-byte time code, bound to a bitmap that it both shows and
 * writes. Carica builds the list (off, optionally bistable, then codes 14-130 labelled by Testo),
 * and Mostra selects the bitmap's current code. Both run with the change handler detached, so
 * rebuilding the list never writes back. Once a bitmap is assigned, each choice the user makes is
 * written into it at once and reported through ComandValueChanged.
 */
using System;
using System.Windows.Forms;
using CoreLib.Class;
using CoreLib.EEProm;

namespace Bik3.MyUserControls
{
    /// <summary>
    /// Picks a panel time, stored as the panel's one-byte time code: 0 off, 1 bistable, then
    /// 14+s for 0:00-0:49, 64 for 0:50, ten-second steps from 65 (1:00) to 95 (6:00), one-minute
    /// steps from 96 (7:00) to 127 (38:00), and 128-130 for 40, 50 and 60 minutes. The choice is
    /// written straight into the assigned bitmap.
    /// </summary>
    public class QTime : UserControl
    {
        public class EventArgComandChange : EventArgs
        {
            public int cmdValue;
        }

        public event EventHandler<EventArgComandChange> ComandValueChanged;

        private readonly ComboBox cmbTempo = new ComboBox();
        private BITMAP_N bitmap;
        private bool bistabile = true;
        private string testoDisattivo = "Disattivato";
        private string testoBistabile = "Bistabile";

        public QTime()
        {
            cmbTempo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTempo.Dock = DockStyle.Fill;
            Controls.Add(cmbTempo);
            Height = cmbTempo.Height;
            cmbTempo.SelectedIndexChanged += cmbTempo_SelectedIndexChanged;
            // This runs with no bitmap yet, so nothing is selected until AssignBitmap is called.
            Carica();
        }

        private static string Testo(int codice)
        {
            int secondi;
            // Labels are minutes:seconds: 63 → 49 s → "00:49"; 95 → (95 − 59) × 10 = 360 s →
            // "06:00"; 96 → 7 min → "07:00"; 130 → 60 min → "60:00".
            if (codice < 64) secondi = codice - 14;
            else if (codice == 64) secondi = 50;
            else if (codice <= 95) secondi = (codice - 59) * 10;
            else if (codice <= 127) secondi = (codice - 89) * 60;
            else secondi = (40 + (codice - 128) * 10) * 60;
            return (secondi / 60).ToString("00") + ":" + (secondi % 60).ToString("00");
        }

        private void Carica()
        {
            // The handler is detached so that clearing and refilling the items, which changes the
            // selection, does not write into the bitmap.
            cmbTempo.SelectedIndexChanged -= cmbTempo_SelectedIndexChanged;
            cmbTempo.Items.Clear();
            cmbTempo.Items.Add(new Utils.CmbItem(0, testoDisattivo));
            if (bistabile)
                cmbTempo.Items.Add(new Utils.CmbItem(1, testoBistabile));
            for (int codice = 14; codice <= 130; codice++)
                cmbTempo.Items.Add(new Utils.CmbItem(codice, Testo(codice)));
            Mostra();
            cmbTempo.SelectedIndexChanged += cmbTempo_SelectedIndexChanged;
        }

        /// <summary>Shows the bitmap's value; a code outside the scale is shown as it is.</summary>
        private void Mostra()
        {
            if (bitmap == null)
                return;
            int valore = bitmap.ToInt();
            foreach (Utils.CmbItem item in cmbTempo.Items)
                if ((int)item.chiave == valore)
                {
                    cmbTempo.SelectedItem = item;
                    return;
                }
            // The extra "[n]" item keeps an unknown stored code visible without changing it. The
            // next Carica clears it, and Mostra adds it again.
            cmbTempo.SelectedIndex = cmbTempo.Items.Add(new Utils.CmbItem(valore, "[" + valore + "]"));
        }

        public void AssignBitmap(BITMAP_N bitmap)
        {
            this.bitmap = bitmap;
            cmbTempo.SelectedIndexChanged -= cmbTempo_SelectedIndexChanged;
            Mostra();
            cmbTempo.SelectedIndexChanged += cmbTempo_SelectedIndexChanged;
            // The event is raised even though nothing changed, so listeners pick up the newly
            // bound value.
            ComandValueChanged?.Invoke(this, new EventArgComandChange { cmdValue = bitmap.ToInt() });
        }

        /// <summary>For times that cannot be bistable: the "bistable" choice is taken away.</summary>
        public void DisattivaBistabile()
        {
            bistabile = false;
            // After this, a stored 1 is no longer in the list and is shown as "[1]".
            Carica();
        }

        public void TranslateMe(GestoreLingua gestoreLingua)
        {
            testoDisattivo = gestoreLingua.GetStaticTranslation("Disattivato");
            testoBistabile = gestoreLingua.GetStaticTranslation("Bistabile");
            // Item texts are fixed when the items are built, so the list is rebuilt to pick up the
            // translated words.
            Carica();
        }

        private void cmbTempo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bitmap == null || cmbTempo.SelectedItem == null)
                return;
            int valore = (int)((Utils.CmbItem)cmbTempo.SelectedItem).chiave;
            // The choice is written straight away; there is no separate apply step.
            bitmap.FromInt(valore);
            ComandValueChanged?.Invoke(this, new EventArgComandChange { cmdValue = valore });
        }
    }
}
