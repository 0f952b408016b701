/*
 * A Windows Forms dialog that updates the firmware of wireless devices over a USB link driven by
 * ProtocolloA4. The constructor fills the satellite combo from EEPROM touch-code data, then
 * FindFileInfo asks the connected unit for the name of the loaded firmware file. Every device
 * exchange is deferred: getConnection stores a callback in onConnectEvt and starts tmr_chk_usb,
 * and each tick polls for a USB connection, builds pa4 once one exists and runs the stored
 * callback. Choosing a satellite fills the device combo from the touch-code and sensor-type
 * tables, and btnGo runs UpgradeFW, whose end and error callbacks close the connection again.
 */
using CoreLib;
using CoreLib.Class;
using CoreLib.Connections;
using CoreLib.EEProm;
using CoreLib.Forms;
using Bik3.Class;
using Bik3.EEprom;
using static Bik3.EEprom.CustomBitmaps;
using CalvaTix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;
using CodeInfo = CoreLib.Class.WifiUpdaterUtils.CodeInfo;
using CmbItem = CoreLib.Class.Utils.CmbItem;
using PosizioniZona = Bik3.Class.GestoreZone.PosizioniZona;

namespace Bik3.Windows
{
    public class FrmAggiornaFWRadio : Form
    {
        private const Boolean DEV_MODE = false;
        
        /// <summary>
        /// Static initializer reads Bik3Class.mainP, so mainP must be set before this class is
        /// first used, or type initialization fails.
        /// </summary>
        private static CalvaTix.QLog _LOG = Bik3.Bik3Class.mainP.GestoreLog;

