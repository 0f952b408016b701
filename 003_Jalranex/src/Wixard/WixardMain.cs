/*
 * Runs a step-by-step setup wizard for an alarm control panel, holding every answer as a string in
 * one dictionary keyed by ValuesKey. Some entries pack a small map as "key/value*" text, which
 * SetSubValue and GetSubValue rebuild and read. Each PageName maps to a fresh page control that
 * implements IWixardCtrl and gets the form and the live dictionary through SetParams. The Next and
 * Prev buttons first ask that page for consent, then GetNextPrevPage picks the next page from the
 * panel family (worked out from CodiceCentrale) and the values entered so far. SaveToDb writes the
 * answers, plus an EEPROM image for a final save, to log_eeprom_centrali, and LoadFromDb reads the
 * newest row back. A hash of the values tells whether anything changed since the last save or
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Text;
using System.Windows.Forms;
using CalvaTix.QDB3;
using QConvert = CalvaTix.QConvert;
using CalvaTix;

using Jalranex.Class;
using Xtream;
using Xtream.Class;
using CoreLib.Connections;
using Bik3;
using Bik3.Class;
using Raptor;
using Raptor.Class;

namespace Jalranex.Wixard
{
    /// <summary>
    /// Wizard form: a top bar with title and progress, a page panel swapped on every navigation,
    /// and a bottom bar with Prev, Next, Save Draft and Erase.
    /// </summary>
    public class WixardMain : Form
    {
        /// <summary>
        /// Nomi delle pagine della wixard
        /// </summary>
        public enum PageName
        {
            /// <summary>
            /// The numeric order of these members drives the progress bar in LoadPage, which shows
            /// (int)currentPage against a maximum of member count minus 4. Inserting or moving a
            /// member shifts the percentage of every later page. SetPageIndex stores the page by
            /// name.
            /// </summary>
            NONE = 0,
            NEW_CLI,
            CLIENTI,
            ANAGRAFICA,
            TASTIERE,
            ESPANSIONI,
            ESPANSIONI_XTREAM,
            ATTIVATORI,
            SETTORI,
            ZONE,
            ZONE_NOMI,
            ZONE_WIRELESS_PARAM,
            ZONE_COLLEGAMENTO,
            ZONE_TYPE,
            ZONE_TYPE2,
            ZONE_SETTORI,
            ATTIVATORI_SETTORI,
            TASTIERE_SETTORI,
            ACCENSIONI_ALL,
            ACCENSIONI_NUM,
            ACCENSIONI_SUB,
            UTENTI_NUM,
            UTENTI_CODICI,
            CHIAVI_TAG,
            UTENTI_SETTORI,
            OC_ABILITAZIONE,
            OC_NUMERO,
            OC_TEMPI,
            TEL_ENABLE,
            TEL_PSTN,
            TEL_GSM,
            TEL_GSM_PARAM,
            TEL_REMOTE,
            TEL_NUM,
            TEL_PARAM,
            SYVOLOR_ENABLE,
            SYVOLOR_EWEB,
            SYVOLOR_WIFI,
            SIRENE_ENABLE,
            SIRENE_NUM,
            SIRENE_ACCESO_SPENTO,
            SIRENE_ACCESO_SPENTO_PARAM,
            SIRENE_ENABLE_SOUND,
            SIRENE_SOUND_PARAM,
            SIRENE_RADIO_NUM,
            SIRENE_RADIO_SETT,
            SIRENE_RADIO_PARAM,
            INSTALLATORE,
            RIEPILOGO,
            TRASFERIMENTO,
            ATTESA_USB,
            INFO_USB,
            TRASFERIMENTO_USB,
            EXIT
        }
        /// <summary>
        /// Nome costanti di programmazione
        /// </summary>
        public enum ValuesKey
        {
            /// <summary>
            /// Values are saved to ExtraInfo by member name and read back with Enum.Parse. Renaming
            /// or removing a member stops older saved rows from loading past that key, while
            /// reordering is harmless.
            /// </summary>
            CreaNewCli = 0,
            PageName,
            CodiceCliente,
            CodiceCentrale,
            VersioneCentrale,
            versioneEepromSync,
            NumeroTastiere,
            NumeroTastiereSub,
            NumeroEspansioni,
            NumeroEspansioniSub,
            EspansioneXexp8,
            NumeroAttivatori,
            NumeroSettori,
            NumeroSettoriSub,
            ZoneEnable,
            ZoneInfo,
            ZoneName,
            SensType,
            SensParam,
            SensTypeCentrale,
            ZoneCollegamento,
            ZoneType,
            ZoneSettori,
            AttivatoriSettori,
            TastiereSettori,
            AccensioniAll,
            AccensioniNum,
            AccensioniZone,
            UtentiNum,
            UtentiNomi,
            UtentiCodici,
            ChiaviTagNumero,
            ChiaviTagCodici,
            UtentiSettori,
            OCAbilitazione,
            OCNum,
            OCName,
            OCTempi,
            TelefonicoEnable,
            TelefonicoPstn,
            TelefonicoGsm,
            TelefonicoGsmParam,
            TelefonicoRemoto,
            TelefonicoNum,
            TelParam,
            SyvolorEnable,
            SyvolorEweb,
            SyvolorWifi,
            SyvolorWifiParam,
            SireneEnable,
            SireneNum,
            SireneAccesoSpento,
            SireneAccesoSpentoParam,
            SireneEnableSound,
            SireneSoundParam,
            NumeroSireneRadio, 
            SirenaRadioSettori,
            Installatore
        }
        /// <summary>
        /// ultima configurazione salvata
        /// </summary>
        private int last_hash = 0;
        /// <summary>
        /// Pagina corrente
        /// </summary>
        private PageName currentPage = PageName.NONE;
        /// <summary>
        /// Pagina precedente
        /// </summary>
        public PageName previousPage = PageName.NONE;
        /// <summary>
        /// Controllo della pagina corrente
        /// </summary>
        private IWixardCtrl curr_ctrl = null;
        /// <summary>
        /// Valori dei dati di programmazione
        /// </summary>
        private Dictionary<ValuesKey, string> ht_values = new Dictionary<ValuesKey, string>();
        /// <summary>
        /// id centrale dell'oggetto attivo
        /// </summary>
        private string last_id_centrale = "";

        /// <summary>
        /// Designer container, used only by Dispose.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Designer-built controls; LoadPage shows, hides and enables the buttons, and fills
        /// pnlPage with the current page.
        /// </summary>
        private TableLayoutPanel tblGridPnl;
        private Panel pnlBottomBar;
        private Panel pnlTopBar;
        private Panel pnlPage;
        private Button brnPrev;
        private Button btnNext;
        private Label lblPageNum;
        private Label lblTitlePage;
        private ProgressBar pgBar;
        private Button btnSaveBozza;
        private Button btnErase;

        /// <summary>
        /// costruttore
        /// </summary>
        public WixardMain()
        {
            // Must run before LoadPage, which touches the buttons, labels and panels created here.
            InitializeComponent();
            // With no values yet, CodiceCentrale is "", so every family flag is false.
            // InitCentraleLibMaimParameters takes the Raptor branch but sees "" equal to
            // last_id_centrale and initialises nothing.
            LoadPage(PageName.NEW_CLI);
        }

        /// <summary>
        /// Shorthand for the static-text translation used for every caption and message here.
        /// </summary>
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }

        #region "Proprieta generiche del wixard"
        /// <summary>
        /// Ritorna true se la centrale in uso è un Xtream640
        /// </summary>
        public bool isXtream640
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "117" || GetValue(ValuesKey.CodiceCentrale) == "111"); } }
        /// <summary>
        /// Ritorna true se la centrale in uso è un Xtream64
        /// </summary>
        public bool isXtream64
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "116" || GetValue(ValuesKey.CodiceCentrale) == "110"); } }
        /// <summary>
        /// Ritorna true se la centrale in uso è un Xtream32
        /// </summary>
        public bool isXtream32
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "115" || GetValue(ValuesKey.CodiceCentrale) == "109"); } }
        /// <summary>
        /// Ritorna true se la centrale in uso è un Xtream6
        /// </summary>
        public bool isXtream6
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "114" || GetValue(ValuesKey.CodiceCentrale) == "108"); } }
        /// <summary>
        /// Ritorna true se la centrale in uso è un Xtream
        /// </summary>
        public bool isXtream
        { get { return (isXtream640 || isXtream64 || isXtream32 || isXtream6); } }
        
        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture128
        /// </summary>
        public bool isCapture128
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "164" || GetValue(ValuesKey.CodiceCentrale) == "172"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture64
        /// </summary>
        public bool isCapture64
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "163" || GetValue(ValuesKey.CodiceCentrale) == "171"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture32
        /// </summary>
        public bool isCapture32
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "162" || GetValue(ValuesKey.CodiceCentrale) == "170"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture16
        /// </summary>
        public bool isCapture16
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "161" || GetValue(ValuesKey.CodiceCentrale) == "169"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture8
        /// </summary>
        public bool isCapture8
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "160" || GetValue(ValuesKey.CodiceCentrale) == "168"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Capture
        /// </summary>
        public bool isCapture
        { get { return (isCapture128||isCapture64 || isCapture32 || isCapture16 || isCapture8); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un RaptorRT125
        /// </summary>
        public bool isRaptorRT125
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "176"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un RaptorRK125
        /// </summary>
        public bool isRaptorRK125
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "177"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un RaptorRKLC125
        /// </summary>
        public bool isRaptorRKLC125
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "178"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un RaptorR125
        /// </summary>
        public bool isRaptorR125
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "179"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un RaptorRLC125
        /// </summary>
        public bool isRaptorRLC125
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "180"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Raptor
        /// </summary>
        public bool isRaptor
        { get { return (isRaptorRT125 || isRaptorRK125 || isRaptorRKLC125 || isRaptorR125 || isRaptorRLC125); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Raptor Low Cost
        /// </summary>
        public bool isRaptorLC
        { get { return (isRaptorRKLC125 || isRaptorRLC125 || isEspritEGB64); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un EspritEG64
        /// </summary>
        public bool isEspritEG64
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "156"); } }
        
        /// <summary>
        /// Ritorna true se la centrale in uso è un EspritEGB64
        /// </summary>
        public bool isEspritEGB64
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "157"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Esprit
        /// </summary>
        public bool isEsprit
        { get { return (isEspritEG64 || isEspritEGB64); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Fenice8
        /// </summary>
        public bool isFenice8
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "168"); } }

        /// <summary>
        /// Ritorna true se la centrale in uso è un Fenice
        /// </summary>
        public bool isFenice
        { get { return (GetValue(ValuesKey.CodiceCentrale) == "168" || GetValue(ValuesKey.CodiceCentrale) == "169" || GetValue(ValuesKey.CodiceCentrale) == "170" || GetValue(ValuesKey.CodiceCentrale) == "171" || GetValue(ValuesKey.CodiceCentrale) == "172"); } }
        #endregion

        /// <summary>
        /// Imposta un valore di programmazione al wixard
        /// </summary>
        /// <param name="key">costante che identifica il valore</param>
        /// <param name="val">valore</param>
        public void SetValue(ValuesKey key, string val)
        {
            // Adds the key or overwrites it; a stored value of null is kept as given.
            if (!ht_values.ContainsKey(key))
                ht_values.Add(key, val);
            else
                ht_values[key] = val;
        }

        /// <summary>
        /// Imposta un valore di programmazione al wixard con type Dictionary
        /// </summary>
        /// <param name="key">costante che identifica il valore</param>
        /// <param name="subKey">identificativo interno</param>
        /// <param name="value">valore</param>
        public void SetSubValue(ValuesKey key, string subKey, string value)
        {
            // ricavo la stringa
            string ext_str = "";
            // Rebuilds the packed map, changes one entry and writes it back. Example: stored
            // "a/1*b/2*" with subKey "b" and value "5" gives "a/1*b/5*". A missing key starts from
            // "", which makes an empty map.
            if (ht_values.ContainsKey(key))
                ext_str = ht_values[key];

            // fare il parsing
            string[] values = ext_str.Split('*');
            // A duplicate sub-key keeps its first occurrence and drops later ones, so the rewrite
            // removes duplicates.
            Dictionary<string, string> ht_sub = new Dictionary<string, string>();
            foreach (string val in values)
            {
                // Segments without '/', including the empty one after the final '*', are skipped.
                // A value holding '/' keeps only the text up to the next '/', and a '*' would
                // split the entry, so sub-values must avoid both characters.
                string[] v = val.Split('/');
                if(v.Length>1)
                    if(!ht_sub.ContainsKey(v[0]))
                        ht_sub.Add(v[0], v[1]);
            }

            // modificare il valore dell'id
            if (!ht_sub.ContainsKey(subKey))
                ht_sub.Add(subKey, value);
            else ht_sub[subKey] = value;

            // ricostituire la stringa valore
            StringBuilder sb = new StringBuilder();
            // Entries are written in the dictionary's enumeration order, each followed by '*', so
            // the string always ends with '*' unless the map is empty.
            foreach (string k in ht_sub.Keys)
            {
                sb.Append(k + "/" + ht_sub[k]);
                sb.Append("*");
            }

            // inserire il valore nell' hashtable
            if (ht_values.ContainsKey(key))
                ht_values[key] = sb.ToString();
            else
                ht_values.Add(key, sb.ToString());
        }

        /// <summary>
        /// Ritorna un valore di programmazione
        /// </summary>
        /// <param name="key">costante che identifica il valore</param>
        /// <returns>valore di programmazione</returns>
        public string GetValue(ValuesKey key)
        {
            // A missing key reads as "", the same as a key stored with "", so callers cannot tell
            // them apart.
            if (ht_values.ContainsKey(key))
                return ht_values[key];
            return "";
        }

        /// <summary>
        /// Ritorna un valore di programmazione dato una costante di programmazione e un suffisso di HT
        /// </summary>
        /// <param name="key">costante</param>
        /// <param name="subKey">suffisso di HT</param>
        /// <returns>valore</returns>
        public string GetSubValue(ValuesKey key, string subKey)
        {
            // ricavo a stringa
            string ext_str = "";
            // Parses the packed string exactly as SetSubValue does, so duplicate sub-keys resolve
            // to their first occurrence here too.
            if (ht_values.ContainsKey(key))
                ext_str = ht_values[key];

            // fare il parsing
            string[] values = ext_str.Split('*');
            Dictionary<string, string> ht_sub =
                    new Dictionary<string, string>();
            foreach (string val in values)
            {
                string[] v = val.Split('/');
                if (v.Length > 1)
                    if (!ht_sub.ContainsKey(v[0]))
                        ht_sub.Add(v[0], v[1]);
            }


            // A missing key or sub-key returns "".
            if (ht_sub.ContainsKey(subKey))
                return ht_sub[subKey];
            
            return "";
        }

        /// <summary>
        /// Imposta la pagina attuale
        /// </summary>
        /// <param name="p">pagina</param>
        public void SetPageIndex(PageName p)
        {
            // The current page name becomes a normal value. It goes into ExtraInfo and into
            // GetValuesHash, so moving to another page alone makes NeedSave report unsaved
            // changes.
            if (!ht_values.ContainsKey(ValuesKey.PageName))
                ht_values.Add(ValuesKey.PageName, p.ToString());
            else
                ht_values[ValuesKey.PageName] = p.ToString();
        }

        /// <summary>
        /// Imposta lo stato del pulsante successivo
        /// </summary>
        /// <param name="status">stato</param>
        public void SetNextButtonStatus(bool status)
        {
            // Lets the current page block forward navigation until its input is valid.
            btnNext.Enabled = status;
        }

        /// <summary>
        /// Ritorna true se gli ultimi valori non sono stati salvati nel db
        /// </summary>
        /// <returns>stato</returns>
        public bool NeedSave()
        {
            // True when the values differ from the snapshot taken at the last save, load or EXIT.
            // last_hash starts at 0, so a fresh wizard reports a change unless its hash happens to
            // be 0.
            return (last_hash != GetValuesHash());
        }

        /// <summary>
        /// Salva la programmazione nel db
        /// </summary>
        /// <param name="isBozza">se è bozza</param>
        public void SaveToDb(bool isBozza)
        {
            // Saves with a confirmation message and without a sync timestamp.
            SaveToDb(isBozza, true);
        }

        /// <summary>
        /// Salva la programmazione nel db
        /// </summary>
        /// <param name="isBozza">se è bozza</param>
        /// <param name="show_message">mostra messaggio di conferma</param>
        public void SaveToDb(bool isBozza, bool show_message)
        {
            // Saves without a sync timestamp.
            SaveToDb(isBozza, show_message, false);
        }

        /// <summary>
        /// Salva la programmazione nel db
        /// </summary>
        /// <param name="isBozza">se è bozza</param>
        /// <param name="show_message">mostra messaggio di conferma</param>
        /// <param name="save_sync_ts">valorizza il campo timestampsincronizzazione</param>
        public void SaveToDb(bool isBozza, bool show_message, bool save_sync_ts)
        {
            // Trace line on the console, not in the application log.
            Console.WriteLine("Salvo eeprom da wixard. isBozza={0}, show_message={1}, save_sync_ts={2}",
                isBozza, show_message, save_sync_ts);

            // Both customer and panel code are required. Otherwise nothing is written, no message
            // appears and last_hash stays as it was.
            if (GetValue(ValuesKey.CodiceCliente) != "" && GetValue(ValuesKey.CodiceCentrale) != "")
            {
                // The connection is disposed at the end of the block, and the transaction keeps
                // the draft delete and the insert together.
                using (QDB d = new QDB())
                {
                    d.InitTransazione();
                    QParam p = new QParam();
                    // CodiceCliente is bound as an integer and the panel code and version as
                    // strings. The delete reuses these three parameters, and the insert adds the
                    // rest to the same set.
                    p.Add("CodiceCliente", QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCliente)));
                    p.Add("CodiceCentrale", GetValue(ValuesKey.CodiceCentrale));
                    p.Add("Versione", GetValue(ValuesKey.VersioneCentrale));

                    // Drops earlier drafts (Type 1) for this customer, panel and version, so at
                    // most one draft per triple survives a successful save. Final rows (Type 2)
                    // are never deleted here.
                    d.ExecuteQuery("delete from log_eeprom_centrali " +
                        "where Type=1 AND CodiceCliente=@codicecliente and " +
                        "CodiceCentrale=@codicecentrale and Versione=@versione", p);

                    // The yyyyMMddHHmmss format sorts as text in time order, which LoadFromDb
                    // relies on with its order by DataOra desc.
                    p.Add("DataOra", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // TimestampSincronizzazione is either the same moment as DataOra or an empty
                    // string.
                    if (save_sync_ts)
                        p.Add("TimestampSincronizzazione", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    else
                        p.Add("TimestampSincronizzazione", "");

                    // A draft stores no EEPROM image, only the raw values in ExtraInfo.
                    if (isBozza)
                    {
                        p.Add("Descrizione", _TL("Wixard: programmazione di bozza"));
                        p.Add("EEprom", "");
                        p.Add("Type", 1);
                    }
                    else
                    {
                        p.Add("Descrizione", _TL("Wixard: programmazione definitiva"));
                        // A final save builds the binary image from the current values. It stores
                        // it as Base64, together with the sensor lists for the standard and Raptor
                        // layouts, each from its own GetEEprom(true) call.
                        WixardEEprom wxEep = new WixardEEprom(this, ht_values);
                        p.Add("EEprom", wxEep.GetEEprom(true).ToBase64String());
                        p.Add("Type", 2);
                        p.Add("SensoriList", CoreLib.Class.Utils.DictIntByteArrayToString(wxEep.GetEEprom(true).GetDatiSensori()));
                        p.Add("SensoriListRaptor", CoreLib.Class.Utils.DictIntByteArrayToString(wxEep.GetEEprom(true).GetDatiSensoriRaptor()));
                    }
                    // ExtraInfo holds every value as "Key:value#", which is what LoadFromDb parses
                    // back.
                    p.Add("ExtraInfo", ValuesToString());
                    // Taken after the image is built, as building it may set versioneEepromSync.
                    last_hash = GetValuesHash();

                    // On success the transaction commits. On failure the rollback also undoes the
                    // draft delete, so earlier drafts remain, and the database error goes to the
                    // application log.
                    if (d.Insert("log_eeprom_centrali", p))
                    {
                        d.CommitTransazione();
                        if (show_message)
                            MessageBox.Show(_TL("Programmazione salvata con successo"), _TL("Wixard"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        d.RollBackTransazione();
                        MessageBox.Show(_TL("Errore durante il salvataggio della programmazione"), _TL("Wixard"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Keeps the database error text, which the user never sees in the message
                        // box.
                        Program.gestoreLog.WriteLine("Errore salvataggio progr. wixard: " + d.GetLastErrorString());
                    }
                }
            }
        }

        /// <summary>
        /// Ritorna la rappresentazione in stringa di tutti i valori della programmazione
        /// es: key:value#key:value...
        /// </summary>
        /// <returns>stringa</returns>
        private string ValuesToString()
        {
            // Example: CodiceCliente "12" and ZoneName "z0/A*" give
            // "CodiceCliente:12#ZoneName:z0/A*#". StringToValue splits on '#' and then ':' and
            // keeps only the part after the first ':', so values must not hold '#' and any ':'
            // truncates them.
            StringBuilder sb = new StringBuilder();

            foreach (ValuesKey key in ht_values.Keys)
            {
                sb.Append(key.ToString() + ":" + ht_values[key]);
                sb.Append("#");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Carica la programmazione dal db
        /// </summary>
        public void LoadFromDb()
        {
            // Loads the newest row for this customer and panel code by DataOra, whether draft or
            // final and whatever its version. Nothing changes when no row or an empty ExtraInfo
            // comes back.
            using (QDB d = new QDB())
            {
                QParam p = new QParam();

                string sel = "select ExtraInfo ";
                sel += "from log_eeprom_centrali ";
                sel += "where CodiceCliente=:codicecliente and codicecentrale=:codicecentrale ";
                sel += "order by DataOra desc limit 1  ";

                p.Add("CodiceCliente", QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCliente)));
                p.Add("CodiceCentrale", GetValue(ValuesKey.CodiceCentrale));

                // GetRecordString(0, 0) reads the first column of the first row, the ExtraInfo
                // text.
                d.SetQuery(sel, p);
                string res = d.GetRecordString(0, 0);

                if (res != "")
                {
                    // Clearing first ensures that keys missing from the saved string do not
                    // survive from the current session. This also drops CodiceCliente and
                    // CodiceCentrale unless the saved string holds them.
                    ht_values.Clear();
                    StringToValue(res);
                    // The loaded state counts as saved, so NeedSave is false until something
                    // changes.
                    last_hash = GetValuesHash();
                }
            }
        }

        /// <summary>
        /// Carica i valori della programmazione da una stringa
        /// es: key:value#key:value...
        /// </summary>
        /// <param name="str">stringa</param>
        /// <returns>nr di valori letti</returns>
        private int StringToValue(string str)
        {
            // Returns the number of pairs read, or -1 on any exception. Pairs set before the
            // failure stay in the dictionary, so a bad key name leaves a partial load.
            try
            {
                int r = 0;
                string[] ppp = str.Split('#');
                for (int i = 0; i < ppp.Length; i++)
                {
                    string[] qqq = ppp[i].Split(':');
                    // Segments with no ':' are skipped, including the empty one after the trailing
                    // '#'.
                    if (qqq.Length > 1)
                    {
                        string key_n = qqq[0];
                        string value = qqq[1];

                        // Enum.Parse matches names exactly and throws on an unknown one, which
                        // ends the whole load through the catch below.
                        ValuesKey key = (ValuesKey)Enum.Parse(typeof(ValuesKey), key_n);

                        SetValue(key, value);
                        r++;
                    }
                }
                return r;
            }
            catch (Exception ex)
            {
                Program.gestoreLog.WriteLine("Errore scrittura stringa Wixard: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// Carica la pagina del wixard
        /// </summary>
        /// <param name="page">nome pagina</param>
        public void LoadPage(PageName page)
        {
            // Console trace of each page change.
            Console.WriteLine("Apro pagina Wixard {0}", page);

            // Run on every page change so that the page built below finds the device library set
            // up for the current panel code.
            InitCentraleLibMaimParameters();

            // EXIT builds no page and leaves currentPage unchanged. It marks the values as saved
            // and returns the application to READY, without writing to the database.
            if (page == PageName.EXIT)
            {
                last_hash = GetValuesHash();
                
                FrmMain.gestoreStato.CambiaStato(GestioneStato.STATI.READY);
                return;
            }

            // previousPage records where the user came from. It is public, so pages can read it.
            previousPage = currentPage;
            currentPage = page;

            // Null for NONE and EXIT, and the casts below pass null through. Any other control
            // must implement IWixardCtrl or the cast throws.
            Control ctrlPage = GetControlPage(page);
            Control ctrl = (Control)ctrlPage;
            IWixardCtrl curr_ctrl = (IWixardCtrl)ctrlPage;
            // The local copy shadows the field. The field is what the Next and Prev handlers call
            // later.
            this.curr_ctrl = curr_ctrl;
            
            // Erase is offered only on the summary page.
            if (page == PageName.RIEPILOGO)
                btnErase.Show();
            else
                btnErase.Hide();

            // Draft saving is hidden on the customer-selection and transfer pages and shown on
            // every configuration page.
            switch (page)
            {
                case PageName.NEW_CLI:
                case PageName.ANAGRAFICA:
                case PageName.CLIENTI:
                case PageName.TRASFERIMENTO:
                case PageName.TRASFERIMENTO_USB:
                case PageName.ATTESA_USB:
                case PageName.INFO_USB:
                    btnSaveBozza.Hide();
                    break;
                default: btnSaveBozza.Show(); break;
            }

            // Next is hidden only on TRASFERIMENTO, whose forward target in GetNextPrevPage is
            // itself.
            if (page == PageName.TRASFERIMENTO)
                btnNext.Hide(); else btnNext.Show();
            
            // The old page is removed before the new one is added. With a null control the panel
            // stays empty and the title and progress stay as they were.
            pnlPage.Controls.Clear();
            if (ctrl != null)
            {
                ctrl.Dock = DockStyle.Fill;
                ctrl.Name = "ctrlwixard";
               
                // Translation and skin are applied before SetParams and before the control joins
                // the panel.
                Program.gestoreLingua.TranslateForm(ctrl);
                Program.gestoreSkin.ApplyToControl(ctrl);
                // Title key is "wxpage_" plus the enum name, for example "wxpage_ZONE_NOMI".
                lblTitlePage.Text = _TL("wxpage_" + currentPage.ToString());
                // The page receives the same dictionary object as ht_values, not a copy. Erase
                // replaces that object, so only pages created after an erase see the new one.
                curr_ctrl.SetParams(this, ht_values);
                
                pnlPage.Controls.Add(ctrl);

                // Must come after SetParams so the stored page name is the one being shown.
                SetPageIndex(currentPage);

                pgBar.Minimum = 0;
                // PageName has 54 members, so the maximum is 50.
                pgBar.Maximum = Enum.GetNames(typeof(PageName)).Length - 4;

                // Example: RIEPILOGO is 48, giving 48*100/50 = 96 %. INFO_USB (51) and
                // TRASFERIMENTO_USB (52) are clamped to 50 and show 100 %.
                int value = (int)currentPage;
                if (value < pgBar.Minimum) value = pgBar.Minimum;
                if (value > pgBar.Maximum) value = pgBar.Maximum;
                pgBar.Value = value;
                lblPageNum.Text = (((pgBar.Value * 100) / pgBar.Maximum)).ToString() + " %";
            }
        }

        /// <summary>
        /// Ritorna il controllo della pagina del wixard
        /// </summary>
        /// <param name="page">nome pagina</param>
        /// <returns>controllo pagina</returns>
        private Control GetControlPage(PageName page)
        {
            // Every call builds a new page control, so a page keeps nothing between visits except
            // what it wrote into the shared values.
            switch (page)
            {
                // riquadro generale
                case PageName.NEW_CLI: return new Pages.pageNewCli();
                case PageName.CLIENTI: return new Pages.pageCustomers();
                case PageName.ANAGRAFICA: return new Pages.pageAnagraficaCliente();

                // componenti connesse
                case PageName.TASTIERE: return new Pages.pageTastiere();
                case PageName.ESPANSIONI: return new Pages.pageEspansioni();
                case PageName.ESPANSIONI_XTREAM: return new Pages.pageEspansioniXtream();
                case PageName.ATTIVATORI: return new Pages.pageAttivatori();

                // settori
                case PageName.SETTORI: return new Pages.pageSettori();

                // zone
                case PageName.ZONE: return new Pages.pageZone();
                case PageName.ZONE_NOMI: return new Pages.pageZoneNomi();
                case PageName.ZONE_WIRELESS_PARAM: return new Pages.pageSensoriWParam();
                case PageName.ZONE_COLLEGAMENTO: return new Pages.pageZoneCollegamento();
                case PageName.ZONE_TYPE: return new Pages.pageZoneTipo();
                case PageName.ZONE_TYPE2: return new Pages.pageZoneTipo2();
                case PageName.ZONE_SETTORI: return new Pages.pageZoneSettori();

                // asssegnamenti accessori
                case PageName.ATTIVATORI_SETTORI: return new Pages.pageAttivatoriSettori();
                case PageName.TASTIERE_SETTORI: return new Pages.pageTastiereSettori();

                //accensioni
                case PageName.ACCENSIONI_ALL: return new Pages.pageAccensioneAll();
                case PageName.ACCENSIONI_NUM: return new Pages.pageAccensioneNum();
                case PageName.ACCENSIONI_SUB: return new Pages.pageAccensioneSub();

                // utenti
                case PageName.UTENTI_NUM: return new Pages.pageUtentiNum();
                case PageName.UTENTI_CODICI: return new Pages.pageUtentiCodici();
                case PageName.CHIAVI_TAG: return new Pages.pageChiaviTag();
                case PageName.UTENTI_SETTORI: return new Pages.pageUtentiSettori();

                // out car
                case PageName.OC_ABILITAZIONE: return new Pages.pageOcAbilitazione();
                case PageName.OC_NUMERO: return new Pages.pageOcNumero();
                case PageName.OC_TEMPI: return new Pages.pageOcTempi();


                // telefonico
                case PageName.TEL_ENABLE: return new Pages.pageTelEnable();
                case PageName.TEL_PSTN: return new Pages.pageTelPstn();
                case PageName.TEL_GSM: return new Pages.pageTelGsm();
                case PageName.TEL_GSM_PARAM: return new Pages.pageTelGsmParam();
                case PageName.TEL_REMOTE: return new Pages.pageTelRemote();
                case PageName.TEL_NUM: return new Pages.pageTelNum();
                case PageName.TEL_PARAM: return new Pages.pageTelParam();

                // syvolor
                case PageName.SYVOLOR_ENABLE: return new Pages.pageSyvolorEnable();
                case PageName.SYVOLOR_EWEB: return new Pages.pageSyvolorEweb();
                case PageName.SYVOLOR_WIFI: return new Pages.pageSyvolorWifi();

                // sirene
                case PageName.SIRENE_ENABLE: return new Pages.pageSireneEnable();
                case PageName.SIRENE_NUM: return new Pages.pageSireneNum();
                case PageName.SIRENE_ACCESO_SPENTO: return new Pages.pageSireneAcceso();
                case PageName.SIRENE_ACCESO_SPENTO_PARAM: return new Pages.pageSireneAccesoParam();
                case PageName.SIRENE_ENABLE_SOUND: return new Pages.pageSireneEnableSound();
                case PageName.SIRENE_SOUND_PARAM: return new Pages.pageSireneSoundParam();
                case PageName.SIRENE_RADIO_NUM: return new Pages.pageSireneW();
                case PageName.SIRENE_RADIO_SETT: return new Pages.pageSireneWSettori();
                case PageName.SIRENE_RADIO_PARAM: return new Pages.pageSireneWParam();

                // installatore
                case PageName.INSTALLATORE: return new Pages.pageInstallatore();

                // riepilogo
                case PageName.RIEPILOGO: return new Pages.pageRiepilogo();
                case PageName.TRASFERIMENTO: return new Pages.pageTrasferimento();
                case PageName.ATTESA_USB: return new Pages.pageAttesaUsb();
                case PageName.INFO_USB: return new Pages.pageInfoUsb();
                case PageName.TRASFERIMENTO_USB: return new Pages.pageTrasferimentoUsb();

                // NONE and EXIT have no page control.
                default: return null;
            }
        }

        /// <summary>
        /// Ritorna il nome della prossima pagina
        /// </summary>
        /// <param name="next">true per next false per prev</param>
        /// <returns>nome della pagina</returns>
        public PageName GetNextPrevPage(bool next)
        {
            // pr is the page returned for Next and nx the page for Prev. The whole switch runs for
            // either button, so the side effects in the NEW_CLI and TEL_GSM cases happen on Prev
            // as well.
            PageName pr = PageName.NONE;
            PageName nx = PageName.NONE;
            // The tag-key page appears for Esprit, Raptor and Capture panels, or when there is
            // more than one activator or a radio satellite. || short-circuits, so hasSatRadio is
            // called only when every earlier test is false.
            bool chiaviTag = isEsprit || isRaptor || isCapture ||
                QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroAttivatori)) > 1 || hasSatRadio();
            switch (currentPage)
            {
                // Before the first page, both directions lead to NEW_CLI.
                case PageName.NONE:
                    nx = PageName.NEW_CLI;
                    pr = PageName.NEW_CLI;
                    break;

                // fase 1
                case PageName.NEW_CLI:
                    // "0" means an existing customer is chosen on CLIENTI. Any other value wipes
                    // every answer, including the panel code, and starts a new customer with code
                    // "000000" on ANAGRAFICA. Prev stays on NEW_CLI.
                    if (GetValue(ValuesKey.CreaNewCli) == "0")
                        pr = PageName.CLIENTI;
                    else
                    {
                        ht_values.Clear();
                        SetValue(ValuesKey.CodiceCliente, "000000");
                        pr = PageName.ANAGRAFICA;
                    }
                    nx = PageName.NEW_CLI;
                    break;
                // CLIENTI sits between NEW_CLI and ANAGRAFICA.
                case PageName.CLIENTI: nx = PageName.NEW_CLI; pr = PageName.ANAGRAFICA; break;
                case PageName.ANAGRAFICA:
                    // Prev returns to whichever page came before ANAGRAFICA. RaptorLC panels skip
                    // keypads, expansions and activators and go straight to sectors.
                    nx = GetValue(ValuesKey.CreaNewCli) == "0" ? PageName.CLIENTI : PageName.NEW_CLI;
                    if (isRaptorLC) pr = PageName.SETTORI;
                    else pr = PageName.TASTIERE;
                    break;

                // fase 2
                case PageName.TASTIERE:
                    // Esprit panels skip expansions and activators after the keypads.
                    nx = PageName.ANAGRAFICA;
                    if (isEsprit) pr = PageName.SETTORI;
                    else pr = PageName.ESPANSIONI;
                    break;
                case PageName.ESPANSIONI:
                    nx = PageName.TASTIERE;
                    // Xtream adds its own expansion page before the activators, Raptor skips
                    // activators, and every other family goes to activators.
                    if (isXtream) pr = PageName.ESPANSIONI_XTREAM;
                    else if (isRaptor) pr = PageName.SETTORI;
                    else pr = PageName.ATTIVATORI;
                    break;
                case PageName.ESPANSIONI_XTREAM:
                    nx = PageName.ESPANSIONI;
                    pr = PageName.ATTIVATORI;
                    break;
                case PageName.ATTIVATORI:
                    // Capture, Raptor and Esprit return to the plain expansion page. Any other
                    // family, which reaches activators only through ESPANSIONI_XTREAM, returns
                    // there.
                    if (isCapture || isRaptor || isEsprit)
                        nx = PageName.ESPANSIONI;
                    else
                        nx = PageName.ESPANSIONI_XTREAM;
                    pr = PageName.SETTORI; break;

                // fase3
                case PageName.SETTORI:
                    // Prev mirrors the forward route into SETTORI: RaptorLC from ANAGRAFICA,
                    // Esprit from TASTIERE, other Raptor from ESPANSIONI, and every other family
                    // from ATTIVATORI.
                    if (isRaptor || isEsprit)
                    {
                        if (isRaptorLC) nx = PageName.ANAGRAFICA;
                        else if (isEsprit) nx = PageName.TASTIERE;
                        else nx = PageName.ESPANSIONI;
                    }
                    else
                    {
                        nx = PageName.ATTIVATORI;
                    }
                    pr = PageName.ZONE; break;

                // fase 4
                case PageName.ZONE: nx = PageName.SETTORI; pr = PageName.ZONE_NOMI; break;
                case PageName.ZONE_NOMI:
                    nx = PageName.ZONE;
                    // The wireless-parameter page appears only when at least one enabled zone
                    // counts as wireless under GetZoneWirelessAbilitate's family rules.
                    if (GetZoneWirelessAbilitate().Count > 0)
                        pr = PageName.ZONE_WIRELESS_PARAM;
                    else
                        pr = PageName.ZONE_COLLEGAMENTO;
                    break;
                case PageName.ZONE_WIRELESS_PARAM:
                    nx = PageName.ZONE_NOMI;
                    // RaptorLC skips the zone wiring page, and ZONE_TYPE goes back here to match.
                    if (isRaptorLC) pr = PageName.ZONE_TYPE;
                    else pr = PageName.ZONE_COLLEGAMENTO;
                    break;
                case PageName.ZONE_COLLEGAMENTO:
                    // Prev mirrors ZONE_NOMI's forward choice, recomputed from the current zone
                    // values.
                    nx = GetZoneWirelessAbilitate().Count > 0 ? PageName.ZONE_WIRELESS_PARAM : PageName.ZONE_NOMI;
                    pr = PageName.ZONE_TYPE; break;
                case PageName.ZONE_TYPE:
                    {
                        // Example: a RaptorLC panel with no wireless zones went ZONE_NOMI,
                        // ZONE_COLLEGAMENTO, ZONE_TYPE, so Prev goes back to ZONE_COLLEGAMENTO.
                        if (isRaptorLC && GetZoneWirelessAbilitate().Count > 0) nx = PageName.ZONE_WIRELESS_PARAM;
                        else nx = PageName.ZONE_COLLEGAMENTO;

                        // The second zone-type page always follows the first.
                        pr = PageName.ZONE_TYPE2;
                    } break;
                case PageName.ZONE_TYPE2:
                    nx = PageName.ZONE_TYPE;
                    {
                        // Zone-to-sector assignment is asked only with more than one sector.
                        // Otherwise the route jumps to the arming pages, past every
                        // sector-assignment page.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            pr = PageName.ZONE_SETTORI;
                        else
                            pr = PageName.ACCENSIONI_ALL;
                    }
                    break;
                case PageName.ZONE_SETTORI:
                    nx = PageName.ZONE_TYPE2;
                    {
                        // Activator sector assignment appears only when at least one activator
                        // exists.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroAttivatori)) > 0)
                            pr = PageName.ATTIVATORI_SETTORI;
                        else
                            pr = PageName.TASTIERE_SETTORI;
                    }
                    break;

                // fase 5
                case PageName.ATTIVATORI_SETTORI:
                    // ATTIVATORI_SETTORI always leads to TASTIERE_SETTORI.
                    nx = PageName.ZONE_SETTORI;
                    pr = PageName.TASTIERE_SETTORI;
                    break;
                case PageName.TASTIERE_SETTORI:
                    {
                        // Prev mirrors ZONE_SETTORI's forward choice.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroAttivatori)) > 0)
                            nx = PageName.ATTIVATORI_SETTORI;
                        else
                            nx = PageName.ZONE_SETTORI;
                    }
                    // TASTIERE_SETTORI always leads to the arming pages.
                    pr = PageName.ACCENSIONI_ALL;
                    break;

                // fase 6
                case PageName.ACCENSIONI_ALL:
                    {
                        // With more than one sector the route into this page always ended on
                        // TASTIERE_SETTORI, and otherwise on ZONE_TYPE2.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            nx = PageName.TASTIERE_SETTORI;
                        else
                            nx = PageName.ZONE_TYPE2;
                    }
                    // AccensioniAll equal to 0 opens the detailed arming pages. Any other value
                    // skips them to the user pages.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.AccensioniAll)) == 0)
                        pr = PageName.ACCENSIONI_NUM;
                    else
                        pr = PageName.UTENTI_NUM;
                    break;
                case PageName.ACCENSIONI_NUM:
                    // Fixed pair: ACCENSIONI_NUM goes back to ACCENSIONI_ALL and on to
                    // ACCENSIONI_SUB.
                    nx = PageName.ACCENSIONI_ALL;
                    pr = PageName.ACCENSIONI_SUB;
                    break;
                case PageName.ACCENSIONI_SUB:
                    // ACCENSIONI_SUB always leads on to the user pages.
                    nx = PageName.ACCENSIONI_NUM;
                    pr = PageName.UTENTI_NUM;
                    break;

                // fase 7
                case PageName.UTENTI_NUM:
                    {
                        // Prev mirrors ACCENSIONI_ALL's forward choice.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.AccensioniAll)) == 0)
                            nx = PageName.ACCENSIONI_SUB;
                        else
                            nx = PageName.ACCENSIONI_ALL;
                    }
                    // User codes always follow the number of users.
                    pr = PageName.UTENTI_CODICI;
                    break;
                case PageName.UTENTI_CODICI:
                    {
                        // Optional pages are tried in order: tag keys, then user sectors when
                        // there is more than one sector, then the OC pages. RaptorLC goes to the
                        // telephone pages instead of the OC pages.
                        nx = PageName.UTENTI_NUM;
                        if (chiaviTag)
                            pr = PageName.CHIAVI_TAG;
                        else if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            pr = PageName.UTENTI_SETTORI;
                        else if (isRaptorLC)
                            pr = PageName.TEL_ENABLE;
                        else
                            pr = PageName.OC_ABILITAZIONE;
                    }
                    break;
                case PageName.CHIAVI_TAG:
                    {
                        nx = PageName.UTENTI_CODICI;
                        // After tag keys, user sectors come only with more than one sector, and
                        // otherwise the OC enable page.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            pr = PageName.UTENTI_SETTORI;
                        else
                            pr = PageName.OC_ABILITAZIONE;
                    }
                    break;
                case PageName.UTENTI_SETTORI:
                    // Prev goes to tag keys when they were shown, otherwise to user codes.
                    nx = chiaviTag ? PageName.CHIAVI_TAG : PageName.UTENTI_CODICI;
                    pr = PageName.OC_ABILITAZIONE;
                    break;
                case PageName.OC_ABILITAZIONE:
                    {
                        // Prev returns to user sectors when there was more than one sector,
                        // otherwise to the last user page shown.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            nx = PageName.UTENTI_SETTORI;
                        else
                            nx = chiaviTag ? PageName.CHIAVI_TAG : PageName.UTENTI_CODICI;
                    }
                    // Only OCAbilitazione equal to 1 opens the OC count and timing pages.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.OCAbilitazione)) == 1)
                        pr = PageName.OC_NUMERO;
                    else
                        pr = PageName.TEL_ENABLE;
                    break;
                case PageName.OC_NUMERO:
                    // Fixed pair: OC_NUMERO goes back to OC_ABILITAZIONE and on to OC_TEMPI.
                    nx = PageName.OC_ABILITAZIONE;
                    pr = PageName.OC_TEMPI;
                    break;
                case PageName.OC_TEMPI:
                    // OC_TEMPI always leads to the telephone pages.
                    nx = PageName.OC_NUMERO;
                    pr = PageName.TEL_ENABLE;
                    break;

                // fase 8
                case PageName.TEL_ENABLE:
                    {
                        // Prev returns to the OC enable page when OC was off, otherwise to the
                        // last OC page.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.OCAbilitazione)) == 0)
                            nx = PageName.OC_ABILITAZIONE;
                        else nx = PageName.OC_TEMPI;
                    }
                    // Only TelefonicoEnable equal to 1 opens the telephone detail pages.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.TelefonicoEnable)) == 1)
                        pr = PageName.TEL_PSTN;
                    else
                    {
                        // RaptorLC skips the Syvolor and wired siren pages and goes straight to
                        // radio sirens.
                        if (isRaptorLC)
                            pr = PageName.SIRENE_RADIO_NUM;
                        else
                            pr = PageName.SYVOLOR_ENABLE;
                    }
                    break;
                // PSTN always sits between the telephone enable page and GSM.
                case PageName.TEL_PSTN: nx = PageName.TEL_ENABLE; pr = PageName.TEL_GSM; break;
                case PageName.TEL_GSM:
                    nx = PageName.TEL_PSTN;
                    // RaptorLC, Esprit and Fenice force TelefonicoGsmParam to "1" and skip the
                    // GSM-parameter and remote pages. The value is written whether Next or Prev
                    // was pressed.
                    if (isRaptorLC || isEsprit || isFenice)
                    {
                        SetValue(ValuesKey.TelefonicoGsmParam, "1");
                        pr = PageName.TEL_NUM;
                    }
                    else
                    {
                        // For other families, GSM parameters appear only when TelefonicoGsm is 1,
                        // and remote access always follows.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.TelefonicoGsm)) == 1)
                            pr = PageName.TEL_GSM_PARAM;
                        else
                            pr = PageName.TEL_REMOTE;
                    }
                    break;
                case PageName.TEL_GSM_PARAM:
                    // TEL_GSM_PARAM always leads to TEL_REMOTE.
                    nx = PageName.TEL_GSM;
                    pr = PageName.TEL_REMOTE;
                    break;
                case PageName.TEL_REMOTE:
                    // Prev mirrors TEL_GSM's forward choice for families without the shortcut.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.TelefonicoGsm)) == 1)
                        nx = PageName.TEL_GSM_PARAM;
                    else
                        nx = PageName.TEL_GSM;
                    // Phone numbers always follow remote access.
                    pr = PageName.TEL_NUM;
                    break;
                case PageName.TEL_NUM:
                    // Prev mirrors the TEL_GSM shortcut: those families came straight from
                    // TEL_GSM.
                    if (isRaptorLC || isEsprit || isFenice)
                        nx = PageName.TEL_GSM;
                    else
                        nx = PageName.TEL_REMOTE;
                    // Telephone parameters always follow the phone numbers.
                    pr = PageName.TEL_PARAM;
                    break;
                case PageName.TEL_PARAM:
                    nx = PageName.TEL_NUM;
                    // RaptorLC skips the Syvolor and wired siren pages after telephony.
                    if (isRaptorLC)
                        pr = PageName.SIRENE_RADIO_NUM;
                    else
                        pr = PageName.SYVOLOR_ENABLE;
                    break;

                // fase 9
                case PageName.SYVOLOR_ENABLE:
                    {
                        // Prev returns to the telephone enable page when telephony was off,
                        // otherwise to its last page.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.TelefonicoEnable)) == 0)
                            nx = PageName.TEL_ENABLE;
                        else
                            nx = PageName.TEL_PARAM;
                    }
                    // SyvolorEnable equal to 1 opens the eWeb page. Otherwise Esprit goes to radio
                    // sirens, Fenice to the installer page, and every other family to the wired
                    // sirens.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEnable)) == 1)
                        pr = PageName.SYVOLOR_EWEB;
                    else
                    {
                        if (isEsprit || isEspritEGB64)
                            pr = PageName.SIRENE_RADIO_NUM;
                        else if (isFenice)
                            pr = PageName.INSTALLATORE;
                        else
                            pr = PageName.SIRENE_ENABLE;
                    }
                    break;
                case PageName.SYVOLOR_EWEB:
                    nx = PageName.SYVOLOR_ENABLE;
                    // Esprit EG64 always goes on to the radio sirens here, whatever SyvolorEweb
                    // holds, so it never sees the Wi-Fi page. EGB64 still follows SyvolorEweb.
                    if (isEspritEG64)
                        pr = PageName.SIRENE_RADIO_NUM;
                    else
                    {
                        // SyvolorEweb equal to 1 opens the Wi-Fi page. Otherwise the same family
                        // split as on SYVOLOR_ENABLE applies, with Fenice tested first.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEweb)) == 1)
                            pr = PageName.SYVOLOR_WIFI;
                        else
                        {
                            if (isFenice)
                                pr = PageName.INSTALLATORE;
                            else if (isEsprit)
                                pr = PageName.SIRENE_RADIO_NUM;
                            else
                                pr = PageName.SIRENE_ENABLE;
                        }
                    }
                    break;
                case PageName.SYVOLOR_WIFI:
                    // Fenice codes also satisfy isCapture, and the Fenice test runs first, so
                    // those panels go to the installer page instead of the wired sirens.
                    nx = PageName.SYVOLOR_EWEB;
                    if (isFenice)
                        pr = PageName.INSTALLATORE;
                    else if (isEsprit)
                        pr = PageName.SIRENE_RADIO_NUM;
                    else
                        pr = PageName.SIRENE_ENABLE;
                    break;
                case PageName.SIRENE_ENABLE:
                    {
                        // Goes back to the last Syvolor page shown, based on SyvolorEnable and
                        // SyvolorEweb.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEnable)) == 1 &&
                            QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEweb)) == 1)
                            nx = PageName.SYVOLOR_WIFI;
                        else if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEnable)) == 1 &&
                            QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEweb)) == 0)
                            nx = PageName.SYVOLOR_EWEB;
                        else nx = PageName.SYVOLOR_ENABLE;
                    }
                    // SireneEnable equal to 1 opens the wired siren pages. Otherwise the route
                    // goes straight to radio sirens.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneEnable)) == 1)
                        pr = PageName.SIRENE_NUM;
                    else
                        pr = PageName.SIRENE_RADIO_NUM;
                    break;
                // The siren count always leads to the on/off page.
                case PageName.SIRENE_NUM: nx = PageName.SIRENE_ENABLE; pr = PageName.SIRENE_ACCESO_SPENTO; break;
                case PageName.SIRENE_ACCESO_SPENTO:
                    {
                        // The on/off parameter page appears only when SireneAccesoSpento is 1.
                        nx = PageName.SIRENE_NUM;
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneAccesoSpento)) == 1)
                            pr = PageName.SIRENE_ACCESO_SPENTO_PARAM;
                        else
                            pr = PageName.SIRENE_ENABLE_SOUND;
                    }
                    break;
                case PageName.SIRENE_ACCESO_SPENTO_PARAM:
                    // SIRENE_ACCESO_SPENTO_PARAM always leads to the sound-enable page.
                    nx = PageName.SIRENE_ACCESO_SPENTO;
                    pr = PageName.SIRENE_ENABLE_SOUND;
                    break;
                case PageName.SIRENE_ENABLE_SOUND:
                    {
                        // Prev mirrors SIRENE_ACCESO_SPENTO's forward choice.
                        if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneAccesoSpento)) == 1)
                            nx = PageName.SIRENE_ACCESO_SPENTO_PARAM;
                        else
                            nx = PageName.SIRENE_ACCESO_SPENTO;
                    }
                    // The sound parameters appear only when SireneEnableSound is 1.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneEnableSound)) == 1)
                        pr = PageName.SIRENE_SOUND_PARAM;
                    else
                        pr = PageName.SIRENE_RADIO_NUM;
                    break;
                case PageName.SIRENE_SOUND_PARAM:
                    // SIRENE_SOUND_PARAM always leads to the radio sirens.
                    nx = PageName.SIRENE_ENABLE_SOUND;
                    pr = PageName.SIRENE_RADIO_NUM;
                    break;
                case PageName.SIRENE_RADIO_NUM:
                    {
                        // RaptorLC reached radio sirens from the telephone pages and Esprit EG64
                        // from the app pages, so Prev returns there.
                        if (isRaptorLC)
                        {
                            // Example: a RaptorLC panel with TelefonicoEnable "1" arrived from
                            // TEL_PARAM, so Prev returns there.
                            if (QConvert.GetIntOrZero(GetValue(ValuesKey.TelefonicoEnable)) == 0)
                                nx = PageName.TEL_ENABLE;
                            else
                                nx = PageName.TEL_PARAM;
                        }
                        else if (isEsprit)
                        {
                            // For Esprit, Prev goes to the eWeb page when Syvolor was enabled,
                            // otherwise to the Syvolor enable page.
                            if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEnable)) == 1)
                                nx = PageName.SYVOLOR_EWEB;
                            else
                                nx = PageName.SYVOLOR_ENABLE;
                        }
                        else
                        {
                            // Other families return to the last wired-siren page: the enable page
                            // when sirens were off, the sound parameters when sound was on, and
                            // otherwise the sound-enable page.
                            if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneEnable)) == 0)
                                nx = PageName.SIRENE_ENABLE;
                            else if (QConvert.GetIntOrZero(GetValue(ValuesKey.SireneEnableSound)) == 1)
                                nx = PageName.SIRENE_SOUND_PARAM;
                            else nx = PageName.SIRENE_ENABLE_SOUND;
                        }
                    }
                    // With radio sirens present, Raptor and Esprit panels with more than one
                    // sector get a sector page before the parameters. With none, the route goes
                    // straight to the installer page.
                    if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSireneRadio)) > 0)
                    {
                        if ((isRaptor || isEsprit) && QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            pr = PageName.SIRENE_RADIO_SETT;
                        else
                            pr = PageName.SIRENE_RADIO_PARAM;
                    }
                    else
                        pr = PageName.INSTALLATORE;
                    break;
                case PageName.SIRENE_RADIO_SETT:
                    // SIRENE_RADIO_SETT always leads to SIRENE_RADIO_PARAM.
                    nx = PageName.SIRENE_RADIO_NUM;
                    pr = PageName.SIRENE_RADIO_PARAM;
                    break;
                case PageName.SIRENE_RADIO_PARAM:
                    {
                        // Prev mirrors the sector-page rule used on SIRENE_RADIO_NUM.
                        if ((isRaptor || isEsprit) && QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSettori)) > 1)
                            nx = PageName.SIRENE_RADIO_SETT;
                        else
                            nx = PageName.SIRENE_RADIO_NUM;
                    }
                    // The radio siren parameters always lead to the installer page.
                    pr = PageName.INSTALLATORE;
                    break;
                case PageName.INSTALLATORE:
                    {
                        // Fenice comes from the last app page shown, every other family from the
                        // radio sirens.
                        if (isFenice)
                        {
                            // Example: a Fenice panel with SyvolorEnable "1" and SyvolorEweb "0"
                            // left from the eWeb page, so Prev returns to SYVOLOR_EWEB.
                            if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEnable)) != 1)
                                nx = PageName.SYVOLOR_ENABLE;
                            else if (QConvert.GetIntOrZero(GetValue(ValuesKey.SyvolorEweb)) != 1)
                                nx = PageName.SYVOLOR_EWEB;
                            else
                                nx = PageName.SYVOLOR_WIFI;
                        }
                        else if (QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroSireneRadio)) > 0)
                            nx = PageName.SIRENE_RADIO_PARAM;
                        else
                            nx = PageName.SIRENE_RADIO_NUM;
                        // The installer page always leads to the summary.
                        pr = PageName.RIEPILOGO;
                    }
                    break;

                // fase 10
                case PageName.RIEPILOGO:
                    {
                        // The summary sits between the installer page and the transfer page.
                        nx = PageName.INSTALLATORE;
                        pr = PageName.TRASFERIMENTO;
                    }
                    break;
                case PageName.TRASFERIMENTO:
                    {
                        // Next stays on TRASFERIMENTO, and LoadPage hides the Next button there.
                        // Prev returns to the summary.
                        nx = PageName.RIEPILOGO;
                        pr = PageName.TRASFERIMENTO;
                    }
                    break;
                case PageName.ATTESA_USB:
                    {
                        nx = PageName.TRASFERIMENTO;
                        // The serial ports are queried for both directions. A matching USB port
                        // leads to the USB transfer page and none to the USB help page, and the
                        // connection object found here is discarded.
                        if (GetUsbConnection() != null)
                            pr = PageName.TRASFERIMENTO_USB;
                        else
                            pr = PageName.INFO_USB;
                    }
                    break;
                case PageName.INFO_USB:
                    {
                        // Both directions return to the waiting page, so Next on the help page
                        // repeats the port check.
                        nx = PageName.ATTESA_USB;
                        pr = PageName.ATTESA_USB;
                    }
                    break;
                case PageName.TRASFERIMENTO_USB:
                    {
                        // Next from the USB transfer page ends the wizard through LoadPage's EXIT
                        // branch.
                        nx = PageName.ATTESA_USB;
                        pr = PageName.EXIT;
                    }
                    break;
            }

            // next == true returns pr, the forward target.
            if (next) return pr;
            else return nx;
        }

        /// <summary>
        /// Imposta lo stato del pulsante precedente
        /// </summary>
        /// <param name="status">stato</param>
        public void SetPrevButtonStatus(bool status)
        {
            // Lets the current page block backward navigation.
            brnPrev.Enabled = status;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The page can refuse and keep the user where they are. The route is computed after
            // OnNext, so values the page writes there already steer the choice.
            if (curr_ctrl.OnNext())
                LoadPage(GetNextPrevPage(true));
        }

        private void brnPrev_Click(object sender, EventArgs e)
        {
            // Same veto for Prev, again with the route computed after the page's own handling.
            if (curr_ctrl.OnPrev())
                LoadPage(GetNextPrevPage(false));
        }

        private void btnSaveBozza_Click(object sender, EventArgs e)
        {
            // Draft save with the confirmation message and without a sync timestamp.
            SaveToDb(true);
        }

        #region "Metodi generici"
        /// <summary>
        /// Ritorna true se la centrale ha dei satelliti radio
        /// </summary>
        public bool hasSatRadio()
        {
            // Scans the per-expansion type codes stored as "esp0", "esp1" and so on. Example:
            // NumeroEspansioni "3" and NumeroEspansioniSub "esp0/1*esp1/9*" give true at esp1.
            // Types 8 and 9 are the ones GetNomeEspansione labels SATW/XSATWS.
            int nr_esp = QConvert.GetIntOrZero(GetValue(ValuesKey.NumeroEspansioni));
            for (int i = 0; i < nr_esp; i++)
            {
                string sat_n = GetSubValue(ValuesKey.NumeroEspansioniSub, "esp" + i);
                if (sat_n == "8" || sat_n == "9")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Ritorna il nome dato il n. del satellite
        /// </summary>
        /// <param name="n_per">n. del perifer. </param>
        public string GetNomeEspansione(int n_per)
        {
            // Negative numbers name built-in sources: -1 central, -2 keypad, -3 wireless sensors.
            // Known positive codes map to fixed labels, some translated first, and any other code
            // gives "?".
            switch (n_per)
            {
                case -3: return _TL("SENSORI WIRELESS").ToUpper();
                case -2: return _TL("Tastiera").ToUpper();
                case -1: return _TL("Centrale").ToUpper();
                case 0: return "GENERIC".ToUpper();

                case 1:
                    // Fenice panels use a different label for type 1.
                    if (isFenice) return "SAT816/XSATPW";
                    else return "XSAT36/XSATPW".ToUpper();
                case 2: return "XSAT MINI".ToUpper();
                case 4: return "SAT 03 04".ToUpper();
                case 5:
                    return _TL("SAT03 DOPPIO").ToUpper();

                case 8: return _TL("SATW/XSATWS").ToUpper();
                case 9:
                    {
                        // Type 9 is labelled as a double unit only on Xtream panels.
                        if (isXtream) return _TL("SATW/XSATWS DOPPIO").ToUpper();
                        else return _TL("SATW/XSATWS").ToUpper();
                    }
                case 10: return "XSAT WS4 VIDEO".ToUpper();
                case 11: return "RVS".ToUpper();
                case 13: return "XGSM485".ToUpper();

                case 16: return "XSAT8".ToUpper();
                case 17: return "XSAT2".ToUpper();
                case 18: return "XSAT2 DUAL OC".ToUpper();

                case 20:
                    {
                        // Fenice panels use a different label for type 20, with no upper-casing
                        // applied.
                        if (isFenice) return "F8";
                        return "C8".ToUpper();
                    }

                case 21: return "PWCPT".ToUpper();

                case 24: return "XSATHP".ToUpper();
                case 25: return "XSATHP VIRTUAL (HP DETECTORS)".ToUpper();

                default: return "?";
            }
        }

        /// <summary>
        /// Maps a satellite terminal to a sensor number through the device library. Only Xtream and
        /// Capture with a positive satellite number do so, and every other case returns 0.
        /// </summary>
        public int GetNumeroSensore(int n_sat, int n_morsetto)
        {
            // Makes sure the library for the current panel code is set up before a satellite is
            // looked up.
            InitCentraleLibMaimParameters();

            if (isXtream)
            {
                if (n_sat > 0)
                {
                    Xtream.Class.Satellite s = Xtream.Class.Satellite.GetSatellite(n_sat);
                    return s.GetNumeroSensore(n_morsetto);
                }
            }
            else if (isCapture)
            {
                if (n_sat > 0)
                {
                    Bik3.Class.Satellite s = Bik3.Class.Satellite.GetSatellite(n_sat);
                    return s.GetNumeroSensore(n_morsetto);
                }
            }
            return 0;
        }

        /// <summary>
        /// Ritorna la descrizione dato il morsetto
        /// </summary>
        /// <param name="n_sat">numero satellite</param>
        /// <param name="n_morsetto">numero morsetto</param>
        public string GetStringaMorsetto(int n_sat, int n_morsetto)
        {
            // -1 and -2 pick the central unit and keypad terminal sets. -3 exists only in the
            // Raptor branch, which also serves every panel that is neither Xtream nor Capture,
            // Esprit included.
            InitCentraleLibMaimParameters();

            if (isXtream)
            {
                Xtream.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Xtream.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Xtream.Class.TIPO_SAT_TASTIERA();
                else sat = Xtream.Class.Satellite.GetSatellite(n_sat);

                return sat.GetDescrizioneMorsetto(n_morsetto);
            }
            else if (isCapture)
            {
                Bik3.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Bik3.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Bik3.Class.TIPO_SAT_TASTIERA();
                else sat = Bik3.Class.Satellite.GetSatellite(n_sat);

                return sat.GetDescrizioneMorsetto(n_morsetto);
            }
            else
            {
                Raptor.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Raptor.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Raptor.Class.TIPO_SAT_TASTIERA();
                else if (n_sat == -3) sat = new Raptor.Class.TIPO_SAT_CENATRALE_RAPTOR();
                else sat = Raptor.Class.Satellite.GetSatellite(n_sat);

                return sat.GetDescrizioneMorsetto(n_morsetto);
            }
        }

        /// <summary>
        /// Builds the device library's static parameters for the current panel family, using the
        /// panel code and version as integers and ".\Config\" as the configuration folder. Only
        /// CodiceCentrale is compared with last_id_centrale, so changing only VersioneCentrale does
        /// not re-initialise.
        /// </summary>
        public void InitCentraleLibMaimParameters()
        {
            if (isXtream)
            {
                // Skips the rebuild while the panel code is unchanged, and records the new code
                // once the library is initialised.
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    XtreamClass.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    XtreamClass xc = new XtreamClass();
                    xc.Init(XtreamClass.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }
            }
            else if (isCapture)
            {
                // Same cached initialisation for the Capture library.
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    Bik3Class.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    Bik3Class bc = new Bik3Class();
                    bc.Init(Bik3Class.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }
            }
            else
            {
                // Panels outside Xtream and Capture use the Raptor library. An empty code matches
                // the initial empty last_id_centrale, so nothing is initialised yet.
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    RaptorClass.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    RaptorClass rc = new RaptorClass();
                    rc.Init(RaptorClass.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }
            }
        }

        /// <summary>
        /// Lists the terminals a satellite offers for zones. It runs the same cached library
        /// initialisation inline, then filters the library's terminal list per family.
        /// </summary>
        public int[] GetMorsettiAbilitati(int n_sat)
        {
            if (isXtream)
            {
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    XtreamClass.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    XtreamClass xc = new XtreamClass();
                    xc.Init(XtreamClass.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }

                // -1 is the central unit, -2 the keypad, and any other number a satellite type
                // from the library.
                Xtream.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Xtream.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Xtream.Class.TIPO_SAT_TASTIERA();
                else sat = Xtream.Class.Satellite.GetSatellite(n_sat);
                // An unknown satellite gives an empty array.
                if (sat != null)
                {
                    List<int> ret = new List<int>();
                    int[] dates = sat.GetMorsettiAbilitati();
                    // Double terminals are dropped except on types 9, 24 and 25. The second test
                    // reads as (IsBase | Xexp8) || n_sat > 0, so every positive satellite keeps
                    // all remaining terminals. Example: central unit (-1) with EspansioneXexp8 ""
                    // keeps only base, non-double terminals.
                    for (int i = 0; i < dates.Length; i++)
                        if (!sat.IsDoppio(dates[i]) || n_sat == 9 || n_sat == 25 || n_sat == 24)
                            if (sat.IsBase(dates[i]) | GetValue(ValuesKey.EspansioneXexp8) == "1" || n_sat > 0)
                                ret.Add(dates[i]);
                    return ret.ToArray();
                }
                else
                    return new int[0];
            }
            else if (isCapture)
            {
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    Bik3Class.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    Bik3Class bc = new Bik3Class();
                    bc.Init(Bik3Class.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }

                Bik3.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Bik3.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Bik3.Class.TIPO_SAT_TASTIERA();
                else sat = Bik3.Class.Satellite.GetSatellite(n_sat);
                if (sat != null)
                {
                    List<int> ret = new List<int>();
                    int[] dates = sat.GetMorsettiAbilitati();
                    // Unlike Xtream, other positive satellites on Capture keep only base terminals
                    // unless EspansioneXexp8 is "1". Types 1, 9, 24 and 25 always keep theirs.
                    for (int i = 0; i < dates.Length; i++)
                        if (!sat.IsDoppio(dates[i]) || n_sat == 9 || n_sat == 25 || n_sat == 24)
                            if (sat.IsBase(dates[i]) | GetValue(ValuesKey.EspansioneXexp8) == "1" || n_sat == 9 || n_sat == 25 || n_sat == 24 || n_sat == 1)
                                ret.Add(dates[i]);
                    return ret.ToArray();
                }
                else
                    return new int[0];
            }
            else
            {
                if (last_id_centrale != GetValue(ValuesKey.CodiceCentrale))
                {
                    RaptorClass.mainP = new CoreLib.CentraleLIB.MainParameters(0, QConvert.GetIntOrZero(GetValue(ValuesKey.CodiceCentrale)),
                            QConvert.GetIntOrZero(GetValue(ValuesKey.VersioneCentrale)), Program.gestoreLog,
                            Program.gestoreLingua, Program.gestoreSkin, Program.mainXML, null, ".\\Config\\");
                    RaptorClass rc = new RaptorClass();
                    rc.Init(RaptorClass.mainP);
                    last_id_centrale = GetValue(ValuesKey.CodiceCentrale);
                }

                // Set only for -3, the Raptor central wireless set, which then bypasses both
                // filters and keeps every terminal.
                bool force_indirized = false;
                Raptor.Class.Satellite sat = null;
                if (n_sat == -1) sat = new Raptor.Class.TIPO_SAT_CENATRALE();
                else if (n_sat == -2) sat = new Raptor.Class.TIPO_SAT_TASTIERA();
                else if (n_sat == -3)
                {
                    sat = new Raptor.Class.TIPO_SAT_CENATRALE_RAPTOR();
                    force_indirized = true;
                }
                else sat = Raptor.Class.Satellite.GetSatellite(n_sat);
                if (sat != null)
                {
                    List<int> ret = new List<int>();
                    int[] dates = sat.GetMorsettiAbilitati();
                    int iter = dates.Length;
                    // Esprit panels consider at most the first 64 terminals the library lists.
                    if (isEsprit && iter >= 64)
                        iter = 64;

                    // Same two filters as Xtream and Capture, but with no n_sat > 0 exception, so
                    // other positive satellites keep only base terminals unless EspansioneXexp8 is
                    // "1".
                    for (int i = 0; i < iter; i++)
                        if (!sat.IsDoppio(dates[i]) || n_sat == 9 || n_sat == 25 || n_sat == 24 || force_indirized)
                            if (sat.IsBase(dates[i]) | GetValue(ValuesKey.EspansioneXexp8) == "1" || n_sat == 9 || n_sat == 25 || n_sat == 24 || force_indirized)
                                ret.Add(dates[i]);
                    return ret.ToArray();
                }
                else
                    return new int[0];
            }
        }

        /// <summary>
        /// Ritorna il nome di un utente dato il suo n.
        /// </summary>
        /// <param name="n_utente">n. utente</param>
        public string GetNomeUtente(int n_utente)
        {
            // Names are stored as "user_N" sub-values. An unnamed user gets a one-based default,
            // so user 0 shows as the translation of "Utente" followed by 1.
            string name = GetSubValue(ValuesKey.UtentiNomi, "user_" + n_utente);
            if (name == "") name = _TL("Utente") + " " + (n_utente + 1);
            return name;
        }

        /// <summary>
        /// Ritorna le zone abilitate
        /// </summary>
        public Dictionary<int, bool> GetZoneAbilitate()
        {
            // Walks "enable_0", "enable_1" and so on until the first missing index, so a gap ends
            // the scan. Example: "max_idx/2*enable_0/1*enable_1/0*enable_2/1*" gives {0:true,
            // 1:false}, where max_idx 2 drops index 2 and 0 means no limit.
            Dictionary<int, bool> ret = new Dictionary<int, bool>();

            int cont = 0;
            int max_idx = QConvert.GetIntOrZero(GetSubValue(ValuesKey.ZoneEnable, "max_idx"));
            string key = "enable_" + cont;
            string val = GetSubValue(ValuesKey.ZoneEnable, key);
            while (val != "")
            {
                // Only "1" counts as enabled, and any other stored text is false.
                bool enable = (GetSubValue(ValuesKey.ZoneEnable, key) == "1");

                if (max_idx == 0 || max_idx > cont)
                    ret.Add(cont, enable);

                cont++;
                key = "enable_" + cont;
                val = GetSubValue(ValuesKey.ZoneEnable, key);
            }

            return ret;
        }

        /// <summary>
        /// Ritorna le zone wireless abilitate
        /// </summary>
        public Dictionary<int, bool> GetZoneWirelessAbilitate()
        {
            // Overload for callers that do not need the per-satellite map.
            Dictionary<int, int> ht_idx_per = new Dictionary<int, int>();

            return GetZoneWirelessAbilitate(ht_idx_per);
        }

        /// <summary>
        /// Ritorna le zone wireless abilitate
        /// </summary>
        public Dictionary<int, bool> GetZoneWirelessAbilitate(Dictionary<int, int> ht_idx_per)
        {
            // Overload that reports only zones actually enabled.
            return GetZoneWirelessAbilitate(ht_idx_per, false);
        }

        /// <summary>
        /// Ritorna le zone wireless abilitate
        /// </summary>
        public Dictionary<int, bool> GetZoneWirelessAbilitate(Dictionary<int, int> ht_idx_per, bool force_enable)
        {
            // Returns only zones judged wireless, each with value true, so Count is the number of
            // wireless zones. force_enable treats every listed zone as enabled.
            Dictionary<int, bool> ret = new Dictionary<int, bool>();

            int cont = 0;
            int max_idx = QConvert.GetIntOrZero(GetSubValue(ValuesKey.ZoneEnable, "max_idx"));
            string key = "enable_" + cont;
            string val = GetSubValue(ValuesKey.ZoneEnable, key);
            while (val != "")
            {
                bool enable = (GetSubValue(ValuesKey.ZoneEnable, key) == "1");
                int n_per = QConvert.GetIntOrZero(GetSubValue(ValuesKey.ZoneInfo, "per_" + cont));
                int n_per_n = QConvert.GetIntOrZero(GetSubValue(ValuesKey.ZoneInfo, "n_per_" + cont));
                if (force_enable) enable = true;

                // On Raptor and Esprit, a zone is wireless when its source ("per_" sub-value) is
                // -3, and max_idx limits the indexes. Other families check types 8 and 9 and
                // ignore max_idx.
                if (isRaptor || isEsprit)
                {
                    if (enable && n_per == -3 && (max_idx == 0 || max_idx > cont))
                        ret.Add(cont, enable);
                }
                else
                {
                    if (enable)
                    {
                        if (n_per == 8 || n_per == 9)
                        {
                            ret.Add(cont, enable);
                            // Records which satellite index ("n_per_") has which wireless type.
                            // The first zone seen for an index wins, and the caller's dictionary
                            // is filled in place.
                            if (!ht_idx_per.ContainsKey(n_per_n))
                                ht_idx_per.Add(n_per_n, n_per);
                        }
                    }
                }

                cont++;
                key = "enable_" + cont;
                val = GetSubValue(ValuesKey.ZoneEnable, key);
            }

            return ret;
        }

        /// <summary>
        /// Ritorna l'usb valido
        /// </summary>
        public IConnectable GetUsbConnection()
        {
            // Queries Windows serial ports through WMI and returns a 9600-baud connection on the
            // first port whose device id contains the family's configured USB key, or null when
            // none matches.
            ManagementObjectSearcher mosPorts = new ManagementObjectSearcher(
            "select * from Win32_SerialPort");
            string comp = "";
            foreach (ManagementObject mo in mosPorts.Get())
            {
                try
                {
                    string name = mo["DeviceID"].ToString();
                    string device = mo["PNPDeviceID"].ToString();

                    Program.gestoreLog.WriteLine("Trovata porta seriale {0}. Id: {1}", name, device);

                    string key_usb = "xxxxxxxxxxxxx";
                    // The key is read from the main XML configuration per family, and Esprit
                    // shares the Raptor key.
                    if (isXtream) key_usb = Program.mainXML.GetXmlValue("USB_DRIVER.NCU07");
                    else if (isCapture) key_usb = Program.mainXML.GetXmlValue("USB_DRIVER.CAPTURE");
                    else if (isRaptor || isEsprit) key_usb = Program.mainXML.GetXmlValue("USB_DRIVER.RAPTOR");
                    // '&' in the device id becomes '_' before matching, so the configured key must
                    // use '_' in those places.
                    device = device.Replace("&", "_");
                    if (device.Contains(key_usb))
                    {
                        comp = name;
                        Program.gestoreLog.WriteLine("Usb associato alla porta " + name);
                        // The first matching port wins, and later ports are not examined.
                        break;
                    }
                }
                catch { }
            }

            // Only the port name is kept. The connection object is created here, not opened by
            // this code.
            if (comp != "")
                return new SerialConnection(comp, 9600);
            return null;
        }
        #endregion
        
        /// <summary>
        /// After confirmation, keeps only customer code, panel code and version, and assumes all
        /// three keys exist. Everything else, the stored page name included, is dropped.
        /// </summary>
        private void btnErase_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_TL("Vuoi Sei sicuro di voler ricominciare la programmazione da zero?"), _TL("Attenzione"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Dictionary<ValuesKey, string> new_v = new Dictionary<ValuesKey, string>();

                new_v[ValuesKey.CodiceCliente] = ht_values[ValuesKey.CodiceCliente];
                new_v[ValuesKey.CodiceCentrale] = ht_values[ValuesKey.CodiceCentrale];
                new_v[ValuesKey.VersioneCentrale] = ht_values[ValuesKey.VersioneCentrale];

                // Replaces the dictionary object rather than clearing it. The next page gets the
                // new one through SetParams, while older holders keep the old one.
                ht_values = new_v;
                // Forces the device library to be rebuilt on the next LoadPage even though the
                // panel code is unchanged.
                last_id_centrale = "";

                // Restarts at the keypad page, skipping the customer pages whose data was kept.
                LoadPage(PageName.TASTIERE);
            }
        }

        private void WixardMain_Leave(object sender, EventArgs e)
        {
            // Publishes the unsaved-changes flag to the application state when focus leaves the
            // wizard.
            if (GetValuesHash() != last_hash)
                FrmMain.gestoreStato.wixard_not_save = true;
            else
                FrmMain.gestoreStato.wixard_not_save = false;
        }

        /// <summary>
        /// Concatenates only the values, without keys, in enumeration order and hashes the string.
        /// last_hash is kept only in memory, so the two are compared within one run.
        /// </summary>
        private int GetValuesHash()
        {
            StringBuilder sb = new StringBuilder();
            foreach (ValuesKey key in ht_values.Keys)
            {
                sb.Append(ht_values[key]);
            }
            return (sb.ToString().GetHashCode());
        }

        /// <summary>
        /// Sets the initial title from the current page, since LoadPage in the constructor already
        /// translated the page.
        /// </summary>
        private void WixardMain_Load(object sender, EventArgs e)
        {
            lblTitlePage.Text = _TL("wxpage_" + currentPage.ToString());
        }

        /// <summary>
        /// Lets a page replace the standard translated title.
        /// </summary>
        public void SetTitlePge(string title)
        {
            this.lblTitlePage.Text = title;
        }

        /// <summary>
        /// Standard designer disposal of the component container.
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
        /// Designer layout: a single-column table with a 50-pixel top bar, a page panel taking the
        /// rest, and a 50-pixel bottom bar. Designer captions are overwritten at run time by
        /// translation and LoadPage.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WixardMain));
            this.tblGridPnl = new TableLayoutPanel();
            this.pnlBottomBar = new Panel();
            this.btnErase = new Button();
            this.btnSaveBozza = new Button();
            this.btnNext = new Button();
            this.brnPrev = new Button();
            this.pnlTopBar = new Panel();
            this.lblTitlePage = new Label();
            this.pgBar = new ProgressBar();
            this.lblPageNum = new Label();
            this.pnlPage = new Panel();
            this.tblGridPnl.SuspendLayout();
            this.pnlBottomBar.SuspendLayout();
            this.pnlTopBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblGridPnl
            // 
            this.tblGridPnl.ColumnCount = 1;
            this.tblGridPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblGridPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblGridPnl.Controls.Add(this.pnlBottomBar, 0, 2);
            this.tblGridPnl.Controls.Add(this.pnlTopBar, 0, 0);
            this.tblGridPnl.Controls.Add(this.pnlPage, 0, 1);
            this.tblGridPnl.Dock = DockStyle.Fill;
            this.tblGridPnl.Location = new Point(0, 0);
            this.tblGridPnl.Name = "tblGridPnl";
            this.tblGridPnl.RowCount = 3;
            this.tblGridPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblGridPnl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblGridPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tblGridPnl.Size = new Size(876, 559);
            this.tblGridPnl.TabIndex = 0;
            // 
            // pnlBottomBar
            // 
            this.pnlBottomBar.Controls.Add(this.btnErase);
            this.pnlBottomBar.Controls.Add(this.btnSaveBozza);
            this.pnlBottomBar.Controls.Add(this.btnNext);
            this.pnlBottomBar.Controls.Add(this.brnPrev);
            this.pnlBottomBar.Dock = DockStyle.Fill;
            this.pnlBottomBar.Location = new Point(3, 512);
            this.pnlBottomBar.Name = "pnlBottomBar";
            this.pnlBottomBar.Size = new Size(870, 44);
            this.pnlBottomBar.TabIndex = 0;
            // 
            // btnErase
            // 
            this.btnErase.Image = ((Image)(resources.GetObject("btnErase.Image")));
            this.btnErase.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnErase.Location = new Point(102, 3);
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new Size(87, 38);
            this.btnErase.TabIndex = 3;
            this.btnErase.Text = "Azzera";
            this.btnErase.TextAlign = ContentAlignment.MiddleRight;
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new EventHandler(this.btnErase_Click);
            // 
            // btnSaveBozza
            // 
            this.btnSaveBozza.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSaveBozza.Image = Properties.Resources.revert;
            this.btnSaveBozza.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSaveBozza.Location = new Point(669, 3);
            this.btnSaveBozza.Name = "btnSaveBozza";
            this.btnSaveBozza.Size = new Size(99, 38);
            this.btnSaveBozza.TabIndex = 2;
            this.btnSaveBozza.Text = "Salva Bozza";
            this.btnSaveBozza.TextAlign = ContentAlignment.MiddleRight;
            this.btnSaveBozza.UseVisualStyleBackColor = true;
            this.btnSaveBozza.Click += new EventHandler(this.btnSaveBozza_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnNext.Image = ((Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(774, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(87, 38);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Avanti";
            this.btnNext.TextAlign = ContentAlignment.MiddleRight;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // brnPrev
            // 
            this.brnPrev.Image = ((Image)(resources.GetObject("brnPrev.Image")));
            this.brnPrev.ImageAlign = ContentAlignment.MiddleLeft;
            this.brnPrev.Location = new Point(9, 3);
            this.brnPrev.Name = "brnPrev";
            this.brnPrev.Size = new Size(87, 38);
            this.brnPrev.TabIndex = 0;
            this.brnPrev.Text = "Indietro";
            this.brnPrev.TextAlign = ContentAlignment.MiddleRight;
            this.brnPrev.UseVisualStyleBackColor = true;
            this.brnPrev.Click += new EventHandler(this.brnPrev_Click);
            // 
            // pnlTopBar
            // 
            this.pnlTopBar.Controls.Add(this.lblTitlePage);
            this.pnlTopBar.Controls.Add(this.pgBar);
            this.pnlTopBar.Controls.Add(this.lblPageNum);
            this.pnlTopBar.Dock = DockStyle.Fill;
            this.pnlTopBar.Location = new Point(3, 3);
            this.pnlTopBar.Name = "pnlTopBar";
            this.pnlTopBar.Size = new Size(870, 44);
            this.pnlTopBar.TabIndex = 1;
            // 
            // lblTitlePage
            // 
            this.lblTitlePage.Anchor = AnchorStyles.Top;
            this.lblTitlePage.AutoSize = true;
            this.lblTitlePage.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlePage.Location = new Point(369, 6);
            this.lblTitlePage.Name = "lblTitlePage";
            this.lblTitlePage.Size = new Size(133, 31);
            this.lblTitlePage.TabIndex = 1;
            this.lblTitlePage.Text = "Title page";
            // 
            // pgBar
            // 
            this.pgBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pgBar.Location = new Point(764, 31);
            this.pgBar.Name = "pgBar";
            this.pgBar.Size = new Size(100, 10);
            this.pgBar.TabIndex = 0;
            // 
            // lblPageNum
            // 
            this.lblPageNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPageNum.AutoSize = true;
            this.lblPageNum.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPageNum.Location = new Point(779, 3);
            this.lblPageNum.Name = "lblPageNum";
            this.lblPageNum.Size = new Size(67, 31);
            this.lblPageNum.TabIndex = 0;
            this.lblPageNum.Text = "1/20";
            // 
            // pnlPage
            // 
            this.pnlPage.Dock = DockStyle.Fill;
            this.pnlPage.Location = new Point(3, 53);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new Size(870, 453);
            this.pnlPage.TabIndex = 2;
            // 
            // WixardMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(876, 559);
            this.Controls.Add(this.tblGridPnl);
            this.Name = "WixardMain";
            this.Text = "WixardMain";
            this.Load += new EventHandler(this.WixardMain_Load);
            this.Leave += new EventHandler(this.WixardMain_Leave);
            this.tblGridPnl.ResumeLayout(false);
            this.pnlBottomBar.ResumeLayout(false);
            this.pnlTopBar.ResumeLayout(false);
            this.pnlTopBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
