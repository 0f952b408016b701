/*
 * Lists the current client's stored recordings in three age groups and shows the selected one's
 * signal in the wave panel. LoadLogList builds one row per recording from a query joining
 * descriptions with signal packets. Each row keeps the raw start timestamp in a zero-width fourth
 * column, which the other handlers use as the key to load, cache and delete. Selecting a row
 * builds a VData from its packets, or reuses a cached one, adds the parameter strings and passes
 * both to pnlShowWave. Pressing Delete asks for confirmation, removes the signal rows and rebuilds
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CalvaTix.QDB3;
using CalvaTix;
using Foggy.Class;
using QConvert = CalvaTix.QConvert;


namespace NorleNor.Windows.Panels
{
    public partial class pnlArchivioRec : UserControl
    {
        /// <summary>
        /// Returns the translation of s from the main program's language manager.
        /// </summary>
        private string _TL(string s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

        public pnlArchivioRec()
        {
            // Headers only exist after InitializeComponent, so their designer texts are translated
            // after this call.
            InitializeComponent();
            foreach (ColumnHeader col in lstLog.Columns)
            {
                col.Text = _TL(col.Text);
            }

            LoadLogList();
        }

        /// <summary>
        /// Items and groups are cleared first, so calling this again after a deletion does not
        /// duplicate the three groups.
        /// </summary>
        private void LoadLogList()
        {
            lstLog.Items.Clear();
            lstLog.Groups.Clear();

            ListViewGroup grDaily = lstLog.Groups.Add("DAILY", _TL("Registrazioni odierne"));
            ListViewGroup grLast = lstLog.Groups.Add("LAST", _TL("Registrazioni recenti"));
            ListViewGroup grOld = lstLog.Groups.Add("OLD", _TL("Vecchie registrazioni"));

            using (QDB db = new QDB())
            {
                // Inner join with grouping gives one row per recording, with its first and last
                // packet timestamps. A recording with no signal rows is not listed, and the newest
                // comes first.
                string query = " select norlenor_log_descrizioni.ts_inizio_registrazione as ts_inizio, norlenor_log_descrizioni.descrizione as descrizione, min(ts_pacchetto) as min_ts, max(ts_pacchetto) as max_ts ";
                query += " from norlenor_log_descrizioni join norlenor_log_segnale on(norlenor_log_descrizioni.codicecliente=norlenor_log_segnale.codicecliente and norlenor_log_descrizioni.ts_inizio_registrazione=norlenor_log_segnale.ts_inizio_registrazione) ";
                query += " where norlenor_log_descrizioni.codicecliente=" + NorlenorClass.mainP.CodiceCliente;
                query += " group by norlenor_log_descrizioni.ts_inizio_registrazione, norlenor_log_descrizioni.descrizione";
                query += " order by norlenor_log_descrizioni.ts_inizio_registrazione desc";

                db.SetQuery(query);
                foreach (DataRow r in db.GetDataTable().Rows)
                {
                    // MinValue marks a duration that could not be computed; the cell is then left
                    // empty.
                    TimeSpan duration = TimeSpan.MinValue;
                    try
                    {
                        DateTime t_min = FromDateTimeString20(r["min_ts"].ToString());
                        DateTime t_max = FromDateTimeString20(r["max_ts"].ToString());
                        duration = t_max.Subtract(t_min);
                    }
                    catch { }
                    string ts = r["ts_inizio"].ToString();
                    string descr = r["descrizione"].ToString();
                    // The first 8 characters hold the date and characters 8–13 the hours, minutes
                    // and seconds. A string shorter than 14 characters makes Substring throw.
                    DateTime ts_date = QConvert.GetDateTimeFromString8(ts.Substring(0, 8));

                    ListViewItem item = new ListViewItem(ts_date.ToShortDateString() + "  " + ts.Substring(8, 2) + ":" + ts.Substring(10, 2) + ":" + ts.Substring(12, 2));
                    item.SubItems.Add(descr);
                    if (duration != TimeSpan.MinValue)
                    {
                        // Only the Minutes and Seconds parts are shown, so a recording of 1 h 2
                        // min 5 s is displayed as "02:05".
                        item.SubItems.Add(duration.Minutes.ToString("00") + ":" + duration.Seconds.ToString("00"));
                    }
                    else
                    {
                        item.SubItems.Add("");
                    }
                    // The raw timestamp goes into the hidden fourth column, which the handlers
                    // read as SubItems[3].
                    item.SubItems.Add(ts);

                    DateTime ts_year = DateTime.Today;
                    TimeSpan tsdiff = ts_year.Subtract(ts_date);

                    // Items less than one day before today's midnight go to today's group, and
                    // dates in the future also land there. A date 10 days back goes to recent, and
                    // one 31 or more days back goes to old.
                    if (tsdiff.TotalDays < 1)
                    {
                        // Mettere nel giorno in corso 
                        item.Group = grDaily;
                    }
                    else if (DateTime.Today.Subtract(ts_date).TotalDays < 31)
                    {
                        // Mettere negli ultimi 30 giorni
                        item.Group = grLast;
                    }
                    else
                    {
                        // Mettere negli altri
                        item.Group = grOld;
                    }

                    lstLog.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Parses an 18-digit "yyyyMMddHHmmssffff" string. If parsing fails it returns
        /// DateTime.MinValue instead of throwing.
        /// </summary>
        private DateTime FromDateTimeString20(string s)
        {
            try
            {
                return DateTime.ParseExact(s, "yyyyMMddHHmmssffff", System.Windows.Forms.Application.CurrentCulture);
            }
            catch { }
            return DateTime.MinValue;
        }

        private void lstLog_DoubleClick(object sender, EventArgs e)
        {
            // If nothing is selected, the handler does nothing.
            if (this.lstLog.SelectedItems != null && this.lstLog.SelectedItems.Count > 0)
            {
                string ts_inizio = this.lstLog.SelectedItems[0].SubItems[3].Text;

                VData vdata = null;

                // Packets are read from the database only the first time a timestamp is viewed.
                // Later views reuse the cached VData.
                if (!ht_cache_vdata.ContainsKey(ts_inizio))
                {
                    vdata = new VData();

                    using (QDB db = new QDB())
                    {
                        db.SetQuery("select * from norlenor_log_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='" + ts_inizio.Replace("'", "''") + "' order by ts_pacchetto");
                        foreach (DataRow r in db.GetDataTable().Rows)
                        {
                            VItem vitem = new VItem((byte)QConvert.GetIntOrZero(r["seq"]));
                            // Columns serie1..serie6 map to value indexes 0..5. Empty cells add no
                            // value.
                            for (int i = 1; i < 7; i++)
                            {
                                if (r["serie" + i.ToString()].ToString() != "")
                                {
                                    vitem.AddValue(i - 1, QConvert.GetIntOrZero(r["serie" + i.ToString()]));
                                }
                            }
                            vdata.InsertData(vitem);
                        }
                    }

                    ht_cache_vdata.Add(ts_inizio, vdata);
                }
                else
                {
                    vdata = ht_cache_vdata[ts_inizio];
                }

                // Old info strings are cleared so they do not pile up across selections.
                // Parameters are read again each time because they are not cached.
                this.pnlShowWave.ClearInfoString();

                using (QDB dbp = new QDB())
                {
                    dbp.SetQuery("select * from norlenor_log_parametri_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='" + ts_inizio.Replace("'", "''") + "' order by tipo_parametro");
                    foreach (DataRow rp in dbp.GetDataTable().Rows)
                    {
                        this.pnlShowWave.AddInfoString(rp["valore_parametro"].ToString());
                    }
                }

                this.pnlShowWave.SetData(vdata);
            }
        }

        private Dictionary<string, VData> ht_cache_vdata = new Dictionary<string, VData>();

        /// <summary>
        /// Redraws the current selection through the double-click path.
        /// </summary>
        private void trackMs_Scroll(object sender, System.EventArgs e)
        {
            this.lstLog_DoubleClick(this, new EventArgs());
        }

        /// <summary>
        /// Also redraws through the double-click path. The null arguments are never read there.
        /// </summary>
        private void scrollB_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.lstLog_DoubleClick(null, null);
        }

        private void lstLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && this.lstLog.SelectedItems != null && this.lstLog.SelectedItems.Count > 0)
            {
                string ts_inizio = this.lstLog.SelectedItems[0].SubItems[3].Text;
                string descr = this.lstLog.SelectedItems[0].SubItems[1].Text;

                string msg = string.Format(_TL("Confermare l'eliminazione della registrazione '{0}' selezionata?"),descr);
                DialogResult dlg = MessageBox.Show(msg, _TL("Eliminazione registrazione"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dlg == DialogResult.Yes)
                {
                    using (QDB db = new QDB())
                    {
                        // Only signal rows are deleted. Because LoadLogList uses an inner join,
                        // the recording still drops out of the list even though its description
                        // row remains.
                        if (db.SetQuery("delete from norlenor_log_segnale where codicecliente=" + NorlenorClass.mainP.CodiceCliente + " and ts_inizio_registrazione='" + ts_inizio.Replace("'", "''") + "' "))
                        {
                            MessageBox.Show(_TL("Registrazione eliminata"),_TL("Eliminazione riuscita"),MessageBoxButtons.OK,MessageBoxIcon.Information);
                        }
                    }

                    // The list is rebuilt whether or not the delete succeeded.
                    LoadLogList();
                }
            }
        }

        private void lstLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a row shows its wave at once by reusing the double-click logic. When the
            // selection is cleared, no rows are selected and nothing happens.
            lstLog_DoubleClick(this, new EventArgs());
        }
    }
}
