/*
 * Keeps a bounded buffer of VItem samples ordered by their byte sequence numbers, fills gaps in
 * that sequence with empty placeholder items, and serves windows of one series for drawing. Items
 * normally arrive through InsertData. Between LOCK and UNLOCK they are parked in a side list, and
 * UNLOCK later replays them in arrival order through the same gap-filling steps. While a recording
 * started by RecordDB_Start is active, each incoming item, but no placeholder, is also inserted
 * into a database transaction that RecordDB_End commits. The start_graph index is shared by
 * trimming and the GetDrawData overloads and marks where the current drawing sweep begins.
 */
using System;
using System.Collections.Generic;



using CalvaTix.QDB3;

namespace Foggy.Class
{
    public class VData
    {
        /// <summary>
        /// Samples in arrival order, oldest first. The list also serves as the lock guarding the
        /// buffer, start_graph, the recording fields and the shared qp.
        /// </summary>
        private List<VItem> lst_item;

        /// <summary>
        /// Trim threshold. AddItem drops the oldest item only once Count exceeds this value, so the
        /// list settles at max_len + 1 items; max_len 2, for example, keeps 3.
        /// </summary>
        private int max_len;

        /// <summary>
        /// Index in lst_item where the current drawing sweep begins. Trimming shifts it down along
        /// with the data and can take it to -1, which the GetDrawData overloads read as "restart at
        /// the newest item".
        /// </summary>
        private int start_graph;

        /// <summary>
        /// Any failure, such as an out-of-range n, yields null instead of an exception.
        /// </summary>
        public VItem GetItem(int n)
        {
            try
            {
                lock(lst_item)
                    return lst_item[n];
            }
            catch
            {
            }
            return null;
        }

        public int GetItemCount()
        {
            try
            {
                lock (lst_item)
                    return lst_item.Count;
            }
            catch
            {}
            // Reached only if reading the count throws.
            return -1;
        }

        public void ClearAll()
        {
            lock (lst_item)
            {
                lst_item.Clear();
                // Resets the sweep together with the buffer, so the next drawing starts at index
                // 0. Items parked during a LOCK are discarded as well.
                start_graph = 0;
            }

            lock (lst_locked_item)
            {
                lst_locked_item.Clear();
            }
        }
        
        public int StartGraph
        {
            get
            {
                return start_graph;
            }
        }