        /// <summary>
        /// Translates a UI string through the language manager of the same mainP instance that _LOG
        /// relies on.
        /// </summary>
        private static string _TL(string s)
        { return Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        private Bik3.EEprom.Bik3EEprom eeprom;
        private CoreLib.Connections.IConnectable usbConnection;
        /// <summary>
        /// The single pending callback run by tmr_chk_usb_Tick once USB is found; each
        /// getConnection call overwrites it, so a request not yet fired is replaced by the newer
        /// one.
        /// </summary>
        private OnConnected onConnectEvt;
        /// <summary>
        /// Rebuilt by initPA4 on every successful timer tick and ended by closeConnection; the
        /// updater objects are created on whatever instance is current.
        /// </summary>
        private ProtocolloA4 pa4;
        /// <summary>
        /// Recreated for each file query and each upgrade; FormClosing reads its thread flags to
        /// stop a running job.
        /// </summary>
        private ProtocolloA4.AggiornatoreFWRadio pa4AggFW;   

        public delegate void OnConnected();
        
        public FrmAggiornaFWRadio(Bik3.EEprom.Bik3EEprom eeprom)
        {
            // Controls must exist before InitRadioGUI fills cmbTipoSat; FindFileInfo only arms the
            // timer, so the actual file query runs after the constructor returns.
            InitializeComponent();            

            this.eeprom = eeprom;               

            InitRadioGUI();
            FindFileInfo();
        }

        // inizio esecuzione...
        private void FindFileInfo()
        {
            _LOG.WriteLine("Avvio  FindFileInfo...");

            // Nothing is sent yet: onConnect runs from the timer tick after USB is found and pa4
            // is built.
            getConnection(new OnConnected(onConnect));

            void onConnect()
            {
                // A fresh updater is bound to the pa4 just created by initPA4, with 30000 as its
                // second argument.
                pa4AggFW = new ProtocolloA4.AggiornatoreFWRadio(pa4, 30000);
                pa4AggFW.GetFileInfo(aggFwRadio_OnEnded, aggFwRadio_OnError);
            }
            // On failure the device group stays hidden, so no upgrade can be started until a later
            // query succeeds; the download button is re-enabled because btnDownloadFile_Click
            // disabled it.
            void aggFwRadio_OnError(int errCode)
            {
                _LOG.WriteLine("FindFileInfo.OnError: " + errCode);
                closeConnection();
                btnDownloadFile.Enabled = true;
                lblNomeFile.Text = _TL("<File non trovato o corrotto>");
                grpFileName.Show();
            }

            // Success shows both groups, which is the only path that makes the satellite and
            // device combos visible.
            void aggFwRadio_OnEnded(string fileName)
            {
                _LOG.WriteLine("Trovato filename..." + fileName);
                closeConnection();
                btnDownloadFile.Enabled = true;
                lblNomeFile.Text = fileName;
                grpFileName.Show();
                grpSensore.Show();
            }
        }

        /// <summary>
        /// Upgrade dispositivi
        /// </summary>
        private void UpgradeFW()
        {
            _LOG.WriteLine("Avvio  UpgradeFW...");
            // Returns silently if either combo has no selection; btnGo is normally enabled only
            // after a device is chosen.
            if (cmbTipoSat.SelectedItem == null) return;
            if (cmbDispo.SelectedItem == null) return;

            // The chiave of each CmbItem holds the CodeInfo built by InitRadioGUI or
            // LoadDispositivo.
            CodeInfo infoRicevitore  = (CodeInfo)((CmbItem)cmbTipoSat.SelectedItem).chiave;
            CodeInfo infoDispositivo = (CodeInfo)((CmbItem)cmbDispo.SelectedItem).chiave;
            // Disabled so the selection cannot change mid-upgrade; both the end and error
            // callbacks enable it again.
            grpSensore.Enabled = false;

            getConnection(new OnConnected(onConnect));
            void onConnect()
            {
                pbUpdating.Show();
                pbUpdating.Value = 0;

                pa4AggFW = new ProtocolloA4.AggiornatoreFWRadio(pa4, 30000);
                // The receiver code identifies the radio satellite; the device code, type and
                // numero identify the target sensor or DOM module.
                pa4AggFW.AvviaAggiornamento(infoRicevitore.code, infoDispositivo.code, infoDispositivo.getType(), infoDispositivo.numero, aggFwRadio_OnEnded, aggFwRadio_OnProgress, aggFwRadio_OnError);

                void aggFwRadio_OnEnded(string doneStr)
                {
                    // The text returned by the updater is discarded and replaced with a fixed
                    // translated message.
                    doneStr = _TL("Programmazione avvenuta con successo");
                    MessageBox.Show(doneStr, _TL("Esito OK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    grpSensore.Enabled = true;
                    pbUpdating.Hide();
                    closeConnection();
                }
                void aggFwRadio_OnProgress(int progress)
                {
                    pbUpdating.Visible = true;
                    // ProgressBar.Value throws if progress falls outside the bar's
                    // Minimum..Maximum, which here are the defaults 0..100.
                    pbUpdating.Value = progress;
                }
                void aggFwRadio_OnError(int errCode)
                {
                    _LOG.WriteLine("UpgradeFW.OnError: " + errCode);
                    // The error code is appended before translation, so the lookup key passed to
                    // _TL already contains the number.
                    MessageBox.Show(_TL("Si è verificato un errore nella fase di aggiornamento. ErrCode=" + errCode), _TL("Errore"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    grpSensore.Enabled = true;
                    pbUpdating.Hide();
                    closeConnection();
                }
            }

        }
        /// <summary>
        /// get codici dispositivi radio
        /// </summary>
        /// <param name="contaSatRadio">numero progressivo di satellite radio 0..</param>
        /// <returns>CodeInfo</returns>
        private CodeInfo GetInfoRicevitore(int contaSatRadio)
        {
            // contaSatRadio counts physical wireless satellites in slot order, not slot indexes,
            // and selects a 512-address block.
            if (contaSatRadio < 0) return null;
            
            Dictionary<int, byte[]> chieditutti = eeprom.GetDatiTouch();
            int tmp = 0x00201A0;
            int nWords = 1;// SATELLITE USA 1 WORD
            // For example contaSatRadio 2 gives 0x201A0 + 1024 = 0x205A0 as the single key read
            // from the touch dictionary.
            int startAddr = tmp + (contaSatRadio * 512);
            List<byte> chiave = new List<byte>();
            for (int i = 0; i < nWords; ++i)
            {
                // With one word, index is always startAddr; any missing key aborts with null.
                int index = startAddr + (i * 24);
                if (!chieditutti.ContainsKey(index))
                {
                    Console.WriteLine("Errore nel recuper del codice touch di indirizzo:" + index);
                    return null;
                }
                chiave.AddRange(chieditutti[index]);
            }
            // estrazione codice              
            int indexCode = 0;
            byte[] chiavetutti = chiave.ToArray(); 
            // Requires at least four bytes although only bytes 0..2 form the three-byte receiver
            // code.
            if (chiavetutti != null && chiavetutti.Length > indexCode + 3)
            {
                byte[] co = new byte[] { chiavetutti[indexCode + 0],
                                         chiavetutti[indexCode + 1],
                                         chiavetutti[indexCode + 2]};
                // numero keeps the physical radio counter; InitRadioGUI fills numeroSat with the
                // slot index afterwards.
                return new CodeInfo() { code = co, numero = (byte)contaSatRadio };
            }
            return null;
        }
        /// <summary>
        /// get codici dispositivi radio
        /// </summary>
        /// <param name="numeroZona">numero zona logica</param>
        /// <param name="numeroSatRadio">numero progressivo di satellite radio 0..</param>
        /// <returns>CodeInfo</returns>
        private CodeInfo GetInfoDispositivo(int numeroZona, int numeroSatRadio)
        {
            byte[] codice = null;
            byte numeroSensore = 0;
            byte tipoSensore = 0;
            if (numeroZona < 0) return null;
            if (numeroSatRadio < 0) return null;


            Dictionary<int, byte[]> chieditutti = eeprom.GetDatiTouch();
                       
            int nMorsetto, numSat;
            PosizioniZona pz;
            // Resolves the logical zone to its terminal number and 1-based satellite; zones not on
            // a satellite give null.
            if (GetTipoSatFromIdLogico(numeroZona, out nMorsetto, out pz, out numSat) < 0) return null;
            numeroSensore = (byte)nMorsetto;

            int tmp = 0x0020000;
            int nWords = 4;// SATELLITE WIRELESS 4 WORD
            // Four entries 24 addresses apart are read from the radio block, e.g. numeroSatRadio 1
            // gives 0x20200, 0x20218, 0x20230, 0x20248.
            int startAddr = tmp + numeroSatRadio * 512;
            List<byte> chiave = new List<byte>();
            for (int i = 0; i < nWords; ++i)
            {
                int indirizzo = startAddr + i * 24;
                if (!chieditutti.ContainsKey(indirizzo))
                {
                    Console.WriteLine("Errore nel recuper del codice touch di indirizzo:" + indirizzo);
                    return null;

                }
                chiave.AddRange(chieditutti[indirizzo]);
            }

            // estrazione codice             
            int indexCode = (nMorsetto - 1) * 3;
            byte[] chiavetutti = chiave.ToArray();
            // If the data is too short codice stays null, yet a CodeInfo is still returned when
            // the sensor type is found.
            if (chiavetutti != null && chiavetutti.Length > indexCode + 3)
            {
                codice = new byte[] { chiavetutti[indexCode + 0],
                                      chiavetutti[indexCode + 1],
                                      chiavetutti[indexCode + 2]};
            }

            // estrazione tipo sensore            
            int contaSensore = ((numSat-1) * 48) + (nMorsetto-1); // [16 sat] x [48 chiavi]
            byte[] tipisen = eeprom.GetDatiSensoriAsArray();
            if (tipisen.Length > contaSensore)
            {
                tipoSensore = tipisen[contaSensore];
            }
            else
            {
                return null;
            }
            // numero is the terminal made 0-based; tipo is the raw byte from the sensor-type
            // table.
            return new CodeInfo() { code = codice, numero = (byte)(numeroSensore-1), tipo = tipoSensore };
        }        
        /// <summary>
        /// get codice dispositivo DOM
        /// </summary>
        /// <param name="nBanco">numero banco logico</param>
        /// <param name="nMod">numero modulo 0..</param>
        /// <returns>ritorna codice 3byte</returns>
        private byte[] GetCodeDom(int nBanco, int nMod)
        {
            // nBanco is 1-based and zero is rejected; nMod is 0-based.
            if (nBanco <= 0) return null;
            if (nMod < 0) return null;

            Dictionary<int, byte[]> chieditutti = eeprom.GetDatiTouch();
            List<byte> chiavi = new List<byte>();

            // Sixteen entries 32 addresses apart from 0x24000 are joined into one byte array
            // before indexing.
            int tmp = 0x0024000, nLetti = 16;
            for (int i = 0; i < nLetti; ++i)
            {
                int index = tmp + i * 32;
                if (!chieditutti.ContainsKey(index))
                {
                    Console.WriteLine("Errore nel recuper del codice touch di indirizzo:" + index);
                    return null;
                }
                chiavi.AddRange(chieditutti[index]);
            }
            // estrazione codice salvato
            int indexCode = ((nBanco - 1) * 32  +  nMod) * 3;
            byte[] chiavetutti = chiavi.ToArray();
            if (chiavetutti != null && chiavetutti.Length > indexCode + 3)
            {
                return new byte[] { chiavetutti[indexCode + 0], 
                                    chiavetutti[indexCode + 1], 
                                    chiavetutti[indexCode + 2] };
            }
            return null;
        }

        private void btnDownloadFile_Click(object sender, EventArgs e)
        {
            btnDownloadFile.Enabled = false;
            // DoEvents lets the disabled state paint before the UI thread blocks on the external
            // tool.
            Application.DoEvents();

            try
            {
                // A relative path, so it resolves against the process's current working directory.
                String eseguibile = ".\\FirmwareUpgrade\\rt_autoCOM4G.exe";
                if (File.Exists(eseguibile))
                {   
                    Process process = new Process();
                    String argomenti = "";
                    process.StartInfo = new ProcessStartInfo(eseguibile, argomenti);
                    process.Start();
                    // WaitForExit blocks the UI thread until the tool exits; afterwards the file
                    // name is re-read from the device.
                    process.WaitForExit();

                    grpFileName.Hide();
                    grpSensore.Hide();
                    FindFileInfo();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore su avvio rt_autoCOM4G:" + ex.Message);
            }
        }
        private void getConnection(OnConnected onConnect)
        {
            // Replaces any callback still waiting for a connection.
            onConnectEvt = onConnect;

            _LOG.WriteLine("Avvio connessione getConnection");            
            // The first connection attempt happens one timer interval later, not immediately.
            tmr_chk_usb.Start();
        }

        private void closeConnection()
        {
            _LOG.WriteLine("Chiuso connessione getConnection");            
            // Stopping the timer cancels pending retries; pa4 is only ended if a connection was
            // ever built.
            tmr_chk_usb.Stop();
            if (pa4 != null) pa4.EndConnection();
        }

        private void InitRadioGUI()
        {
            btnGo.Enabled = false;

            // combo tipi satelliti
            cmbTipoSat.SelectedIndexChanged -= CmbTipoSat_SelectedIndexChanged;
            cmbTipoSat.Items.Clear();
            cmbTipoSat.SelectedIndex = -1;

            // carico
            int contaSatRadio = 0;
            // Only present slots of a wireless-updatable type advance contaSatRadio: if slots 0
            // and 3 qualify and slot 1 does not, slot 3 gets counter 1.
            for (int i= 0; i < Bik3EEprom.MAX_SATELLITI; ++i)
            {
                Boolean satellitePresente = (Boolean)eeprom.param_gen.bmp_satelliti.GetAt(i);                
                if (satellitePresente)
                {
                    // ricavo il tipo di satellite
                    int tipoSat = (int)eeprom.tipo_satelliti[i].IntValue;

                    Satellite s = Satellite.GetSatellite(tipoSat);                                       
                    if (WifiUpdaterUtils.isTipoSatUpdatableWireless(tipoSat))
                    {
                        CodeInfo info = GetInfoRicevitore(contaSatRadio);
                        if (info != null && info.IsValidCode())
                        {
                            info.numeroSat = (byte)i;
                            cmbTipoSat.Items.Add(new CmbItem(info, _TL("Satellite") + " n." + (i + 1).ToString("00") + "-" + s.Nome));
                        }
                        // Incremented even when the code is invalid and the satellite is not
                        // listed, keeping the counter aligned with the physical radio blocks.
                        contaSatRadio++;// counter satelliti fisici (non logici)
                    }
                }
            }
            cmbTipoSat.SelectedIndexChanged += CmbTipoSat_SelectedIndexChanged;
        }
        private void CmbTipoSat_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDispositivo();
        }
        private void LoadDispositivo()
        {
            // Clearing also drops the device selection, so btnGo is disabled until a new device is
            // picked.
            cmbDispo.Items.Clear();
            cmbDispo.SelectedIndex = -1;
            btnGo.Enabled = false;

            if (cmbTipoSat.SelectedItem == null) return;

            // lista info sensori radio
            Dictionary<int, String> nomiRadio = Bik3Class.GetNomiSensoriWireless();
            // lista info dom radio
            Dictionary<int, String> nomiDom = Bik3Class.GetNomiModuliDOM();
            // A device type is named from whichever table holds it, or by its code.
            string NomeDispositivo(int tipo) => nomiRadio.ContainsKey(tipo) ? nomiRadio[tipo] : nomiDom.ContainsKey(tipo) ? nomiDom[tipo] : _TL("Dispositivo") + " " + tipo;

            cmbDispo.SelectedIndexChanged -= CmbDispo_SelectedIndexChanged;

            // numero is the physical radio counter used for touch-code blocks; numeroSat is the
            // 0-based slot compared with zone satellites.
            CodeInfo info = (CodeInfo)((CmbItem)cmbTipoSat.SelectedItem).chiave;
            int nMod         = info.numero;
            int nSelSatellite = info.numeroSat;
                       
            // dispositivi della scheda su satellite        
            if (nMod >= 0 && nSelSatellite >= 0)
            {
                // sensori su satelliti
                for (int i=0; i<Bik3EEprom.MAX_ZONE; ++i)
                {
                    // satellite e numero sensore
                    int modPartenza, sat;
                    PosizioniZona pz;
                    // The return value is ignored; a zone not on a satellite leaves sat at -1, so
                    // satradio is -2 and never matches.
                    GetTipoSatFromIdLogico(i, out modPartenza, out pz, out sat);

                    // sat is 1-based while nSelSatellite is 0-based, hence the minus one.
                    int satradio = sat-1;
                    if (satradio == nSelSatellite)
                    {
                        // Same 48-per-satellite layout as in GetInfoDispositivo, used to pick the
                        // sensor type.
                        int contaSensore = (sat-1)*48 + (modPartenza-1);
                        byte[] tipisen = eeprom.GetDatiSensoriAsArray();
                        if (tipisen.Length > contaSensore)
                        {
                            int nTipoSensore = tipisen[contaSensore];
                            if (WifiUpdaterUtils.isTipoDispoUpdatableWireless(nTipoSensore))
                            {
                                String nomeSensore = NomeDispositivo(nTipoSensore);

                                // creo elemento combo
                                String testoCmb = nomeSensore + " - " + _TL("Sensore" ) +" "+ modPartenza;
                                // nMod selects the touch-code block of the chosen radio satellite;
                                // i is the logical zone.
                                CodeInfo chiaveCmb = GetInfoDispositivo(i, nMod);
                                if (chiaveCmb != null && chiaveCmb.IsValidCode())
                                {
                                    // Entries are listed only when a valid code was found,
                                    // labelled with type name, sensor terminal and zone name.
                                    cmbDispo.Items.Add(new CmbItem(chiaveCmb, testoCmb + " - " + eeprom.GetNomeZona(i)));
                                }
                            }
                        }

                    }
                }

                // DOM su satelliti
                if (eeprom is Bik3EEpromV2)
                {
                    Bik3EEpromV2 e2 = (Bik3EEpromV2)eeprom;
                    int[] indiciDom   = e2.getDomOcIndexArray();
                    // Bank id of the selected slot; modules are kept only when their own bank
                    // matches it.
                    int nIdBancoSat = e2.GetBancoIdFromSat(nSelSatellite);
                    byte[] tipidev = eeprom.GetDatiSensoriAsArray();
                                       
                    foreach (var idX in indiciDom)
                    {
                        // cerca tra i bancodom della zona 
                        Oc oc = e2.oc[idX];
                        int ocFisico = (int)oc.oc_fisico.IntValue;
                        
                        int nIdBancoZona = e2.GetBancoIdFromSat(nSelSatellite+1);

                        // indice modulo nel banco compreso i sensori
                        int nModulo = e2.getModuloIndexFromOcFisico(ocFisico);                       
                        int nBanco = e2.getBancoIndexFromOcFisico(ocFisico);

                        if (nBanco == nIdBancoSat)
                        {
                            CodeInfo chiaveCmb = new CodeInfo() { numero = (byte)nModulo };
                            int domOcIndex = e2.getDomOcIndex(idX);
                            
                            // DOM types sit at offset 0x600 in the same table used for sensor
                            // types, one byte per DOM index.
                            int indirizzoTipoDom = 0x600 + domOcIndex;
                            if (tipidev.Length > indirizzoTipoDom)
                            {
                                int nTipo = tipidev[indirizzoTipoDom];
                                if (WifiUpdaterUtils.isTipoDispoUpdatableWireless(nTipo))
                                {
                                    string nomedom = NomeDispositivo(nTipo);
                                    chiaveCmb.tipo = (byte)nTipo;
                                    // The three-byte code comes from the touch block for that bank
                                    // and module; without a valid code the entry is skipped.
                                    chiaveCmb.code = GetCodeDom(nBanco, nModulo);
                                    if (chiaveCmb.IsValidCode())
                                    {
                                        CmbItem itm = new CmbItem(chiaveCmb, nomedom + " - " + e2.GetNomeDom(idX));
                                        cmbDispo.Items.Add(itm);
                                    }
                                }
                            }
                        }
                    }                               
                }
            }
            // Reattached after filling with no item selected, so the Go button changes only on a
            // user selection.
            cmbDispo.SelectedIndexChanged += CmbDispo_SelectedIndexChanged;
        }
        private void CmbDispo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDispo.SelectedItem != null)
                btnGo.Enabled = true;
            else
                btnGo.Enabled = false;
        }

        // ritorna il tipo del satellite della zona logica, -1 se non trovato
        private int GetTipoSatFromIdLogico(int zona_logica, out int nMorsetto, out PosizioniZona pz, out int numSat)
        {
            // Defaults signal not found: type -1, terminal and satellite -1, position
            // NON_ASSEGNATO.
            int tip = -1;
            nMorsetto = -1;
            numSat = -1;
            pz = PosizioniZona.NON_ASSEGNATO;
            if (zona_logica >= 0 && zona_logica < eeprom.zona.Length)
            {
                bool aux;
                // Maps the zone's physical number back to its position, satellite number and
                // terminal.
                if (GestoreZone.ReverseSearch(eeprom.zona[zona_logica].zona_fisica.ToInt(), out pz, out int nSat, out nMorsetto, out aux))
                {
                    if (pz == PosizioniZona.SATELLITE && nSat > 0)
                    {
                        // nSat is 1-based, so it must not exceed the number of satellite type
                        // entries.
                        if (nSat <= eeprom.tipo_satelliti.Length)
                        {
                            tip = eeprom.tipo_satelliti[nSat - 1].ToInt();
                            numSat = nSat;
                            if (tip > 0)
                            {
                                Satellite s = Satellite.GetSatellite(tip);
                                // The terminal is renumbered through the satellite model only when
                                // a positive type is stored; a type of 0 is still returned as is.
                                nMorsetto = s.GetNumeroSensore(nMorsetto);
                            }
                            return tip;
                        }
                    }
                }
            }
            return -1;
        }
        
// usb timer
        private void tmr_chk_usb_Tick(object sender, EventArgs e)
        {
            _LOG.WriteLine("Avvio tmr_chk_usb_Tick");
            // Stopped first so a slow attempt is not re-entered by the next tick; it is restarted
            // only when no USB link is found.
            tmr_chk_usb.Stop();

            // A connection chooser is created on each tick just to query for a USB connection.
            FrmChooseConnection fc = new FrmChooseConnection(Bik3.Bik3Class.mainP);
            this.usbConnection = fc.GetUsbConnection();
            if (usbConnection != null)
            {
                _LOG.WriteLine("Connessione trovata, eseguo initPa4");
                pctWait.Hide();
                lblAttesaUsb.Hide();
                // pa4 must exist before the callback, since every callback builds its updater on
                // it.
                initPA4();
                this.onConnectEvt();
            }
            else
            {
                _LOG.WriteLine("Usb non trovata, attendo prossimo tmr_chk_usb_Tick");
                pctWait.Show();
                lblAttesaUsb.Show();
                tmr_chk_usb.Start();
            }
        }
        private void initPA4()
        {
            _LOG.WriteLine("eseguo initPa4...");
            // Each successful connection gets a new protocol object addressed to the default
            // application id before Connect is called.
            pa4 = new CoreLib.Connections.ProtocolloA4(usbConnection);
            pa4.A4_Dest = (byte)ProtocolloA4.A4_APP_ID.BIK_3_DEFAULT;
            usbConnection.Connect();
        }

        private void FrmAggiornaFWRadio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running updater thread is asked to stop and given one polling interval, in
            // milliseconds, before the link is closed; this blocks the UI thread meanwhile.
            if (pa4AggFW != null && !pa4AggFW.THREAD_ENDED)
            {
                pa4AggFW.FINE_THREAD = true;
                System.Threading.Thread.Sleep(pa4AggFW.POLLING_TIME);
            }
            closeConnection();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            UpgradeFW();
        }
        private void btnTestGetFile_Click(object sender, EventArgs e)
        {
            // Runs the same deferred file query; the button starts hidden.
            FindFileInfo();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer tmr_chk_usb;
        private System.Windows.Forms.Label lblAttesaUsb;
        private System.Windows.Forms.GroupBox grpFileName;
        private System.Windows.Forms.Label lblNomeFile;
        private System.Windows.Forms.Label lblCurrFile;
        private System.Windows.Forms.Button btnDownloadFile;
        private System.Windows.Forms.GroupBox grpSensore;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ComboBox cmbDispo;
        private System.Windows.Forms.Label lblDispositivo;
        private System.Windows.Forms.ProgressBar pbUpdating;
        private System.Windows.Forms.ComboBox cmbTipoSat;
        private System.Windows.Forms.Label lblTipoSat;
        private System.Windows.Forms.Button btnTestGetFile;
        private System.Windows.Forms.PictureBox pctWait;

        /// <summary>
        /// Disposing components also disposes tmr_chk_usb, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the timer polls every 2000 ms, and the wait icon, USB label, both
        /// groups and the progress bar start hidden until the connection and query callbacks show
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAggiornaFWRadio));
            this.tmr_chk_usb = new System.Windows.Forms.Timer(this.components);
            this.lblAttesaUsb = new System.Windows.Forms.Label();
            this.grpFileName = new System.Windows.Forms.GroupBox();
            this.lblNomeFile = new System.Windows.Forms.Label();
            this.lblCurrFile = new System.Windows.Forms.Label();
            this.btnDownloadFile = new System.Windows.Forms.Button();
            this.grpSensore = new System.Windows.Forms.GroupBox();
            this.cmbTipoSat = new System.Windows.Forms.ComboBox();
            this.lblTipoSat = new System.Windows.Forms.Label();
            this.cmbDispo = new System.Windows.Forms.ComboBox();
            this.lblDispositivo = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.pbUpdating = new System.Windows.Forms.ProgressBar();
            this.btnTestGetFile = new System.Windows.Forms.Button();
            this.pctWait = new System.Windows.Forms.PictureBox();
            this.grpFileName.SuspendLayout();
            this.grpSensore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctWait)).BeginInit();
            this.SuspendLayout();
            // 
            // tmr_chk_usb
            // 
            this.tmr_chk_usb.Interval = 2000;
            this.tmr_chk_usb.Tick += new System.EventHandler(this.tmr_chk_usb_Tick);
            // 
            // lblAttesaUsb
            // 
            this.lblAttesaUsb.AutoSize = true;
            this.lblAttesaUsb.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttesaUsb.Location = new System.Drawing.Point(50, 12);
            this.lblAttesaUsb.Name = "lblAttesaUsb";
            this.lblAttesaUsb.Size = new System.Drawing.Size(202, 25);
            this.lblAttesaUsb.TabIndex = 5;
            this.lblAttesaUsb.Text = "Collega il cavo USB";
            this.lblAttesaUsb.Visible = false;
            // 
            // grpFileName
            // 
            this.grpFileName.Controls.Add(this.lblNomeFile);
            this.grpFileName.Controls.Add(this.lblCurrFile);
            this.grpFileName.Controls.Add(this.btnDownloadFile);
            this.grpFileName.Location = new System.Drawing.Point(12, 74);
            this.grpFileName.Name = "grpFileName";
            this.grpFileName.Size = new System.Drawing.Size(582, 100);
            this.grpFileName.TabIndex = 8;
            this.grpFileName.TabStop = false;
            this.grpFileName.Text = "Chiavetta programmatore";
            this.grpFileName.Visible = false;
            // 
            // lblNomeFile
            // 
            this.lblNomeFile.Location = new System.Drawing.Point(8, 71);
            this.lblNomeFile.Name = "lblNomeFile";
            this.lblNomeFile.Size = new System.Drawing.Size(499, 16);
            this.lblNomeFile.TabIndex = 10;
            this.lblNomeFile.Text = "<not found>";
            // 
            // lblCurrFile
            // 
            this.lblCurrFile.AutoSize = true;
            this.lblCurrFile.Location = new System.Drawing.Point(7, 58);
            this.lblCurrFile.Name = "lblCurrFile";
            this.lblCurrFile.Size = new System.Drawing.Size(125, 13);
            this.lblCurrFile.TabIndex = 9;
            this.lblCurrFile.Text = "File attualmente caricato:";
            // 
            // btnDownloadFile
            // 
            this.btnDownloadFile.Location = new System.Drawing.Point(6, 19);
            this.btnDownloadFile.Name = "btnDownloadFile";
            this.btnDownloadFile.Size = new System.Drawing.Size(126, 23);
            this.btnDownloadFile.TabIndex = 9;
            this.btnDownloadFile.Text = "Download file";
            this.btnDownloadFile.UseVisualStyleBackColor = true;
            this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
            // 
            // grpSensore
            // 
            this.grpSensore.Controls.Add(this.cmbTipoSat);
            this.grpSensore.Controls.Add(this.lblTipoSat);
            this.grpSensore.Controls.Add(this.cmbDispo);
            this.grpSensore.Controls.Add(this.lblDispositivo);
            this.grpSensore.Controls.Add(this.btnGo);
            this.grpSensore.Location = new System.Drawing.Point(12, 193);
            this.grpSensore.Name = "grpSensore";
            this.grpSensore.Size = new System.Drawing.Size(705, 190);
            this.grpSensore.TabIndex = 9;
            this.grpSensore.TabStop = false;
            this.grpSensore.Text = "Dispositivo da aggiornare";
            this.grpSensore.Visible = false;
            // 
            // cmbTipoSat
            // 
            this.cmbTipoSat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoSat.FormattingEnabled = true;
            this.cmbTipoSat.Location = new System.Drawing.Point(8, 41);
            this.cmbTipoSat.Name = "cmbTipoSat";
            this.cmbTipoSat.Size = new System.Drawing.Size(282, 21);
            this.cmbTipoSat.TabIndex = 18;
            // 
            // lblTipoSat
            // 
            this.lblTipoSat.AutoSize = true;
            this.lblTipoSat.Location = new System.Drawing.Point(8, 25);
            this.lblTipoSat.Name = "lblTipoSat";
            this.lblTipoSat.Size = new System.Drawing.Size(44, 13);
            this.lblTipoSat.TabIndex = 17;
            this.lblTipoSat.Text = "Satellite";
            // 
            // cmbDispo
            // 
            this.cmbDispo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDispo.FormattingEnabled = true;
            this.cmbDispo.Location = new System.Drawing.Point(7, 114);
            this.cmbDispo.Name = "cmbDispo";
            this.cmbDispo.Size = new System.Drawing.Size(414, 21);
            this.cmbDispo.TabIndex = 13;
            // 
            // lblDispositivo
            // 
            this.lblDispositivo.AutoSize = true;
            this.lblDispositivo.Location = new System.Drawing.Point(7, 98);
            this.lblDispositivo.Name = "lblDispositivo";
            this.lblDispositivo.Size = new System.Drawing.Size(58, 13);
            this.lblDispositivo.TabIndex = 11;
            this.lblDispositivo.Text = "Dispositivo";
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(573, 161);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(126, 23);
            this.btnGo.TabIndex = 10;
            this.btnGo.Text = "Avvia aggiornamento";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // pbUpdating
            // 
            this.pbUpdating.Location = new System.Drawing.Point(12, 389);
            this.pbUpdating.Name = "pbUpdating";
            this.pbUpdating.Size = new System.Drawing.Size(705, 23);
            this.pbUpdating.TabIndex = 17;
            this.pbUpdating.Visible = false;
            // 
            // btnTestGetFile
            // 
            this.btnTestGetFile.Location = new System.Drawing.Point(12, 45);
            this.btnTestGetFile.Name = "btnTestGetFile";
            this.btnTestGetFile.Size = new System.Drawing.Size(75, 23);
            this.btnTestGetFile.TabIndex = 18;
            this.btnTestGetFile.Tag = "";
            this.btnTestGetFile.Text = "Test Get File";
            this.btnTestGetFile.UseVisualStyleBackColor = true;
            this.btnTestGetFile.Visible = false;
            this.btnTestGetFile.Click += new System.EventHandler(this.btnTestGetFile_Click);
            // 
            // pctWait
            // 
            this.pctWait.Image = ((System.Drawing.Image)(resources.GetObject("pctWait.Image")));
            this.pctWait.Location = new System.Drawing.Point(12, 12);
            this.pctWait.Name = "pctWait";
            this.pctWait.Size = new System.Drawing.Size(32, 25);
            this.pctWait.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctWait.TabIndex = 19;
            this.pctWait.TabStop = false;
            this.pctWait.Visible = false;
            // 
            // FrmAggiornaFWRadio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 465);
            this.Controls.Add(this.pctWait);
            this.Controls.Add(this.btnTestGetFile);
            this.Controls.Add(this.pbUpdating);
            this.Controls.Add(this.grpSensore);
            this.Controls.Add(this.grpFileName);
            this.Controls.Add(this.lblAttesaUsb);
            this.Name = "FrmAggiornaFWRadio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aggiornamento firmware dispositivi radio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAggiornaFWRadio_FormClosing);
            this.grpFileName.ResumeLayout(false);
            this.grpFileName.PerformLayout();
            this.grpSensore.ResumeLayout(false);
            this.grpSensore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
