/*
 * Uploads the wizard's EEPROM image to a panel over USB as a chain of steps driven by protocol
 * callbacks. SetParams builds the image and a ProtocolloA4 on the wizard's USB connection, then
 * SyncEEprom_STEP1 opens the session by polling a status field that the connection callbacks set,
 * and requests the per-segment CRC list. OnRequestCRC_End hands a complete list to
 * UploadEEprom_STEP2, which merges user data read from the panel into the image and collects only
 * the segments whose CRCs differ. On Raptor and Esprit it also checks and queues sensor data, then
 * starts SendData. OnSendData_End checks the global CRC, closes the session and, on success, saves
 * and enables Next; failures are reported through SetStatusString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaTix;

using CoreLib;
using CoreLib.EEProm;
using CoreLib.Connections;
using Xtream.EEprom;

namespace Jalranex.Wixard.Pages
{
    /// <summary>
    /// Descrizione di riepilogo per pageTrasferimentoUsb.
    /// </summary>
    public class pageTrasferimentoUsb : UserControl, IWixardCtrl
    {
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, string> ht_value;
        /// <summary>
        /// Set only when the panel-type mismatch sends the user to NEW_CLI; it suppresses the
        /// power-cycle warning in OnPrev, since that path already showed its own message.
        /// </summary>
        bool hide_popup_fix;
        List<IConnectable.TipoEvento> lst_eventi_conn = new List<IConnectable.TipoEvento>();

        // Stati eventi connessione
        int esitoConnessione = 0;
        ProtocolloA4 pa4 = null;
        ProtocolloA4.StabilisciConnessione_Async stabilisciConnessioneAsync;
        ProtocolloA4.RequestCRCList reqCRC;
        ProtocolloA4.SendData sendD;
        ProtocolloA4.ReciveData reciveD;
        ProtocolloA4.ReciveEEprom reciveE;
        EEProm current_eeprom;
        /// <summary>
        /// Per-segment CRCs reported by the panel, keyed by segment number; null until
        /// OnRequestCRC_End accepts a list of the expected size.
        /// </summary>
        Dictionary<ushort, ushort> crc_list = null;
        int row_getcrc;
        int row_read_bchunk;

        string str_codice_accesso;
        string str_codice_programmazione;
        // texts
        string _TL(string s) { return Program.gestoreLingua.GetStaticTranslation(s); }

        public enum TipoEvento { GENERIC, SPOT_READY, SYNC_DOWN_OK, SYNC_UP_OK }
        public delegate void OnProgress(TipoEvento t, ProtocolloA4 pa4);
        public OnProgress onP;
        private System.Windows.Forms.ProgressBar pgProg;
        private System.Windows.Forms.Label lblProgUsb;
        private System.Windows.Forms.Label lblTrasfErr;
        private System.Windows.Forms.Label lblInfoTrasf;
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private IContainer components = null;

        public pageTrasferimentoUsb()
        {
            //
            // Necessario per il supporto della finestra di progettazione
            //
            InitializeComponent();
        }

        /// <summary>
        /// Both buttons are disabled before the transfer starts; Back comes back through
        /// SafeCloseConnection or an error status, and Next only after a verified upload.
        /// </summary>
        public void SetParams(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, string> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;

            frmWix.SetPrevButtonStatus(false);
            frmWix.SetNextButtonStatus(false);
            WixardEEprom wee = new WixardEEprom(frmWix, ht_value);
            current_eeprom = wee.GetEEprom();
            // Any exception from building ProtocolloA4 or from the synchronous part of step 1 is
            // shown as a PA4-layer error with its message, and the session is closed.
            try
            {
                pa4 = new ProtocolloA4(frmWix.GetUsbConnection());
                SyncEEprom_STEP1();
            }
            catch(Exception ex)
            {
                SetStatusString(_TL("Errore sullo strato PA4") + "[" + ex.Message + "]", false);
                SafeCloseConnection();
            }
            
        }

        /// <summary>
        /// Closing here ends the panel session before the wizard moves on.
        /// </summary>
        public bool OnNext()
        {
            // annulla le ultime connessioni
            SafeCloseConnection();
            return true;
        }

        public bool OnPrev()
        {
            // annulla le ultime connessioni
            SafeCloseConnection();
            // The power-cycle instructions appear whenever the wizard still holds a USB connection
            // object, unless the NEW_CLI redirect already explained the failure.
            if (frmWix.GetUsbConnection() != null && !hide_popup_fix)
            {
                MessageBox.Show(_TL("Si è verificato un errore di comunicazione con la centrale.\nSegui le segeunti istruzioni prima di premere OK.\n\n1) Togli completamente alimentazione dalla centrale\n2) Sconnetti il cavo USB\n3) Dai alimentazione alla centrale\n4) Connetti il cavo USB"), _TL("Errore USB"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }

        private void SyncEEprom_STEP1()
        {
            if (pa4 == null)
            {
                SetStatusString(_TL("Errore sullo strato PA4"),false);
                return;
            }
            // 2 means pending: onConnessioneStabilita sets 1 and onErroreConnessione stores its
            // error code, and either change ends the wait loop below.
            esitoConnessione = 2;
            SetStatusString(_TL("Connessione alla centrale..."), true);
            // 0) stabilisce la connessione con la centrale, imposta il trasferimento della eeprom completa etc
            int cod_centrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCentrale));
            int cod_cliente = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.CodiceCliente));
            int vers_centrale = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale));
            // A stored EEPROM sync version of 0 falls back to the panel version for the connection
            // request.
            int vers_eep = QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.versioneEepromSync));
            if (vers_eep == 0)
            {
                vers_eep = vers_centrale;
            }
            stabilisciConnessioneAsync = new ProtocolloA4.StabilisciConnessione_Async(cod_cliente, cod_centrale, vers_eep,
                0, 0, pa4, pa4.GetConnection().ReceiveTimeout, onConnessioneStabilita, onErroreConnessione);
            // Waits on the calling thread in 150 ms steps, pumping window messages with DoEvents;
            // the loop exits only after one of the two callbacks changes the value from 2.
            while (esitoConnessione == 2)
            {
                System.Threading.Thread.Sleep(150);
                Application.DoEvents();
            }
            int esito = esitoConnessione;
            // A panel reporting RealTimeOnly is treated as failure code -4, whatever the callback
            // returned.
            if (pa4.RealTimeOnly)
            {
                esito = -4;
            }
            bool connessione_ok = (esito == 1);
            // This test reads the raw callback value, not esito, so a -6 result proceeds even when
            // RealTimeOnly has turned esito into -4.
            if (esitoConnessione == -6)
                connessione_ok = true;  //override in quanto in questo caso l'errore non va bloccato a priori, per permettere di proseguire con l'upload URGENTE
            if (!connessione_ok)
            {
                string erstr = _TL("Errore durante la connessione.")+"\n";
                erstr += _TL(pa4.getErrorConnectionString(esito));
                // After the redirect to NEW_CLI, execution still falls through to show the error
                // text and return.
                if (esito == -1)
                {
                    //region errore di versione PCs (UTENTE)
                    MessageBox.Show(_TL("Si è verificato un errore.\nIl tipo di  centrale selezionata non è quella che stiamo programmando.\nE’ necessario creare un nuovo cliente e selezionare il tipo di centrale corretto."), _TL("Attenzione"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    hide_popup_fix = true;
                    SafeCloseConnection();
                    frmWix.LoadPage(WixardMain.PageName.NEW_CLI);
                    //endregion
                }
                // Code -3 toggles the stored sync version: "512" becomes "256", and any other
                // stored value becomes "512", so the next attempt uses the other size.
                if (esitoConnessione == -3)
                {
                    //region errore di versione centrale, cambio versione eeprom
                    string vEepValue = frmWix.GetValue(WixardMain.ValuesKey.versioneEepromSync);
                    string nVEepValue = vEepValue == "512" ? "256" : "512";
                    Console.WriteLine("errore sync causa versione eeprom [esitoConnessione == -3]. Versione attuale {0}, passo alla versione {1}", vEepValue, nVEepValue);
                    if (vEepValue == "512")
                    {
                        frmWix.SetValue(WixardMain.ValuesKey.versioneEepromSync, "256");
                    }
                    else
                    {
                        frmWix.SetValue(WixardMain.ValuesKey.versioneEepromSync, "512");
                    }
                    erstr += "\n" + _TL("Wixard: necessario nuovo tentativo con versione eeprom diversa");
                    //endregion
                }
                SetStatusString(erstr, false);
                return;
            }
            // Step 1 ends by starting the CRC-list request with a 60000 timeout; OnRequestCRC_End
            // continues with step 2, and OnRequestCRC_Error reports failures.
            SetStatusString(_TL("Richiesta CRC segmenti EEPROM..."), true);
            // 1) Richiede l'elenco dei crc dei segmenti....
            reqCRC = new ProtocolloA4.RequestCRCList(pa4, 60000, false, OnRequestCRC_Progess, OnRequestCRC_End, OnRequestCRC_Error);
        }

        /// <summary>
        /// Runs synchronously inside the CRC end callback and reads crc_list, so it must only be
        /// called after OnRequestCRC_End has stored that list.
        /// </summary>
        private void UploadEEprom_STEP2()
        {
            // 0) controllo se la centrale in auto inserimento e verifico presenza dati utente
            byte checkType = 2;  // 0 -> niente, 1 -> tutto in flag,  2 -> tutto in combinazione, 3 -> un po in flag un po in combinazione
            // Xtream panels whose software version is below this threshold skip the user-data read
            // entirely.
            if (frmWix.isXtream && pa4.VersioneSwCentrale < 16937267L)
            {
                checkType = 0;
            }
            if (checkType > 0)
            {
                SetStatusString(_TL("Lettura informazione dati utente"), true);
                Dictionary<int, int> addr_and_size;
                bool continue_check = true;
                // GetUserArea2 returns the address and length of each user-data block for the
                // given check type; false skips the download and reports an error.
                continue_check = pa4.GetUserArea2(out addr_and_size, checkType);
                if (continue_check)
                {
                    SetStatusString(_TL("Download dati utente"), true);
                    var reciveD = new ProtocolloA4.ReciveData(pa4, (int)pa4.GetConnection().ReceiveTimeout, true, addr_and_size, null, null, null);
                    ReciveStatus statusRet;
                    Dictionary<int, byte[]> addr_and_bytes = null;
                    reciveD.GetSyncResult(out addr_and_bytes, out statusRet);
                    if (statusRet == ReciveStatus.OK)
                    {
                        // Downloaded bytes overwrite the local image at their addresses, and bytes
                        // past the image end are dropped: a 4-byte block at Length-2 writes only
                        // its first 2 bytes.
                        byte[] cur_ee = current_eeprom.ToByteArray();
                        foreach (var a in addr_and_bytes.Keys)
                        {
                            for (int i = 0; i < addr_and_bytes[a].Length; i++)
                            {
                                if ((a + i) < cur_ee.Length)
                                    cur_ee[a + i] = addr_and_bytes[a][i];
                            }
                        }
                        current_eeprom.FromByteArray(cur_ee);
                    }
                    else
                    {
                        continue_check = false;
                    }
                }
                // An error here is shown but does not stop the upload; execution continues to the
                // segment comparison.
                if (!continue_check)
                {
                    SetStatusString(_TL("Si è verificato un errore durante la lettura delle informazioni utente"), false);
                }
            }

            // 1) recupero la lista dei segmenti con i rispettivi crc
            // dalla eeprom corrente (anche qui in base alla versione...)
            var cur_crc_list = current_eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
            // The local segment count must equal the panel's list size, or nothing is sent.
            if (cur_crc_list.Count != crc_list.Count)
            {
                SetStatusString(_TL("Errore controllo CRC"), false);
                return;
            }
            // 2) Per ogni segmento settato nella lista fa il confronto con il segmento corrente
            byte[] eep = current_eeprom.ToByteArray();

            Dictionary<int, byte[]> addr_and_bytes_toupdt = new Dictionary<int, byte[]>();

            foreach (ushort num_seg in cur_crc_list.Keys)
            {
                // A segment is resent when the panel lacks its number or its CRC differs. With
                // DimensioneSegmento 64, segment 3 covers bytes 192 to 255; for the last segment,
                // seg_end is clipped to ByteCount, so a shorter tail is sent.
                if (!crc_list.ContainsKey(num_seg) || crc_list[num_seg] != cur_crc_list[num_seg])
                {
                    // se è un diverso faccio spedizione al segmento corrente
                    int dimseg = pa4.DimensioneSegmento;
                    int seg_start = num_seg * pa4.DimensioneSegmento;
                    int seg_end = seg_start + dimseg;
                    if (current_eeprom.ByteCount < seg_end) seg_end = current_eeprom.ByteCount;
                    byte[] seg_to_send = new byte[seg_end - seg_start];
                    for (int i = 0; i < (seg_end - seg_start); i++)
                    {
                        seg_to_send[i] = eep[seg_start + i];
                    }
                    // Keys are segment start addresses; Dictionary.Add throws on a duplicate key,
                    // so the sensor addresses added later must not match any of them.
                    addr_and_bytes_toupdt.Add(seg_start, seg_to_send);
                }
            }

            if (frmWix.isRaptor || frmWix.isEsprit)
            {
                //region gestione EAP, SAT, SIL, TPAP, TPAV da inviare alla centrale
                bool continue_check = true;
                // Check type 8 asks for the sensor area addresses; an empty or failed result skips
                // this block and the changed segments are sent alone.
                byte checkTypeSensori = 8;
                Dictionary<int, int> addr_and_size;
                continue_check = pa4.GetUserArea2(out addr_and_size, checkTypeSensori);
                if (continue_check && addr_and_size.Count > 0)
                {
                    var reciveD = new ProtocolloA4.ReciveData(pa4, (int)pa4.GetConnection().ReceiveTimeout, true, addr_and_size, null, null, null);
                    ReciveStatus statusRet;
                    Dictionary<int, byte[]> addr_and_bytes = null;
                    reciveD.GetSyncResult(out addr_and_bytes, out statusRet);
                    if (statusRet != ReciveStatus.OK)
                    {
                        SetStatusString(_TL("Si è verificato un errore durante la lettura delle informazioni utente"), false);
                        return;
                    }
                    // initialBuffer holds the sensor bytes set in the wizard; it is read before
                    // SetDatiSensoriRaptor loads the panel's bytes, so that the two sets can be
                    // compared.
                    current_eeprom.InitDatiSensori();
                    var initialBuffer = current_eeprom.GetDatiSensori();
                    current_eeprom.SetDatiSensoriRaptor(addr_and_bytes);
                    // The stored mismatch snapshot is cleared first and filled only when the check
                    // below fails.
                    frmWix.SetValue(WixardMain.ValuesKey.SensTypeCentrale, "");
                    if (!CheckInfoSensoriCongruentiRaptor(initialBuffer, addr_and_bytes))
                    {
                        byte[] unfaithfulBuffer = current_eeprom.GetDatiSensoriRaptorAsArray();
                        frmWix.SetValue(WixardMain.ValuesKey.SensTypeCentrale, BitConverter.ToString(unfaithfulBuffer));
                        string msgSost = _TL("Attenzione");
                        MessageBox.Show(_TL("I modelli di sensori radio presenti in centrale non corrispondono esattamente a quelli impostati nel programma!") + "\n"
                            + _TL("E’ necessario correggere le differenze prima di procedere all’allineamento della centrale.")
                            + "\n" + _TL("Per visualizzare e correggere le differenze, andare alla pagina di “Programmazione sensori Radio”")
                            + "\n" + _TL("Altrimenti effettuare prima un “Allinea PC” per acquisire la situazione reale presente in centrale."), msgSost, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On a mismatch, the session is closed and the wireless-zone page is
                        // stored, saved and loaded; no data is sent.
                        SafeCloseConnection();
                        frmWix.SetValue(WixardMain.ValuesKey.PageName, WixardMain.PageName.ZONE_WIRELESS_PARAM.ToString());
                        frmWix.SaveToDb(true, false);
                        frmWix.LoadPage(WixardMain.PageName.ZONE_WIRELESS_PARAM);
                        return;
                    }
                    // When the sensor data agrees, the wizard's sensor bytes are queued with the
                    // changed segments.
                    foreach (int currAddr in initialBuffer.Keys)
                    {
                        addr_and_bytes_toupdt.Add(currAddr, initialBuffer[currAddr]);
                    }
                }
                //endregion
            }

            // 7) Fa l'upload dei segmenti da modificare
            SetStatusString(_TL("Invio EEProm alla centrale"), true);
            // SendData reports through OnSendData_Progess, OnSendData_End and OnSendData_Error.
            sendD = new ProtocolloA4.SendData(pa4, pa4.GetConnection().ReceiveTimeout, false, addr_and_bytes_toupdt, OnSendData_Progess, OnSendData_End, OnSendData_Error);
        }

        /// <summary>
        /// Stores the connection error code, which ends the wait loop in SyncEEprom_STEP1.
        /// </summary>
        private void onErroreConnessione(int tipoErrore)
        {
            esitoConnessione = tipoErrore;
        }

        /// <summary>
        /// Sets the success code 1, which ends the wait loop in SyncEEprom_STEP1.
        /// </summary>
        private void onConnessioneStabilita()
        {
            esitoConnessione = 1;
        }

        private void OnRequestCRC_Progess(int numSeg_recived)
        {
            if (pa4.DimensioneSegmento > 0)
            {
                int num_invii = pa4.LunghezzaEEprom / pa4.DimensioneSegmento;
            }
        }

        private void OnRequestCRC_End(Dictionary<ushort, ushort> result, ReciveStatus reciveStatus)
        {
            Console.WriteLine("Lette " + result.Count + " coppie segmento/crc");

            // The list is accepted only if it has exactly one entry per segment of the local image
            // at the panel's segment size; otherwise an error is shown and step 2 never runs.
            if (result.Count == current_eeprom.NumeroSegmenti(pa4.DimensioneSegmento))
            {
                crc_list = result;
                UploadEEprom_STEP2();
            }
            else
            {
                SetStatusString(_TL("il numero dei segmenti non corrisponde a quelli previsti"),false);
            }
        }

        /// <summary>
        /// Connection events are queued under a lock on the list itself, so they can be added from
        /// any thread.
        /// </summary>
        private void OnConnectEven(IConnectable.TipoEvento t)
        {
            lock (lst_eventi_conn) { lst_eventi_conn.Add(t); }
        }

        /// <summary>
        /// A null description is ignored, so no error text is shown in that case.
        /// </summary>
        private void OnRequestCRC_Error(string descrizione_errore)
        {
            if (descrizione_errore != null)
            {
                SetStatusString(descrizione_errore,false);
            }
        }

        private void OnSendData_Progess(int percentuale_invio)
        {
            SetProgressBar(percentuale_invio);
        }

        private void SetProgressBar(int percentuale_invio)
        {
            // Values outside 0..100 are ignored, since ProgressBar.Value throws outside the
            // default Minimum and Maximum.
            if (percentuale_invio >= 0 && percentuale_invio <= 100)
            {
                pgProg.Value = percentuale_invio;
            }
        }

        private void OnSendData_End(Dictionary<int, int> non_ack_pack, ReciveStatus reciveStatus)
        {
            // visualizzo la progressbar per messaggio conclusivo
            SetProgressBar(100);
            SetStatusString(_TL("Verifica dati scritti sulla centrale..."), true);
            bool verify = false;
            // controlla se ci sono pacchetti non trasferiti altrimenti fallisce....
            Console.WriteLine(non_ack_pack.Count.ToString());
            // Any unacknowledged packet fails the transfer without reading the global CRC.
            if (non_ack_pack.Count > 0)
            {
                SetStatusString(non_ack_pack.Count + " " + _TL("pacchetti corrotti"),false);
            }
            else
            {
                ushort gCRC;
                // The global CRC request is retried once after a one-second pause; if both
                // attempts fail, verify stays false.
                bool gOk= pa4.RequestGlobalCRC(out gCRC);
                if (!gOk)
                {
                    System.Threading.Thread.Sleep(1000);
                    gOk = pa4.RequestGlobalCRC(out gCRC);
                }

                if (gOk)
                {
                    // Success requires the panel's global CRC to equal the one computed from the
                    // local image.
                    verify = (current_eeprom.GetGCRC() == gCRC);
                }
            }

            // invio il comando di BYE
            SafeCloseConnection();

            // a questo punto restituisco true al chiamante
            if (verify)
            {
                // On success the current page is stored as TRASFERIMENTO and saved, Next is
                // enabled and Back disabled; this must follow SafeCloseConnection, which enables
                // Back.
                frmWix.SetValue(WixardMain.ValuesKey.PageName, WixardMain.PageName.TRASFERIMENTO.ToString());
                frmWix.SaveToDb(false, true, true);
                frmWix.SetNextButtonStatus(true);
                frmWix.SetPrevButtonStatus(false);
                lblProgUsb.Text = (_TL("Centrale programmata con successo"));
            }
            else
            {
                SetStatusString(_TL("Errore controllo CRC"), false);
            }
        }

        ///<summary>
        ///Scolleghiamo la connessione con la centrale
        ///</summary>
        private void SafeCloseConnection()
        {
            // Back is enabled before any call that could throw, so the user can leave even if
            // closing fails.
            frmWix.SetPrevButtonStatus(true);
            // BYE is sent only if IamConnected; after a 250 ms pause, EndConnection runs if
            // isConnected still holds. Exceptions are swallowed, so any failure path can call this
            // safely.
            try
            {
                if (pa4 != null && pa4.IamConnected)
                {
                    pa4.SendCmdBYE();
                }
                System.Threading.Thread.Sleep(250);
                if (pa4 != null && pa4.isConnected())
                {
                    pa4.EndConnection();
                }
            }
            catch
            {
            }
        }

        private void OnSendData_Error(string descrizione_errore)
        {
            SetStatusString(descrizione_errore,false);
        }

        /// <summary>
        /// imposta errore/stato nell'apposito campo in pagina e abilita/disabilita le azioni conseguenti
        /// </summary>
        /// <param name="str"></param>
        /// <param name="status">true per stato, false per errore</param>
        private void SetStatusString(string str, bool status)
        {
            // Errors replace the red label's text, show it, enable Back and append the retry hint;
            // status text only replaces lblInfoTrasf's text.
            if (!status)
            {
                this.lblTrasfErr.Text = str;
                lblTrasfErr.Show();
                frmWix.SetPrevButtonStatus(true);
                lblTrasfErr.Text += "\n" + _TL("Premere <indietro> per riprovare");
            }
            else
            {
                lblInfoTrasf.Text = str;
            }
        }

        /// <summary>
        /// Check se i sensori che sono stati programmati tramite Wixard, corrispondono a quelli in eeprom della centrale
        /// </summary>
        /// <param name="src" >
        ///     indirizzi e bytes impostati tramite wixard
        /// </param>
        /// <param name="dst" >
        ///     indirizzi e bytes della centrale
        /// </param>
        /// <returns>
        ///     esito del confronto
        /// </returns>
        bool CheckInfoSensoriCongruentiRaptor(Dictionary<int, byte[]> src, Dictionary<int, byte[]> dst)
        {
            // Panel sensor data that is missing, empty or all zero counts as congruent.
            if (this.DatiSensoriNull(dst))
            {
                return true;
            }
            byte[] srcByte = current_eeprom.GetDatiSensoriAsArray(src);
            byte[] dstBytes = current_eeprom.GetDatiSensoriAsArray(dst);
            // The comparison covers the shorter array, capped at 144 bytes when the panel version
            // is 256. A difference counts only where the panel byte is non-zero: src 1,2,3 against
            // dst 1,0,4 passes index 1 but fails at index 2.
            int controlLenght = srcByte.Length <= dstBytes.Length
                ? srcByte.Length : dstBytes.Length;
            // max index: 144
            if (CalvaTix.QConvert.GetIntOrZero(frmWix.GetValue(WixardMain.ValuesKey.VersioneCentrale)) == 256)
            {
                controlLenght = controlLenght > 144
                    ? 144 : controlLenght;
            }
            for (int idx = 0; idx < controlLenght; idx++)
            {
                // solo se sono scritta su eeprom(>0), confronto i bytes
                if (srcByte[idx] != dstBytes[idx] && dstBytes[idx] != 0)
                {
                    return false;
                }
            }
            return true;
        }

        private bool DatiSensoriNull(Dictionary<int, byte[]> datiSens)
        {
            // Null or empty input counts as null, and so does input whose arrays hold only zero
            // bytes.
            if (datiSens == null || datiSens.Count == 0)
            {
                return true;
            }

            foreach (int key in datiSens.Keys)
            {
                foreach (byte b in datiSens[key])
                {
                    if (b != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #region Codice generato da Progettazione componenti
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione.
        /// Non modificare il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.pgProg = new System.Windows.Forms.ProgressBar();
            this.lblProgUsb = new System.Windows.Forms.Label();
            this.lblTrasfErr = new System.Windows.Forms.Label();
            this.lblInfoTrasf = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pgProg
            // 
            this.pgProg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgProg.Location = new System.Drawing.Point(6, 106);
            this.pgProg.Name = "pgProg";
            this.pgProg.Size = new System.Drawing.Size(505, 40);
            this.pgProg.TabIndex = 0;
            // 
            // lblProgUsb
            // 
            this.lblProgUsb.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProgUsb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgUsb.Location = new System.Drawing.Point(0, 0);
            this.lblProgUsb.Name = "lblProgUsb";
            this.lblProgUsb.Size = new System.Drawing.Size(514, 38);
            this.lblProgUsb.TabIndex = 5;
            this.lblProgUsb.Text = "Avanzamento programmazione...";
            // 
            // lblTrasfErr
            // 
            this.lblTrasfErr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTrasfErr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTrasfErr.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrasfErr.ForeColor = System.Drawing.Color.Red;
            this.lblTrasfErr.Location = new System.Drawing.Point(6, 149);
            this.lblTrasfErr.Name = "lblTrasfErr";
            this.lblTrasfErr.Size = new System.Drawing.Size(505, 214);
            this.lblTrasfErr.TabIndex = 6;
            this.lblTrasfErr.Visible = false;
            // 
            // lblInfoTrasf
            // 
            this.lblInfoTrasf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInfoTrasf.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfoTrasf.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTrasf.Location = new System.Drawing.Point(0, 38);
            this.lblInfoTrasf.Name = "lblInfoTrasf";
            this.lblInfoTrasf.Size = new System.Drawing.Size(514, 65);
            this.lblInfoTrasf.TabIndex = 7;
            this.lblInfoTrasf.Visible = false;
            // 
            // pageTrasferimentoUsb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInfoTrasf);
            this.Controls.Add(this.lblTrasfErr);
            this.Controls.Add(this.lblProgUsb);
            this.Controls.Add(this.pgProg);
            this.Name = "pageTrasferimentoUsb";
            this.Size = new System.Drawing.Size(514, 395);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