        /// <summary>
        /// Ritorna l'utimo elemento della sorgente insieme all'indice.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public VItem GetLastItem(out int index)
        {
            // An empty buffer gives index -1 and a null item.
            index = -1;
            lock (lst_item)
            {
                if (lst_item.Count > 0)
                {
                    index = (lst_item.Count - 1);
                    return lst_item[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Ritorna l'ultimo elemento della sorgente
        /// </summary>
        /// <returns></returns>
        public VItem GetLastItem()
        {
            lock (lst_item)
            {
                if (lst_item.Count > 0)
                {
                    int index = (lst_item.Count - 1);
                    return lst_item[index];
                }
            }
            return null;
        }

        public VData()
        {
            // Default cap of 524288 items.
            max_len = 1024 * 512;
            start_graph = 0;

            lst_item = new List<VItem>();

            lst_locked_item = new List<VItem>(); 
        }

        public VData(int max_len)
        {
            this.max_len = max_len;
            start_graph = 0;
            lst_item = new List<VItem>();

            lst_locked_item = new List<VItem>(); 
        }


        // registrazione segnale

        QParam qp = new QParam();
        /// <summary>
        /// Empty while no recording is active. RecordDB_End returns this value and resets it.
        /// </summary>
        string ts_inizio_registrazione = "";
        string codicecliente = "";
        public void RecordDB_Start(string codicecliente, Dictionary<string, string> ht_parametri)
        {

            lock (lst_item)
            {
                // Start time to the second. Together with codicecliente it keys both the parameter
                // rows and the sample rows of this session.
                ts_inizio_registrazione = DateTime.Now.ToString("yyyyMMddHHmmss");
                this.codicecliente = codicecliente;

                // A session that was started and never ended is rolled back here, so its rows are
                // discarded.
                if (qdb != null)
                {
                    qdb.RollBackTransazione();
                    qdb.Close();
                    qdb.Dispose();       
                }

                qdb = new QDB();
                qdb.InitTransazione();

                // This local instance shadows the qp field, so parameter rows are built in their
                // own parameter set.
                QParam qp = new QParam();

                //norlenor_log_parametri_segnale
                // codicecliente, ts_inizio_registrazione, tipo_parametro, valore_parametro

                foreach (string k in ht_parametri.Keys)
                {
                    qp.Add("codicecliente", codicecliente);
                    qp.Add("ts_inizio_registrazione", ts_inizio_registrazione);
                    qp.Add("tipo_parametro", k);
                    qp.Add("valore_parametro", ht_parametri[k]);


                    qdb.Insert("norlenor_log_parametri_segnale", qp);
                }

                // From here on, InsertData and UNLOCK write sample rows into the same open
                // transaction.
                record_db = true;
            }
        }

        bool record_db = false;

        /// <summary>
        /// Ritorna true se il vdata sta salvando nella tabella.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                return record_db;
            }
        }

        QDB qdb = null;




        /// <summary>
        /// Commits everything written since RecordDB_Start and returns that session's start
        /// timestamp, or an empty string if no session was started.
        /// </summary>
        public string RecordDB_End()
        {
            lock (lst_item)
            {
                string ts_questo = ts_inizio_registrazione;

                ts_inizio_registrazione = "";
                codicecliente = "";

                if (qdb != null)
                {
                    qdb.CommitTransazione();
                    qdb.Close();
                    qdb.Dispose();
                    qdb = null;
                }

                record_db = false;

                return ts_questo;
            }
        }

        List<VItem> lst_locked_item;
        /// <summary>
        /// InsertData reads this flag without a lock and then rechecks it under lst_locked_item.
        /// UNLOCK holds that lock until it has cleared the flag, so no item can be parked after the
        /// list has been drained.
        /// </summary>
        bool i_am_locked = false;

        /// <summary>
        /// Starts diverting InsertData into lst_locked_item. The buffer and the drawing windows
        /// stop growing until UNLOCK.
        /// </summary>
        public void LOCK()
        {
            i_am_locked = true;
        }

        public void UNLOCK()
        {
            // Holds lst_locked_item for the whole replay, so items arriving meanwhile wait and
            // then follow the replayed ones in order.
            lock (lst_locked_item)
            {
                lock (lst_item)
                {
                    for (int n = 0; n < lst_locked_item.Count; n++)
                    {
                        VItem item = lst_locked_item[n];
                        // Same gap filling and recording as InsertData, applied to each parked
                        // item in turn.
                        byte seq = 0;
                        if (lst_item.Count > 0)
                        {
                            seq = lst_item[lst_item.Count - 1].seq;
                        }
                        seq++;
                        {
                            while (lst_item.Count > 0 && seq != item.seq)
                            {
                                AddItem(new VItem(seq));
                                seq++;
                            }
                            AddItem(item);

                            if (record_db && qdb != null && qdb.Connesso)
                            {
                                qp.Clear();
                                qp.Add("codicecliente", codicecliente);
                                qp.Add("ts_inizio_registrazione", ts_inizio_registrazione);
                                qp.Add("ts_pacchetto", item.GetTimeStamp());
                                qp.Add("seq", item.seq);

                                int k = 1;
                                foreach (int v in item.ht_serie.Values)
                                {
                                    qp.Add("serie" + (k++), v);
                                }
                                qdb.Insert("norlenor_log_segnale", qp);
                            }


                        }
                    }
                }
                lst_locked_item.Clear();
                i_am_locked = false;
            }
        }



        public void InsertData(VItem data)
        {

            // Adds one sample to the buffer, or parks it while the buffer is locked.
            if (i_am_locked)
            {
                lock (lst_locked_item)
                {
                    if (i_am_locked)
                    {
                        lst_locked_item.Add(data);
                        return;
                    }
                }
            }
            lock (lst_item)
            {


                // Expected next sequence number is the last seq + 1, wrapping from 255 to 0
                // because seq is a byte.
                byte seq = 0;
                if (lst_item.Count > 0)
                {
                    seq = lst_item[lst_item.Count - 1].seq;
                }
                seq++;

                {
                    // Fills every missing number with an empty VItem. For example, last seq 10 and
                    // data.seq 13 adds placeholders 11 and 12. An incoming seq equal to the last
                    // one wraps all the way round and adds 255 placeholders. On an empty buffer no
                    // gap is filled.
                    while (lst_item.Count > 0 && seq != data.seq)
                    {
                        AddItem(new VItem(seq));
                        seq++;
                    }
                    AddItem(data);


                    // Only the incoming item is written, never placeholders. Series values go into
                    // columns serie1, serie2 and so on, in the dictionary's enumeration order. The
                    // shared qp is cleared first because it is reused for every row.
                    if (record_db && qdb != null && qdb.Connesso)
                    {
                        qp.Clear();
                        qp.Add("codicecliente", codicecliente);
                        qp.Add("ts_inizio_registrazione", ts_inizio_registrazione);
                        qp.Add("ts_pacchetto", data.GetTimeStamp());
                        qp.Add("seq", data.seq);

                        int k = 1;
                        foreach (int v in data.ht_serie.Values)
                        {
                            qp.Add("serie" + (k++), v);
                        }
                        qdb.Insert("norlenor_log_segnale", qp);

                    }
                }
            }
        }

        private void AddItem(VItem data)
        {
            // The check runs before adding, so the list reaches max_len + 1 items before trimming
            // starts.
            if (lst_item.Count > max_len)
            {
                // Keeps start_graph on the same item after the shift. Once that item itself is
                // removed, start_graph falls to -1.
                if (start_graph >= 0)
                {
                    start_graph--;
                }
                lst_item.RemoveAt(0);
            }

            lst_item.Add(data);
        }



        /// <summary>
        /// Prima la quantità di campioni non più vecchia di nCampioni, poi i campioni da nCampioni a delta_campioni
        /// 
        /// </summary>
        /// <param name="nCanpioni">gli ultimi campioni, se delta_campioni = -1, saranno i primi n campioni</param>
        /// <param name="delta_campioni">Se >= 0 Quanti campioni prima di (nCampioni+delta_campioni)</param>
        /// <param name="serie"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetDrawData(int nCampioni, int delta_campioni, int serie)
        {
            // With start_index 0 the window begins exactly at start_graph.
            return GetDrawData(0, nCampioni, delta_campioni, serie);
        }



        public Dictionary<int, int> GetDrawData(int start_index, int nCampioni, int delta_campioni, int serie)
        {
            // Keys are positions 0 up to disegna - 1 counted from the sweep start, not buffer
            // indices.
            Dictionary<int, int> dk = new Dictionary<int, int>();

            //prima la quantità di campioni non più vecchia di nCampioni, poi i campioni da nCampioni a delta_campioni

            lock (lst_item)
            {

                // Trimming has removed the sweep start, so the sweep restarts from the newest
                // item.
                if (start_graph == -1)
                {
                    start_graph = lst_item.Count - 1;
                }

                // Number of items from the sweep start, offset by start_index, up to the newest
                // item.
                int disegna = (lst_item.Count - start_graph - start_index);
                // When delta_campioni is non-negative and the sweep has grown past nCampioni, it
                // restarts at the newest item. For example, Count 500, start_graph 100,
                // start_index 0 and nCampioni 300 give disegna 400 > 300, so start_graph becomes
                // 499 and disegna 1. With start_index above 0, the recomputed count is zero or
                // negative and the result is empty. With a negative delta_campioni, the sweep
                // keeps growing from start_graph.
                if (delta_campioni >= 0 && disegna > nCampioni)
                {
                    start_graph = lst_item.Count - 1;
                    disegna = (lst_item.Count - start_graph - start_index);
                }

                for (int k = 0; k < disegna; k++)
                {
                    int ndx = (start_graph + k + start_index);
                    // Placeholders and items lacking this series yield VItem.NULL_VALUE, so every
                    // position gets an entry.
                    if (lst_item[ndx].ht_serie.ContainsKey(serie))
                        dk.Add(k, lst_item[ndx].ht_serie[serie]);
                    else
                        dk.Add(k, VItem.NULL_VALUE);
                }
            }
            return dk;
        }

        /// <summary>
        /// Prima la quantità di campioni non più vecchia di nCampioni, poi i campioni da nCampioni a delta_campioni
        /// </summary>
        /// <param name="nCanpioni">gli ultimi campioni, se delta_campioni = -1, saranno i primi n campioni</param>
        /// <param name="delta_campioni">Se >= 0 Quanti campioni prima di (nCampioni+delta_campioni)</param>
        /// <param name="data_len">La lunghezza dei dati</param>
        /// <returns>Gli indici di partenza</returns>
        public int GetDrawData(int nCampioni, int delta_campioni, out int data_len)
        {
            // Applies the same sweep rule as the dictionary overload, but without start_index. It
            // returns the sweep's start index, with its length in data_len, instead of the values.
            data_len = 0;
            //prima la quantità di campioni non più vecchia di nCampioni, poi i campioni da nCampioni a delta_campioni
            lock (lst_item)
            {

                if (start_graph == -1)
                {
                    start_graph = lst_item.Count - 1;
                }

                int disegna = (lst_item.Count - start_graph);
                if (delta_campioni >= 0 && disegna > nCampioni)
                {
                    start_graph = lst_item.Count - 1;
                    // Only the newest item remains in the restarted sweep.
                    disegna = 1;
                }

                data_len = disegna;
            }
            return start_graph;
        }
    }
}
