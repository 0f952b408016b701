/*
 * Lists every recording in norlenor_log_descrizioni, latest start timestamp first, filled once in
 * the constructor; selecting a row loads that recording's samples and parameter strings from two
 * more tables and hands them to the pnlShowWave below the list. Each item keeps its DataRow in
 * Tag, and that row's codicecliente and ts_inizio_registrazione are the key both follow-up queries
 * use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalvaTix.QDB3;
using Foggy.Class;
using QConvert = CalvaTix.QConvert;

namespace NorleNor.Windows.Panels
{
    /// <summary>
    /// The library of the signals recorded in the local database, of every customer (the archive
    /// shows the current customer's): picking one draws it with its parameters.
    /// </summary>
    public class pnlLibreriaSegnali : UserControl
    {
        private readonly ListView lstSegnali = new ListView { Dock = DockStyle.Top, Height = 250, View = View.Details, FullRowSelect = true };
        private readonly pnlShowWave wave = new pnlShowWave { Dock = DockStyle.Fill };

        public pnlLibreriaSegnali()
        {
            lstSegnali.Columns.Add("Cliente", 80);
            lstSegnali.Columns.Add("Data ed Ora memorizzazione", 160);
            lstSegnali.Columns.Add("Descrizione", 380);
            // The Fill control is added before the Top one because docking lays out later-added
            // controls first, so the list takes its 250 pixels and the wave gets the rest.
            Controls.Add(wave);
            Controls.Add(lstSegnali);
            Name = "pnlLibreriaSegnali";
            lstSegnali.SelectedIndexChanged += lstSegnali_SelectedIndexChanged;
            using (QDB db = new QDB())
            {
                db.SetQuery("select codicecliente, ts_inizio_registrazione, descrizione from norlenor_log_descrizioni order by ts_inizio_registrazione desc");
                foreach (DataRow r in db.GetDataTable().Rows)
                {
                    string ts = r["ts_inizio_registrazione"].ToString();
                    // Customer codes are padded to six digits, so 42 shows as 000042.
                    ListViewItem item = new ListViewItem(QConvert.GetIntOrZero(r["codicecliente"]).ToString("000000"));
                    // A timestamp of 14 or more characters is split into an 8-character date,
                    // converted by GetDateTimeFromString8 and shown as a short date, then
                    // characters 8-13 as hours, minutes and seconds, so a tail of 103022 becomes
                    // 10:30:22; shorter strings are shown as they are.
                    item.SubItems.Add(ts.Length < 14 ? ts : QConvert.GetDateTimeFromString8(ts.Substring(0, 8)).ToShortDateString() + "  " + ts.Substring(8, 2) + ":" + ts.Substring(10, 2) + ":" + ts.Substring(12, 2));
                    item.SubItems.Add(r["descrizione"].ToString());
                    item.Tag = r;
                    lstSegnali.Items.Add(item);
                }
            }
        }

        private void lstSegnali_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, which leaves nothing
            // to load.
            if (lstSegnali.SelectedItems.Count == 0)
                return;
            DataRow sel = (DataRow)lstSegnali.SelectedItems[0].Tag;
            QParam qp = new QParam();
            qp.Add("codicecliente", sel["codicecliente"]);
            qp.Add("ts", sel["ts_inizio_registrazione"].ToString());
            VData vdata = new VData();
            wave.ClearInfoString();
            using (QDB db = new QDB())
            {
                db.SetQuery("select * from norlenor_log_segnale where codicecliente=@codicecliente and ts_inizio_registrazione=@ts order by ts_pacchetto", qp);
                foreach (DataRow r in db.GetDataTable().Rows)
                {
                    // Each row is one sample, taken in ts_pacchetto order; the byte cast keeps
                    // only the low 8 bits of seq.
                    VItem vitem = new VItem((byte)QConvert.GetIntOrZero(r["seq"]));
                    for (int i = 1; i < 7; i++)
                    {
                        // Columns serie1 to serie6 go to series indexes 0 to 5; a null column adds
                        // no value, so that sample has nothing for that series.
                        if (!(r["serie" + i] is DBNull))
                            vitem.AddValue(i - 1, QConvert.GetIntOrZero(r["serie" + i]));
                    }
                    vdata.InsertData(vitem);
                }
                db.SetQuery("select valore_parametro from norlenor_log_parametri_segnale where codicecliente=@codicecliente and ts_inizio_registrazione=@ts order by tipo_parametro", qp);
                foreach (DataRow r in db.GetDataTable().Rows)
                    wave.AddInfoString(r["valore_parametro"].ToString());
            }
            wave.SetData(vdata);
        }
    }
}
