/*
 * Listens on a chosen serial port for an incoming modem call from a panel, then runs the operation
 * the panel asks for: write the stored EEPROM image to it, read its EEPROM back into the database,
 * or save its event memory to a file. Start stores the port and baud rate and calls StartWaiting.
 * OnConnectEven reacts to connection events, performs the handshake and picks tipoOp.
 * RemoteConnection_STEP1 loads the latest stored image and either requests the panel's segment CRC
 * list or dumps the event memory, and OnRequestCRC_End then dispatches to the upload or download
 * step, whose callbacks verify the result. Every session ends in CloseConnectionAndWaitAgain,
 * which listens again until the form closes; progress reaches the user through grid helpers that
 * marshal to the UI thread and also log every message to the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CalvaTix;
using QConvert = CalvaTix.QConvert;
using CalvaTix.QDB3;
using CoreLib.Connections;
using static CoreLib.Class.Utils;
using CoreLib.EEProm;
using Xtream.EEprom;
using Xtream;
using System.IO;
using System.IO.Ports;
using System.Management;


namespace Jalranex.Forms
{
    public partial class FrmRemoteConnect : Form
    {

        #region Debug

        public static bool TEST_DEBUG = false;
        /// <summary>
        /// Upper bound on the events requested by the single GetEventiMemoria call in
        /// RemoteConnection_STEP1. If the panel reports that more remain, the dump row is marked
        /// failed and nothing is saved.
        /// </summary>
        private const int MAX_EVT = 500;
        #endregion

        #region Traduzione

        /// <summary>
        /// restituisce la traduzione statica del testo
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string _TL(string s)
        {
            // Every user-visible string on this form passes through this lookup before it is shown
            // or logged.
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        #endregion
        /// <summary>
        /// Index of the grid row that status, text and progress updates are aimed at.
        /// AddRowToDataGrid assigns this field itself as well as returning the index, so callbacks
        /// always target the most recently added row.
        /// </summary>
        int last_dg_index = 0;
        /// <summary>
        /// Created anew by each StartWaiting call; disposed and set to null by
        /// CloseConnectionAndWaitAgain.
        /// </summary>
        ModemConnection mc;
        SerialConnection mc_test;
        /// <summary>
        /// Protocol session built on mc once a call connects. It is null between sessions, which
        /// OnRequestCRC_Progess checks before reading segment sizes.
        /// </summary>
        ProtocolloA4 pa4;

        /// <summary>
        /// These four fields are filled by the handshake's out parameters and then select the image
        /// layout, the database record and the log entries for the session.
        /// </summary>
        int current_codice_cliente = 0;
        int current_codice_centrale = 0;
        long current_sw_centrale = 0;
        int current_versione_eeprom = 0;
        /// <summary>
        /// Segment-to-CRC map reported by the panel, stored in OnRequestCRC_End. The upload,
        /// download and verify steps compare it with the map computed from current_eeprom to find
        /// segments that differ.
        /// </summary>
        Dictionary<ushort, ushort> current_crclist;
        EEProm current_eeprom;
        /// <summary>
        /// Once true, CloseConnectionAndWaitAgain returns at once, so callbacks that arrive after
        /// the form closes neither tear down twice nor start listening again.
        /// </summary>
        bool closing_manual = false;
        /// <summary>
        /// Mapped from the positive handshake result: 1 is upload, 2 is download, 3 is memory dump.
        /// </summary>
        enum TipoOperazione { NoOp, UploadEEprom, DownloadEEprom, ScaricoMemoria }
        TipoOperazione tipoOp = TipoOperazione.NoOp;
        public delegate void OnProgress(IConnectable.TipoEvento t, ProtocolloA4 pa4);
        public OnProgress onP;
        /// <summary>
        /// Forwards t to the subscriber in onP, if any, always passing null for the protocol
        /// argument. Any exception the subscriber throws is swallowed.
        /// </summary>
        private void InvokeEvent(IConnectable.TipoEvento t)
        {
            try
            {
                if (onP != null)
                {
                    onP(t, null);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shared database handle used only by LogOnDb for inserts.
        /// </summary>
        private QDB qbb = new QDB();
        /// <summary>
        /// Port and baud rate stored by btnStart_Click, so StartWaiting can reopen the same port
        /// after every session.
        /// </summary>
        string current_port_com = "";
        int current_baudrate = 57600;
        public FrmRemoteConnect()
        {
            InitializeComponent();
            // Fills the port and baud lists; it must follow InitializeComponent because the combo
            // boxes are created there.
            CaricaListaCom();
           
        }
        /// <summary>
        /// Rebuilds the port list from one of two sources. Unchecked, it queries WMI
        /// Win32_SerialPort, using DeviceID as the key and Caption as the text. Checked, it uses
        /// SerialPort.GetPortNames with the name as both key and text. The baud list is rebuilt
        /// every time with 57600 preselected.
        /// </summary>
        private void CaricaListaCom()
        {
            int defbaud = 57600;
            cmbOptModCOM.Items.Clear();
            if (!chkAllModem.Checked)
            {

                
                ManagementObjectSearcher Searcher = new ManagementObjectSearcher("select * from Win32_SerialPort");
                foreach (ManagementObject Managmentby in Searcher.Get())
                {
                    try
                    {
                        String id = Managmentby["DeviceID"].ToString();
                        String name = Managmentby["Caption"].ToString();
                        Program.gestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", id, name);
                        cmbOptModCOM.Items.Add(new CmbItem(id, name));
                    }
                    catch
                    {
                    }
                }
                
            }
            else
            {
                string[] porte = SerialPort.GetPortNames();
                for (int x = 0; x < porte.Length; x++)
                {
                    cmbOptModCOM.Items.Add(new CmbItem(porte[x], porte[x]));
                }
            }

            // With no ports found nothing is selected, so SelectedItem stays null and
            // btnStart_Click does nothing.
            if (cmbOptModCOM.Items.Count > 0)
            {
                cmbOptModCOM.SelectedIndex = 0;
            }
            this.cmbOptModBaud.Items.Clear();
            // The loop adds all six rates and selects the one equal to defbaud, here 57600, the
            // last entry.
            int[] baud = { 2400, 4800, 9600, 19200, 38400, 57600 };
            for (int i = 0; i < baud.Length; i++)
            {
                cmbOptModBaud.Items.Add(baud[i]);
                if (baud[i] == defbaud)
                {
                    cmbOptModBaud.SelectedItem = defbaud;
                }
            }
        }
        /// <summary>
        /// Handler registered on the ModemConnection. The three error events mark the current row
        /// failed and restart listening. InizioAttesaDati closes the previous row as OK and opens a
        /// waiting row. Connected runs the handshake. Grid updates go through helpers that marshal
        /// to the UI thread when needed.
        /// </summary>
        private void OnConnectEven(IConnectable.TipoEvento t)
        {
            Console.WriteLine("event "+t);
            switch (t)
            {
                // Intermediate data needs no action at this level.
                case IConnectable.TipoEvento.DataRicevuteIntermedio:
                        break;
                case IConnectable.TipoEvento.ErroreComunicazione:
                        SetStatusString(last_dg_index, false);
                        CloseConnectionAndWaitAgain();
                        break;
                case IConnectable.TipoEvento.TimeOutComunicazione:
                        SetStatusString(last_dg_index, false);
                        CloseConnectionAndWaitAgain();
                        break;           
                case IConnectable.TipoEvento.ErroreParametriConnessione:
                        SetStatusString(last_dg_index, false);
                        CloseConnectionAndWaitAgain();
                        break;
                case IConnectable.TipoEvento.InizioAttesaDati:
                        SetStatusString(last_dg_index, true);
                        // Each new waiting row becomes last_dg_index, so the next status call
                        // closes this row.
                        last_dg_index = AddRowToDataGrid(_TL("Attendo chiamata in ingresso..."));
                        break;
                case IConnectable.TipoEvento.Connected:
                    SetStatusString(last_dg_index, true);
                    last_dg_index = AddRowToDataGrid(_TL("Connessione con la centrale in corso..."));
                    
                    // The protocol wraps the modem connection that just raised Connected; the
                    // handshake gets a timeout of 60*1000 and the access-code lookup as a
                    // callback.
                    pa4 = new ProtocolloA4(mc);
                    // Reset before the handshake so a result above 3 leaves NoOp. STEP1 then still
                    // runs, but OnRequestCRC_End starts no second step.
                    tipoOp = TipoOperazione.NoOp;
                    int stat = pa4.StabilisciConnessioneRemoreCall(60*1000, out current_codice_centrale , out current_codice_cliente, out current_sw_centrale, out current_versione_eeprom,new ProtocolloA4.DelegateGetCodiciAccesoProgrammazione(GetCodiciAccesoProgrammazione));
                    if (stat >= 1)
                    {
                        if (stat == 1)
                        {
                            tipoOp = TipoOperazione.UploadEEprom;
                        }
                        if (stat == 2)
                        {
                            tipoOp = TipoOperazione.DownloadEEprom;
                        }
                        if (stat == 3)
                        {
                            tipoOp = TipoOperazione.ScaricoMemoria;
                        }

                        SetStatusString(last_dg_index, true);
                      
                        RemoteConnection_STEP1();
                    }
                    else
                    {
                        // Each known failure code maps to a message. An unlisted code, for example
                        // -6, leaves risp empty, so the row only gets its NON OK suffix.
                        string risp = "";
                        if (stat == 0)
                        {
                            risp += _TL("La centrale non risponde");
                        }
                        else
                        if (stat == -1)
                        {
                            risp += _TL("Tipo centrale non congruo");
                        }
                        else
                        if (stat == -2)
                        {
                            risp += _TL("Codice centrale non congruo");
                        }
                        else
                        if (stat == -3)
                        {
                            risp += _TL("Versione eeprom non congrua");
                        }
                        else
                        if (stat == -4)
                        {
                            risp += _TL("Autorizzazione negata");
                        }
                        else
                        if (stat == -5)
                        {
                            risp += _TL("Connessione non avvenuta");
                        }
                        else
                         if (stat == -10)
                        {
                            risp += string.Format(_TL("Nessuna eeprom presente per cliente {0}"), current_codice_cliente);
                        }

                        AppendStringToGrid(last_dg_index, risp);
                        SetStatusString(last_dg_index, false);
                        CloseConnectionAndWaitAgain();
                    }
                    break;
            }
        }
        /// <summary>
        /// Callback for the handshake. It reads the newest log_eeprom_centrali row for the client
        /// and panel (ordered by dataOra descending, limit 1), decodes the stored base64 image with
        /// the layout chosen by panel code and version, and takes the access and programming codes
        /// from its service-code digit fields. It returns false when there is no row or decoding
        /// fails, and the outputs then stay 0.
        /// </summary>
        private static bool GetCodiciAccesoProgrammazione(int codiceCliente, int codiceCentrale, out int codiceAccesso, out int codiceProgrammazione)
        {
            codiceAccesso = 0;
            codiceProgrammazione = 0;
            string query = "select * from log_eeprom_centrali ";
            query += "where CodiceCliente='" + codiceCliente + "' and CodiceCentrale='" + codiceCentrale + "' "; 
            query+="order by dataOra desc ";
            query+="limit 1 ";
            using (QDB qbbb = new QDB())
            {
                qbbb.SetQuery(query);

                if (qbbb.GetDataTable().Rows.Count > 0)
                {
                    qbbb.GetRecordString(0, "DataOra");
                    string eepromString = qbbb.GetRecordString(0, "EEprom");
                    int versioneEEprom = qbbb.GetRecordInteger(0, "Versione");
                    // Panel codes 160 to 163 use the Bik3 memory layout, as in RemoteConnection_STEP1.
                    // Its image holds no programming code: 0 is sent, as Bik3's own session does.
                    if (codiceCentrale == 160 || codiceCentrale == 161 ||
                        codiceCentrale == 162 || codiceCentrale == 163)
                    {
                        Bik3.EEprom.Bik3EEprom beep = Bik3.Bik3Class.GetEEpromCapture(codiceCentrale, versioneEEprom);
                        if (beep.FromBase64String(eepromString))
                        {
                            codiceAccesso = QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericAnd_A_F_String(beep.codici_servizio.accesso.cifre));
                            return true;
                        }
                        return false;
                    }
                    // Any panel code outside 160 to 163 uses the Xtream layout, which holds both
                    // an access and a programming code.
                    XtreamEEprom xeep = XtreamClass.GetEEpromXtream(codiceCentrale, versioneEEprom);
                    if(xeep.FromBase64String(eepromString))
                    {
                        codiceAccesso = QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericAnd_A_F_String(xeep.codici_servizio.accesso.cifre));
                        codiceProgrammazione = QConvert.GetIntOrZero(BITMAP8.GetCrossNibbleNumericAnd_A_F_String(xeep.codici_servizio.programmazione.cifre));
                        return true;
                    }
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// Default overload: tear down and start listening again.
        /// </summary>
        private void CloseConnectionAndWaitAgain()
        {
            CloseConnectionAndWaitAgain(true);
        }
        /// <summary>
        /// Teardown order is BYE, end the protocol session, mark it disconnected, then disconnect,
        /// stop listening and dispose the modem. An exception skips the remaining steps in the try,
        /// but the fields are still cleared and listening still restarts when wait_again is true.
        /// </summary>
        private void CloseConnectionAndWaitAgain(bool wait_again)
        {
            if (closing_manual)
            {
                return;
            }
            try
            {

                if (pa4 != null)
                {
                    pa4.SendCmdBYE();
                }
                if (pa4 != null)
                {
                    pa4.EndConnection();
                }
                if (pa4 != null)
                {
                    pa4.IamConnected = false;
                }
                if (mc != null)
                {
                    mc.Disconnect();
                    mc.EndWaitCall();
                    mc.Dispose();
                }
                if (mc_test != null)
                {
                    mc_test.Disconnect();
                    mc_test.Dispose();
                }

            }
            catch
            {

            }
            // Clearing these lets progress callbacks that arrive late see no session, and lets
            // StartWaiting install a fresh connection.
            pa4 = null;
            mc = null;
            mc_test = null;
            if (wait_again)
            {
                StartWaiting();
            }
        }
        /// <summary>
        /// Loads the last stored image for the client, panel and version, using the Bik3 layout for
        /// panel codes 160 to 163 and Xtream otherwise. For upload or download it starts an
        /// asynchronous CRC-list request whose callbacks continue the flow. For a memory dump it
        /// works synchronously and closes the connection itself.
        /// </summary>
        private void RemoteConnection_STEP1()
        {
            last_dg_index = AddRowToDataGrid(string.Format(_TL("Ricavo ultima eeprom del cliente {0}"), current_codice_cliente));
            if (current_codice_centrale == 160|| current_codice_centrale == 161 ||
                current_codice_centrale == 162 || current_codice_centrale == 163)
            {
                current_eeprom = Bik3.Bik3Class.GetEEpromCapture(current_codice_centrale,current_versione_eeprom);
            }
            else
            {
                current_eeprom = Xtream.XtreamClass.GetEEpromXtream(current_codice_centrale,current_versione_eeprom);
            }
            if (current_eeprom.LoadFromDB_Last(current_codice_cliente, current_codice_centrale, current_versione_eeprom))
            {

                SetStatusString(last_dg_index, true);
                string ultima_modifica = current_eeprom.__DATA_ULTIMA_MODIFICA;
                // Only the first eight characters of the last-modified field are parsed as a date,
                // so the field must hold at least eight characters or Substring throws.
                last_dg_index = AddRowToDataGrid(string.Format(_TL("Carico eeprom del {0} per la centrale {1}"),QConvert.GetDateTimeFromString8(ultima_modifica.Substring(0,8)).ToShortDateString(), current_codice_centrale));

                if (tipoOp != TipoOperazione.ScaricoMemoria)
                {
                    last_dg_index = AddRowToDataGrid(_TL("Richiesta CRC segmenti EEPROM..."));
                    // The request object is not kept. Progress, completion and failure arrive
                    // through the three callbacks, and OnRequestCRC_End carries the session on.
                    new ProtocolloA4.RequestCRCList(pa4, 60 * 1000, false, new ProtocolloA4.RequestCRCList.OnProgress(OnRequestCRC_Progess),
                                                                new ProtocolloA4.RequestCRCList.OnEnded(OnRequestCRC_End),
                                                                  new ProtocolloA4.RequestCRCList.OnError(OnRequestCRC_Error));
                }
                else
                {
                        last_dg_index = AddRowToDataGrid(_TL("Richiesta Scarico memoria remoto..."));

                        bool has_more;
                     
                        ProtocolloA4.EventoMemoria[] eventi= pa4.GetEventiMemoria(MAX_EVT, out has_more);
                        // Events are saved only when they all fit in one request. Otherwise the
                        // row fails and nothing is written, and the connection closes in either
                        // case.
                        if (!has_more)
                        {
                            SetStatusString(last_dg_index, true);
                            MemorizzaMemoriaEventi(eventi);
                        }
                        else
                        {
                            SetStatusString(last_dg_index, false);
                        }
                        CloseConnectionAndWaitAgain();

                }
                return;
            }
            // Reached only when no stored image could be loaded, so there is nothing to compare
            // against and the session ends.
            AppendStringToGrid(last_dg_index, _TL("Errore caricamento eeprom dal database"));
            SetStatusString(last_dg_index, false);
            CloseConnectionAndWaitAgain();
            return;

        }
        /// <summary>
        /// Sends the panel only the EEPROM segments whose CRC differs from the local image. When
        /// optData is above 0, it first downloads the panel's user area and merges it into the
        /// local image, so that data is not overwritten. Segment selection relies on
        /// current_crclist, set just before this is called.
        /// </summary>
        private void UploadEEprom_STEP2()
        {
            // Fixed flags mapped to optData: both false gives 3, only setOraCentrale gives 2, only
            // loadUser gives 1, both true gives 0. With false and true here, optData is 2.
            bool loadUser = false;
            bool setOraCentrale = true;
            byte optData = 0;
            if (!loadUser && !setOraCentrale)
            {
                optData = 3;
            }
            else if (!loadUser && setOraCentrale)
            {
                optData = 2;
            }
            else if (loadUser && !setOraCentrale)
            {
                optData = 1;
            }
            // Panels whose software version is below this threshold cannot take option 2, so it
            // drops to 0 and the user-area step is skipped entirely.
            if (pa4.VersioneSwCentrale < 16937267 && optData == 2) optData = 0;
            if (optData > 0)
            {
                // The returned index is not stored here, but AddRowToDataGrid sets last_dg_index
                // itself, so the status call below still marks this row.
                AddRowToDataGrid(_TL("Lettura informazione dati utente"));
                Dictionary<int, int> info_crc;
                bool result;
                if (pa4.VersioneSwCentrale >= 16937267)
                {
                    result = pa4.GetUserArea2(out info_crc,optData);
                }
                else
                {
                    result = pa4.GetUserArea(out info_crc);
                }
                SetStatusString(last_dg_index, result);
                if (result)
                {
                    last_dg_index = AddRowToDataGrid(_TL("Download dati utente"));
                    // Used synchronously, with true and no callbacks: the result is read back
                    // through GetSyncResult instead.
                    ProtocolloA4.ReciveData sync_request = new ProtocolloA4.ReciveData(pa4,
                                                                                        pa4.GetConnection().ReceiveTimeout,
                                                                                        true,
                                                                                        info_crc,
                                                                                        null,
                                                                                        null,
                                                                                        null);

                    Dictionary<int, byte[]> info_crc_sync = null;
                    ReciveStatus result_s;
                    sync_request.GetSyncResult(out info_crc_sync, out result_s);
                    if (result_s == ReciveStatus.Completed)
                    {
                        // Each downloaded block is written into a byte copy of the image at its
                        // start address, and bytes past the end are dropped. For example, a
                        // 1000-byte image and an 8-byte block at 996 copy only 4 bytes. The image
                        // is then reloaded from the merged bytes.
                        byte[] ram_st = current_eeprom.ToByteArray();
                        foreach (int key in info_crc_sync.Keys)
                        {
                            for (int i = 0; i < info_crc_sync[key].Length; i++)
                            {
                                if (key + i < ram_st.Length)
                                {
                                    ram_st[key + i] = info_crc_sync[key][i];
                                }
                            }
                        }
                        current_eeprom.FromByteArray(ram_st, 0);
                    }
                    else
                    {
                        result = false;
                    }
                    SetStatusString(last_dg_index, (result_s == ReciveStatus.Completed));
                }

                if (!result)
                {
                    last_dg_index = AddRowToDataGrid(_TL("Si è verificato un errore durante la lettura delle informazioni utente"));
                    CloseConnectionAndWaitAgain();
                    return;
                }
            }
            
            // Both CRC maps must have the same number of segments; otherwise segment keys cannot
            // be matched and the session ends.
            Dictionary<ushort, ushort> crclist = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
            if (crclist.Count != current_crclist.Count)
            {
                last_dg_index = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(last_dg_index, false);
                CloseConnectionAndWaitAgain();
                return;
            }
            Byte[] ram_img = current_eeprom.ToByteArray();
            Dictionary<int, byte[]> to_write = new Dictionary<int, byte[]>();
            // A segment is sent if the panel lacks its key or reports another CRC. Its address is
            // key times the segment size, and the last segment is clipped to ByteCount. For
            // example, size 64, ByteCount 1000 and key 15 give start 960 and end 1000, a 40-byte
            // piece.
            foreach (ushort key in crclist.Keys)
            {
                if (!current_crclist.ContainsKey(key) || current_crclist[key] != crclist[key])
                {
                    int len = pa4.DimensioneSegmento;
                    int start_address = ((int)key * pa4.DimensioneSegmento);
                    int end_address = start_address + len;
                    if (current_eeprom.ByteCount < end_address)
                    {
                        end_address = current_eeprom.ByteCount;
                    }
                    byte[] piece = new byte[end_address - start_address];
                    for (int i = 0; i < (end_address - start_address); i++)
                    {
                        piece[i] = ram_img[start_address + i];
                    }
                    to_write.Add(start_address, piece);
                }
            }
            last_dg_index = AddRowToDataGrid(_TL("Invio EEProm alla centrale")+" ["+to_write.Count +" "+_TL("segmenti")+ "]");
            // Asynchronous send: verification continues in OnSendData_End, and failures arrive in
            // OnSendData_Error.
            new ProtocolloA4.SendData(pa4,
                                                  pa4.GetConnection().ReceiveTimeout,
                                                 false, to_write,
                                                 new ProtocolloA4.SendData.OnProgress(OnSendData_Progess),
                                                 new ProtocolloA4.SendData.OnEndedBytes(OnSendData_End),
                                                 new ProtocolloA4.SendData.OnError(OnSendData_Error));
            return;

        }
        /// <summary>
        /// Same segment selection as the upload, but it records start address and length instead of
        /// bytes and asks the panel for those ranges. OnRequestData_End merges and verifies the
        /// result.
        /// </summary>
        private void DownloadEEprom_STEP2()
        {
            Dictionary<ushort, ushort> crclist = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
            if (crclist.Count != current_crclist.Count)
            {
                last_dg_index = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(last_dg_index, false);
                CloseConnectionAndWaitAgain();
                return;
            }
            Dictionary<int, int> to_write = new Dictionary<int, int>();
            foreach (ushort key in crclist.Keys)
            {
                if (!current_crclist.ContainsKey(key) || current_crclist[key] != crclist[key])
                {
                    int len = pa4.DimensioneSegmento;
                    int start_address = ((int)key * pa4.DimensioneSegmento);
                    int end_address = start_address + len;
                    if (current_eeprom.ByteCount < end_address)
                    {
                        end_address = current_eeprom.ByteCount;
                    }
                    to_write.Add(start_address, end_address - start_address);
                }
            }
            last_dg_index = AddRowToDataGrid(_TL("Lettura EEProm centrale") + " [" + to_write.Count + " " + _TL("segmenti") + "]");
            new ProtocolloA4.ReciveData(pa4,
                                      pa4.GetConnection().ReceiveTimeout,
                                      false,
                                     to_write,
                                     new ProtocolloA4.ReciveData.OnProgress(OnRequestData_Progess),
                                     new ProtocolloA4.ReciveData.OnEndedBytes(OnRequestData_End),
                                     new ProtocolloA4.ReciveData.OnError(OnRequestData_Error));

        }
        /// <summary>
        /// Percentage of segments received: 100 times the count, divided by LunghezzaEEprom /
        /// DimensioneSegmento in integer arithmetic. For example, 4096 / 64 gives 64 segments, and
        /// 16 received give 25; SetProgressBar clamps the value to 0..100.
        /// </summary>
        private void OnRequestCRC_Progess(int numSeg_recived)
        {
            if (pa4 != null)
            {
                if (pa4.DimensioneSegmento > 0)
                {
                    int n_seg_tot = pa4.LunghezzaEEprom / pa4.DimensioneSegmento;
                    int perc = (100 * numSeg_recived) / (n_seg_tot);
                    SetProgressBar(last_dg_index, perc);
                }

            }
        }
        /// <summary>
        /// The CRC list is accepted only when it has exactly as many entries as the local image has
        /// segments of the panel's size. Only then is it stored and the step chosen by tipoOp
        /// started.
        /// </summary>
        private void OnRequestCRC_End(Dictionary<ushort, ushort> result, ReciveStatus reciveStatus)
        {
            Console.WriteLine("Lette "+result.Count+" coppie segmento/crc");
            if (result.Count == current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
            {
                SetStatusString(last_dg_index, true);

                current_crclist = result;
                if (tipoOp == TipoOperazione.UploadEEprom)
                {
                    UploadEEprom_STEP2();
                }
                if (tipoOp == TipoOperazione.DownloadEEprom)
                {
                    DownloadEEprom_STEP2();
                }
            }
            else
            {
                SetStatusString(last_dg_index, false);
                last_dg_index = AddRowToDataGrid(_TL("il numero dei segmenti non corrisponde a quelli previsti"));
                SetStatusString(last_dg_index, false);
                CloseConnectionAndWaitAgain();
            }
        }
        /// <summary>
        /// A null description is ignored; only a non-null one fails the row and closes the session.
        /// </summary>
        private void OnRequestCRC_Error(string descrizione_errore)
        {
            if (descrizione_errore != null)
            {
                AppendStringToGrid(last_dg_index, descrizione_errore);
                SetStatusString(last_dg_index, false);
                CloseConnectionAndWaitAgain();
            }
        }
        private void OnRequestData_Progess(int percentuale_invio)
        {
            SetProgressBar(last_dg_index, percentuale_invio);
        }
        private void OnRequestData_Error(string descrizione_errore)
        {
            AppendStringToGrid(last_dg_index, descrizione_errore);
            SetStatusString(last_dg_index, false);
            CloseConnectionAndWaitAgain();
        }
        /// <summary>
        /// Merges the received blocks into the image and recomputes every segment CRC. Any segment
        /// still different from the panel's list counts as corrupt. Only when none are corrupt is
        /// the image saved to the database as a new record; the connection closes either way.
        /// </summary>
        private void OnRequestData_End(Dictionary<int, byte[]> ack_pack, ReciveStatus reciveStatus)
        {
            SetStatusString(last_dg_index, true);
            last_dg_index = AddRowToDataGrid(_TL("Verifica dati letti dalla centrale..."));
            Byte[] ram_img = current_eeprom.ToByteArray();
            foreach (int indirizzo in ack_pack.Keys)
            {
                for (int i = 0; i < ack_pack[indirizzo].Length; i++)
                {

                    if (indirizzo + i < ram_img.Length)
                    {
                        ram_img[indirizzo + i] = ack_pack[indirizzo][i];
                    }

                }
            }
            current_eeprom.FromByteArray(ram_img, 0);
            bool esito_globale = false;
            Dictionary<ushort, ushort> crclist = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
            if (crclist.Count != current_crclist.Count)
            {
                last_dg_index = AddRowToDataGrid(_TL("Errore controllo CRC"));
                SetStatusString(last_dg_index, false);
                CloseConnectionAndWaitAgain();
                return;
            }
            Dictionary<int, int> non_ack_pack_st = new Dictionary<int, int>();
            foreach (ushort key in crclist.Keys)
            {
                if (!current_crclist.ContainsKey(key) || current_crclist[key] != crclist[key])
                {
                    int len = pa4.DimensioneSegmento;
                    int start_address = ((int)key * pa4.DimensioneSegmento);
                    int end_address = start_address + len;
                    if (current_eeprom.ByteCount < end_address)
                    {
                        end_address = current_eeprom.ByteCount;
                    }
                    non_ack_pack_st.Add(start_address, end_address - start_address);
                }
            }
            Console.WriteLine(non_ack_pack_st.Count.ToString());
            if (non_ack_pack_st.Count == 0)
            {
                SetStatusString(last_dg_index, true);
                esito_globale = true;
            }
            else
            {
                AppendStringToGrid(last_dg_index, " " + non_ack_pack_st.Count + " " + _TL("pacchetti corrotti"));
                SetStatusString(last_dg_index, false);
                esito_globale = false;
            }
            current_eeprom.FromByteArray(ram_img, 0);
            if (esito_globale)
            {
                current_eeprom.SaveToDB(current_codice_cliente, current_codice_centrale, current_versione_eeprom, _TL("Salvataggio automatico a seguito di lettura eeprom centrale"), true);
            }
            CloseConnectionAndWaitAgain();
        }
        private void OnSendData_Progess(int percentuale_invio)
        {
            SetProgressBar(last_dg_index, percentuale_invio);
        }
        /// <summary>
        /// Any unacknowledged packet fails the row. Otherwise the panel's global CRC is requested,
        /// retried once after a one-second pause, and compared with the local image's GetGCRC; the
        /// row is OK only when they match.
        /// </summary>
        private void OnSendData_End(Dictionary<int, int> non_ack_pack, ReciveStatus reciveStatus)
        {

            SetProgressBar(last_dg_index, 100);
            last_dg_index = AddRowToDataGrid(_TL("Verifica dati scritti sulla centrale..."));
            bool esito_globale = false;
            Console.WriteLine(non_ack_pack.Count.ToString());
            if (non_ack_pack.Count > 0)
            {
                AppendStringToGrid(last_dg_index, " " + non_ack_pack.Count + " " + _TL("pacchetti corrotti"));
            }
            else
            {
                ushort CRC16;
                bool result_global = pa4.RequestGlobalCRC(out CRC16);
                if (!result_global)
                {
                    Thread.Sleep(1000);
                    result_global = pa4.RequestGlobalCRC(out CRC16);
                }
                if (result_global)
                {
                    esito_globale = current_eeprom.GetGCRC() == CRC16;
                }

            }
            SetStatusString(last_dg_index, esito_globale);
            CloseConnectionAndWaitAgain();
        }
        private void OnSendData_Error(string descrizione_errore)
        {
            AppendStringToGrid(last_dg_index, descrizione_errore);
            SetStatusString(last_dg_index, false);
            CloseConnectionAndWaitAgain();

        }
        /// <summary>
        /// Needs both a port and a baud rate. Start stays disabled afterwards, because listening
        /// restarts after each session until the form closes. The port key is the DeviceID or the
        /// port name, depending on how the list was built.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (cmbOptModCOM.SelectedItem != null && this.cmbOptModBaud.SelectedItem != null)
            {
                btnStart.Enabled = false;
                string com = ((CmbItem)cmbOptModCOM.SelectedItem).chiave.ToString();
                int baud = (int)cmbOptModBaud.SelectedItem;
                last_dg_index = AddRowToDataGrid(string.Format(_TL("Apertura porta {0} in corso..."), com));

                current_port_com = com;
                current_baudrate = baud;
                StartWaiting();
            }

        }
        /// <summary>
        /// The event handler is attached before StartCallListener, so events raised by the new
        /// listener reach OnConnectEven. The same port and baud rate are reused for every session.
        /// </summary>
        private void StartWaiting()
        {
            mc = new ModemConnection(current_port_com, current_baudrate, "");
            mc.SetEvent(new IConnectable.OnProgress(OnConnectEven));
            mc.StartCallListener();
        }

        /// <summary>
        /// Tears down without listening again, then sets the flag. The flag must come after the
        /// call, because setting it first would make CloseConnectionAndWaitAgain return at once.
        /// </summary>
        private void FrmRemoteConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            if (!closing_manual)
            {
                Cursor.Current = Cursors.WaitCursor;
                 Console.WriteLine("Closing");
                 CloseConnectionAndWaitAgain(false);
                 closing_manual = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same teardown as FormClosing, but the flag is already set when Close runs, so the
        /// FormClosing handler skips a second teardown.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Console.WriteLine("Closing");
            CloseConnectionAndWaitAgain(false);
            closing_manual = true;
            this.Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Adds one row to log_remote_r with a millisecond timestamp, the current client and panel
        /// codes (0 before the first handshake) and the trimmed text.
        /// </summary>
        private void LogOnDb(string testo)
        {
            QParam pp = new QParam();
            pp.Add("Timestamp", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            pp.Add("CodiceCliente", current_codice_cliente);
            pp.Add("CodiceCentrale", current_codice_centrale);
            pp.Add("Descrizione", testo.Trim());
            qbb.Insert("log_remote_r", pp);
        }

        #region Esecuzione Calback
        delegate int AddRowToDataGridCallBack(string testo);
        /// <summary>
        /// From another thread it re-invokes itself on the UI thread and returns that call's index.
        /// On the UI thread it adds a row with progress 0, refreshes, pumps messages and logs the
        /// text to the database. On failure it returns the previous last_dg_index.
        /// </summary>
        private int AddRowToDataGrid(string testo)
        {
            try
            {
                if (dgSync.InvokeRequired)
                {
                    AddRowToDataGridCallBack d = new AddRowToDataGridCallBack(AddRowToDataGrid);
                    return ((int)Invoke(d, new object[] { testo }));
                }
                else
                {
                    Program.gestoreLog.WriteLine(testo);
                    lock (dgSync)
                    {
                        try
                        {
                            last_dg_index = dgSync.Rows.Add();
                            dgSync[dgv_operazione.Index, last_dg_index].Value = testo;
                            // Starting at 0 keeps SetProgressBar's (int) cast of this cell valid.
                            dgSync[dgv_avanzamento.Index, last_dg_index].Value = 0;
                            dgSync.Refresh();
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    }
                    LogOnDb(testo);

                    return last_dg_index;
                }
            }
            catch
            {
                return last_dg_index;
            }
        }


        delegate void SetStatusStringCallBack(int nr, bool status);
        /// <summary>
        /// The cell Tag marks a row already finalised. Only the first call adds the OK or NON OK
        /// suffix, the colour and progress 100 or 0; later calls append nothing but still scroll to
        /// the row and log it. An index past the last row is ignored.
        /// </summary>
        private void SetStatusString(int nr, bool status)
        {
            try
            {
                if (dgSync.InvokeRequired)
                {
                    SetStatusStringCallBack d = new SetStatusStringCallBack(SetStatusString);
                    Invoke(d, new object[] { nr, status });
                }
                else
                {
                    lock (dgSync)
                    {
                        try
                        {
                            if (dgSync.Rows.Count > nr)
                            {
                                string suffisso = "";
                                if (status)
                                {
                                    if (dgSync[dgv_operazione.Index, nr].Tag == null)
                                    {
                                        dgSync[dgv_operazione.Index, nr].Tag = true;
                                        SetProgressBar(nr, 100);
                                        suffisso = "   " + _TL("OK");
                                        dgSync[dgv_operazione.Index, nr].Style.ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                else
                                {
                                    if (dgSync[dgv_operazione.Index, nr].Tag == null)
                                    {
                                        dgSync[dgv_operazione.Index, nr].Tag = true;
                                        SetProgressBar(nr, 0);
                                        suffisso = "   " + _TL("NON OK");
                                        dgSync[dgv_operazione.Index, nr].Style.ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                                dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + suffisso;
                                Program.gestoreLog.WriteLine(dgSync[dgv_operazione.Index, nr].Value.ToString());
                                dgSync.Refresh();
                                dgSync.FirstDisplayedScrollingRowIndex = nr;
                                Application.DoEvents();
                                LogOnDb(dgSync[dgv_operazione.Index, nr].Value.ToString());
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }
        delegate void AppendStringToGridCallBack(int nr, string str);
        /// <summary>
        /// Appends str to the row text. Logging sits outside the inner try, so an index past the
        /// last row throws there, and the outer catch swallows it.
        /// </summary>
        private void AppendStringToGrid(int nr, string str)
        {
            try
            {
                if (dgSync.InvokeRequired)
                {
                    AppendStringToGridCallBack d = new AppendStringToGridCallBack(AppendStringToGrid);
                    Invoke(d, new object[] { nr, str });
                    return;
                }
                else
                {
                    lock (dgSync)
                    {
                        try
                        {
                            if (dgSync.Rows.Count > nr)
                            {

                                dgSync[dgv_operazione.Index, nr].Value = dgSync[dgv_operazione.Index, nr].Value.ToString() + str;
                            }
                        }
                        catch
                        {
                        }
                        LogOnDb(dgSync[dgv_operazione.Index, nr].Value.ToString());
                    }
                }
            }
            catch
            {

            }
        }
        delegate void SetProgressBarCallBack(int numero_riga_dg, int perc);
        /// <summary>
        /// Values are clamped to 0..100, and the cell is written only when it changes. The cell is
        /// read before the row-count check, so an index past the last row throws and is swallowed
        /// by the outer catch.
        /// </summary>
        private void SetProgressBar(int numero_riga_dg, int perc)
        {
            

            try
            {
                if (dgSync.InvokeRequired)
                {
                    SetProgressBarCallBack d = new SetProgressBarCallBack(SetProgressBar);
                    Invoke(d, new object[] { numero_riga_dg, perc });
                    return;
                }
                else
                {
                    lock (dgSync)
                    {
                        if ((int)dgSync[dgv_avanzamento.Index, numero_riga_dg].Value != perc)
                        {
                            if (dgSync.Rows.Count > numero_riga_dg)
                            {
                                if (perc < 0) perc = 0;
                                if (perc > 100) perc = 100;
                                dgSync[dgv_avanzamento.Index, numero_riga_dg].Value = perc;
                                dgSync.Refresh();
                                Application.DoEvents();
                            }

                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Opens the history form modally, with the same skin and translation applied as other
        /// forms.
        /// </summary>
        private void btnStorico_Click(object sender, EventArgs e)
        {
            FrmRemoteConnectStorico f = new FrmRemoteConnectStorico();
            Program.gestoreSkin.ApplyToForm(f);
            Program.gestoreLingua.TranslateForm(f);
            f.ShowDialog();
        }

        /// <summary>
        /// Toggling the checkbox switches between the WMI list and the plain port-name list.
        /// </summary>
        private void chkAllModem_CheckedChanged(object sender, EventArgs e)
        {
            CaricaListaCom();
        }
        /// <summary>
        /// Writes one serialized line per event to
        /// .\RemoteConnection\&lt;yyyyMMdd&gt;\&lt;client&gt;_&lt;panel&gt;\&lt;HHmmss&gt;.memdump,
        /// creating the folder if needed. The file path is then logged to the database with an @@
        /// prefix.
        /// </summary>
        private void MemorizzaMemoriaEventi(ProtocolloA4.EventoMemoria[]eventi)
        {
            string dirname = ".\\RemoteConnection\\" +
                         DateTime.Now.ToString("yyyyMMdd") +
                            "\\" + current_codice_cliente +"_"+ current_codice_centrale + "\\";
            if (!Directory.Exists(dirname))
            {
                Directory.CreateDirectory(dirname);
            }
            dirname += DateTime.Now.ToString("HHmmss") + ".memdump";
          
            using (StreamWriter sw = new StreamWriter(dirname))
            {
                last_dg_index = AddRowToDataGrid(_TL("Salvataggio eventi memoria in corso..."));
                bool esito_globale = true;

                foreach (ProtocolloA4.EventoMemoria s in eventi)
                {
                    sw.WriteLine(s.SerializeToString());
                }
                SetStatusString(last_dg_index, esito_globale);
            }
            string ris = _TL("Scarico memoria eventi avvenuto con successo");
            last_dg_index = AddRowToDataGrid(ris);
            SetStatusString(last_dg_index, true);
            LogOnDb("@@"+ris+" <"+dirname+">");
        }
    }
}
