/*
 * Shows a grid with one status cell per device and keeps it refreshed while the panel is open. On
 * load, a BackgroundWorker connects to device 0, fetches the device list and the current total
 * reading, then starts a dedicated thread running ReadAndShowDataClass. That thread cycles through
 * device slots 0–31, asks each present device for its status, and reports progress with the slot
 * number. Replies reach onData, which merges them into the shared dati list, and
 * bw_ProgressChanged redraws the grid from that list on the UI thread. CloseMe raises
 * terminaThread and waits until the worker, which first joins the polling thread, has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static CoreLib.Connections.ProtocolloA4;
using CalvaTix.QDB3;
using System.Threading;
using CoreLib.Scan;
using CoreLib.Connections;

namespace NorleNor.Windows.Panels
{
    public partial class pnlSinottico : UserControl
    {
        /// <summary>
        /// Height in pixels given to every grid row in ShowDatiSinottico, so each cell has room for
        /// several wrapped lines.
        /// </summary>
        const int ALTEZZA_CELLA = 150;
        const int MAX_ROW_PAGE = 4;
        /// <summary>
        /// Negative codes passed as ReportProgress's percentage argument; they are message tags,
        /// not percentages, and bw_ProgressChanged dispatches on them. With REPORT_DATI, the
        /// UserState carries the polled slot as a byte.
        /// </summary>
        const int EXIT = -99;
        const int REPORT_DATI = -10;

        /// <summary>
        /// Only font is applied, to the whole grid in ShowDatiSinottico.
        /// </summary>
        Font font = new Font("Verdana", 8, FontStyle.Regular);
        Font fontB = new Font("Verdana", 8, FontStyle.Bold);
        Font fontU = new Font("Verdana", 8, FontStyle.Underline);
        Font fontI = new Font("Verdana", 8, FontStyle.Italic);
        /// <summary>
        /// Set by CloseMe and read by the bw_DoWork loop between its sleeps, so the worker stops
        /// within roughly one sleep period.
        /// </summary>
        bool terminaThread = false;
        /// <summary>
        /// Keyed by the device number computed in onData; an entry with value true is added the
        /// first time a packet from that source arrives.
        /// </summary>
        Dictionary<byte, bool> ht_is_connected = new Dictionary<byte, bool>();
        /// <summary>
        /// When true, progress events also move the progress bar and update the absorption label;
        /// otherwise they only refresh the status strip.
        /// </summary>
        bool mostra_load_bar = true;
 
        BackgroundWorker bw;
        /// <summary>
        /// Indexed by slot 0–31; an entry of -1 marks a slot with no device, which the polling loop
        /// skips.
        /// </summary>
        int[] elenco_dispositivi;
        /// <summary>
        /// Position of the last mouse-down cell; last_page is reset to 0 on every click.
        /// </summary>
        int last_page, last_row, last_column;

        /// <summary>
        /// Read when bw_DoWork starts, then filled again by the polling thread after each full
        /// sweep.
        /// </summary>
        NorleNorProtocol.HpRet ass_imp = new NorleNorProtocol.HpRet();

        /// <summary>
        /// Starting slot handed to the poller, which keeps and advances its own copy.
        /// </summary>
        private byte np=0;

        /// <summary>
        /// Runs on its own thread, polling devices in turn, and holds references to the worker, the
        /// reply callback and the shared total-reading object.
        /// </summary>
        public class ReadAndShowDataClass
        {
            /// <summary>
            /// Set by StopMe from the worker thread and tested once per polling pass.
            /// </summary>
            bool TerminaOp = false;
            int[] elenco_dispositivi;
            byte np;
            BackgroundWorker bw;
            NorleNorProtocol.OnData onData;
            NorleNorProtocol.HpRet ass_imp;
            public ReadAndShowDataClass(int[] elenco_dispositivi, byte np, BackgroundWorker bw, NorleNorProtocol.OnData onData, NorleNorProtocol.HpRet ass_imp)
            {
                this.elenco_dispositivi = elenco_dispositivi;
                this.np = np;
                this.bw = bw;
                this.onData = onData;
                this.ass_imp = ass_imp;
            }

            public void StopMe()
            {
                TerminaOp = true;
            }

            /// <summary>
            /// Each pass first skips empty slots, wrapping 31 back to 0. cont starts at the list
            /// length and drops by one per skipped slot, so a list with no present device makes Run
            /// return. For 32 slots all -1, the 33rd skip makes cont -1.
            /// </summary>
            public void Run()
            {
                while (!TerminaOp)
                {
                    int cont = elenco_dispositivi.Length;
                    while (elenco_dispositivi[np] == -1)
                    {
                        np++;
                        if (np >= 32)
                        {
                            np = 0;
                        }
                        cont--;
                        if (cont < 0)
                        {
                            return;
                        }
                    }

                    bool esito = true;
                    if (esito)
                    {
                        // The status request is sent only after EnsureConnection succeeds for slot
                        // np, with onData as the handler for the replies.
                        if (esito = NorlenorClass.EnsureConnection(np))
                        {
                            NorlenorClass.hpp.AskStatus(onData);
                            Application.DoEvents();
                        }
                    }

                    // np is a byte, and bw_ProgressChanged only moves the bar when UserState is a
                    // byte, so the slot's type matters here.
                    bw.ReportProgress(REPORT_DATI, np);
                    Application.DoEvents();

                    // A 100 ms pause per slot, so a full sweep of 32 slots takes at least about
                    // 3.2 s.
                    Thread.Sleep(100);
                    Application.DoEvents();
                    np++;
                    // After slot 31 the index wraps to 0, and the total reading is copied field by
                    // field into the ass_imp instance passed to the constructor, which the status
                    // label reads.
                    if (np >= 32)
                    {
                        np = 0;
                        NorleNorProtocol.HpRet corrente = NorlenorClass.hpp.GetCurrent();
                        ass_imp.StringValue = corrente.StringValue;
                        ass_imp.isSetted = corrente.isSetted;
                    }
                   
                }
            }
           
        }
        /// <summary>
        /// Pending operations; bw_DoWork checks the count under this list's own lock.
        /// </summary>
        List<Operation> lst_op_queue = new List<Operation>();
        /// <summary>
        /// Runs on the worker thread. Device 0 must connect first; on failure a message box is
        /// shown and the method returns without starting the polling thread.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!NorlenorClass.EnsureConnection(0))
            {
                MessageBox.Show(_TL("Errore connessione con il dispositivo"), _TL("Attenzione"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The same array is handed to the poller, which reads it to skip empty slots.
            elenco_dispositivi = NorlenorClass.hpp.GetDevices(NorlenorClass.NumeroSatelliteCorrente);
            ass_imp = NorlenorClass.hpp.GetCurrent();

            ReadAndShowDataClass rds = new ReadAndShowDataClass(elenco_dispositivi, np, bw, onData, ass_imp);
            Thread th = new Thread(rds.Run);
            th.Name = "read_show_data_sinottico";
            th.Start();

            // When idle, each pass sleeps 500 ms and then 1000 ms more; both sleeps are skipped
            // once terminaThread is set.
            while (!terminaThread)
            {
                bool esito = false;
                lock (lst_op_queue)
                {
                    esito = lst_op_queue.Count> 0;
                }
                if (!terminaThread && !esito)
                {
                    Thread.Sleep(500);
                }
                else
                {
                    if (!terminaThread)
                    {
                        GestisciComando();
                     }
                }
                Application.DoEvents();
                if (!terminaThread)
                {
                    Thread.Sleep(1000);
                }

                Application.DoEvents();
            }
            // The poller is stopped and joined before this method returns, so bw.IsBusy stays true
            // until polling has ended, and CloseMe relies on that.
            rds.StopMe();
            th.Join();
        }


        /// <summary>
        /// One entry per device number, in order of first reply; additions in onData and reads in
        /// ShowDatiSinottico both lock it.
        /// </summary>
        private readonly List<DATI_SINOTTICO> dati = new List<DATI_SINOTTICO>();

        /// <summary>
        /// Finds or creates the entry for the packet's source device and updates the one field that
        /// matches the command. It then rebuilds the alarm text and cell colour from the stato_oc
        /// bits. A new entry is added under the lock only once it is fully filled, so the redraw
        /// never sees a half-built entry.
        /// </summary>
        private void onData(PacchettoA4 pack)
        {
            Application.DoEvents();
            PacchettoA4.CmdCode cmdCode = pack.Cmd;
            byte[] data = pack.Data;
            // Source addresses start at 0xC0, so for example Src 0xC3 gives device number 3.
            byte src = (byte)(pack.Src - 0xc0);
            bool nuovo = true;
            if (!ht_is_connected.ContainsKey(src))
            {
                ht_is_connected.Add(src, true);
            }
            DATI_SINOTTICO ds = null;
            foreach (DATI_SINOTTICO d in dati)
            {
                if (d.numero_periferica == src)
                {
                    ds = d;
                    nuovo = false;
                    break;
                }
            }
            if (ds == null)
            {
                ds = new DATI_SINOTTICO();
                ds.numero_periferica = src;
            }
            
            // Other command codes change no field, but the alarm text and colour below are still
            // rebuilt.
            switch (cmdCode)
            {
                case PacchettoA4.CmdCode.NORLENOR_READ_TP:
                    {
                        ds.str_TP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    }
                case PacchettoA4.CmdCode.NORLENOR_READ_TEMPERATURE:
                    {
                        ds.str_TEMP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    }
                case PacchettoA4.CmdCode.NORLENOR_READ_DEVICE_TYPE:
                    {
                        ds.str_TYPE = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    }
                case PacchettoA4.CmdCode.NORLENOR_READ_FULL_STATUS:
                    {
                        // Needs at least two bytes: byte 0 holds the status bits and byte 1 the
                        // mask. A shorter payload leaves both unchanged.
                        if (data.Length > 1)
                        {
                            ds.stato_oc.FromInt(data[0]);
                            ds.stato_oc_mask.FromInt(data[1]);
                        }
                        break;
                    }
                case PacchettoA4.CmdCode.NORLENOR_READ_PWSP:
                    {
                        ds.str_PWSP = NorleNorProtocol.HpRet.GetData(data).StringValue;
                        break;
                    }
             
            }
            // Rebuilt from scratch on every reply. The colour starts at White and can only rise in
            // severity. Text follows the check order: with bits 0 and 5 set, the result is
            // "Allarme" then "Batt. bassa", coloured LightCoral.
            ds.str_OC = "";
            ds.colore_cella = Color.White;
            if (ds.stato_oc.GetAt(1))
            {
                ds.str_OC += _TL("All. Tamper\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.LightCoral);
            }
            if (ds.stato_oc.GetAt(2))
            {
                ds.str_OC += _TL("All. Disqualifica\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.Orange);
            }
            if (ds.stato_oc.GetAt(0))
            {
                ds.str_OC += _TL("Allarme\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.LightCoral);
            }
            if (ds.stato_oc.GetAt(3))
            {
                ds.str_OC += _TL("All. ing. Aux\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.LightCoral);
            }
            if (ds.stato_oc.GetAt(4))
            {
                ds.str_OC += _TL("All. Antimask\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.Orange);
            }
            if (ds.stato_oc.GetAt(5))
            {
                ds.str_OC += _TL("Batt. bassa\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.LightYellow);
            }
            if (ds.stato_oc.GetAt(6))
            {
                ds.str_OC += _TL("Anomalia lenti\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.LightYellow);
            }
            if (ds.stato_oc.GetAt(7))
            {
                ds.str_OC += _TL("Allarme microonda\r\n");
                ds.colore_cella = GetMaxColor(ds.colore_cella, Color.Orange);
            }


            if (nuovo)
            {
                lock (dati)
                {
                    dati.Add(ds);
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the more severe colour, in the order White &lt; LightYellow &lt; Orange &lt;
        /// LightCoral. For example, an old Orange with a new LightYellow stays Orange; any other
        /// old colour is returned unchanged.
        /// </summary>
        private Color GetMaxColor(Color c_old, Color c_new)
        {
            if (c_old == Color.White)
            {
                return c_new;
            }
            if (c_old == Color.LightYellow)
            {
                if (c_new == Color.Orange || c_new == Color.LightCoral)
                {
                    return c_new;
                }
            }
            if (c_old == Color.Orange && c_new == Color.LightCoral)
            {
                return c_new;
            }
            return c_old;
        }

        private void GestisciComando()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The placeholder row stays until the first redraw clears the grid. The worker is only
        /// configured here; it is started in the Load handler.
        /// </summary>
        public pnlSinottico()
        {
            InitializeComponent();
            dg.Rows.Add();
            dg[0, 0].Value = _TL("Lettura in corso...");
            NorlenorClass.mainP.GestoreLingua.TraduciStatusStrip(this.statusStrip1);
            bw = new BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
        }

        private void pnlSinottico_Load(object sender, EventArgs e)
        {
            if (bw != null)
            {
                bw.RunWorkerAsync();
            }
        }

        

        /// <summary>
        /// Raised on the UI thread, so the grid and status strip are touched here rather than in
        /// the polling thread.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.ProgressPercentage == EXIT)
                {
                    CloseMe();
                }
                else if (e.ProgressPercentage == REPORT_DATI)
                {
                    if (mostra_load_bar)
                    {
                        // The bar's maximum is 64, so slots 0–31 always fit within it.
                        if (e.UserState != null && e.UserState is byte && (byte)e.UserState <= tsPgBar.Maximum)
                        {
                            tsPgBar.Value = (byte)e.UserState;
                        }
                        statusStrip1.Refresh();
                        Application.DoEvents();
                        // The absorption label appears only once the poller or bw_DoWork has
                        // filled ass_imp with a set value.
                        if (ass_imp.isSetted)
                        {
                            toolStripStatusLabelAssImp.Text = _TL("Assorbimento impianto:") + " ";
                            toolStripStatusLabelAssImp.Text += ass_imp.StringValue + "     ";
                            toolStripStatusLabelAssImp.Visible = true;
                        }

                    }
                    else
                    {
                        statusStrip1.Refresh();
                        Application.DoEvents();

                    }

                    ShowDatiSinottico();
                    Application.DoEvents();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the grid and refills it from dati in row-major order across the grid's columns.
        /// With 8 columns, entry index 9 lands in row 1, column 1. Rows are added as needed, and
        /// empty text fields are left out of the cell.
        /// </summary>
        private void ShowDatiSinottico()
        {
            dg.SuspendLayout();
            dg.Rows.Clear();


            dg.AllowUserToResizeColumns = false;
            dg.AllowUserToResizeRows = false;
            dg.Font = font;
            int curR = 0;
            int curC = 0;
            lock (dati)
            {
                foreach (DATI_SINOTTICO ds in dati)
                {

                    ds.numero_riga = curR;
                    ds.numero_colonna = curC;
                    curC++;
                    if (curC >= dg.Columns.Count)
                    {
                        curC = 0;
                        curR++;
                    }

                    if (dg.Rows.Count <= ds.numero_riga)
                    {
                        dg.Rows.Add(ds.numero_riga - dg.Rows.Count + 1);
                    }

                    dg.Rows[ds.numero_riga].Height = ALTEZZA_CELLA;
                    dg[ds.numero_colonna, ds.numero_riga].Style.WrapMode = DataGridViewTriState.True;
                    dg[ds.numero_colonna, ds.numero_riga].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    // Shown one-based, so device number 0 appears as "Dispositivo 1".
                    string str = _TL("Dispositivo") + " " + (ds.numero_periferica + 1);
                    dg[ds.numero_colonna, ds.numero_riga].Value = str + "\r\n";
                    if (ds.str_TYPE != "")
                    {
                        dg[ds.numero_colonna, ds.numero_riga].Value += ds.str_TYPE + "\r\n";
                    }

                    if (ds.str_PWSP != "")
                    {
                        dg[ds.numero_colonna, ds.numero_riga].Value += _TL("V.Alim:") + " " + ds.str_PWSP + "\r\n";
                    }
                    if (ds.str_TP != "")
                    {
                        dg[ds.numero_colonna, ds.numero_riga].Value += _TL("V. TP:") + " " + ds.str_TP + "\r\n";
                    }
                    if (ds.str_TEMP != "")
                    {
                        dg[ds.numero_colonna, ds.numero_riga].Value += _TL("Temp.:") + " " + ds.str_TEMP + "\r\n";
                    }
                    if (ds.str_OC != "")
                    {
                        dg[ds.numero_colonna, ds.numero_riga].Value += ds.str_OC + "\r\n";
                    }

                    dg[ds.numero_colonna, ds.numero_riga].Style.BackColor = ds.colore_cella;
                }
            }
           
        }

        /// <summary>
        /// Also called from Dispose. It shows a wait cursor and pumps messages every 125 ms until
        /// the worker is no longer busy, then pauses a fixed 1.5 s.
        /// </summary>
        private void CloseMe()
        {
            terminaThread = true;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            while (bw!=null && bw.IsBusy)
            {
                Thread.Sleep(125);
                Application.DoEvents();
            }
            Thread.Sleep(1500);
            Application.DoEvents();
            Cursor.Current = Cursors.Default;
        }

        private void dg_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            last_page = 0;
            last_row = e.RowIndex;
            last_column = e.ColumnIndex;
        }

        /// <summary>
        /// Clearing the selection keeps each cell's background colour visible instead of the
        /// selection highlight.
        /// </summary>
        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            dg.CurrentCell.Selected = false;
        }

        /// <summary>
        /// Every user-visible string in this panel goes through the language manager's static
        /// translation.
        /// </summary>
        private string _TL(string s)
        {
            return NorlenorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }

    }
}
