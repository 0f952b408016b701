/*
 * Describes a control panel's memory image as an ordered set of typed fields, and sets per-model
 * limits from a panel identifier. The constructor first overwrites the shared static MAX_* limits
 * according to idCentrale. InitBitmapList then creates the element objects and appends every field
 * in a fixed order, and InitAlias builds selection lists and paired views of zone_and that depend
 * on those limits. Sensor capture data is kept apart as 48-byte frames keyed by a computed address
 * per satellite. The remaining methods read the appended fields to tell whether a sector or output
 * is in use and to build display names with a translated fallback label.
 */
using System;
using System.Collections.Generic;

namespace Bik3.EEprom
{   
    /// <summary>
    /// All limits below are static, so every instance and every static caller sees the values
    /// written by whichever constructor ran last, not the values for its own idCentrale.
    /// </summary>
    public class Bik3EEprom : CoreLib.EEProm.EEProm
    {  
        #region Const

        /// <summary>
        /// Same value as one of the identifiers the constructor recognises; passing it selects the
        /// branch that sets MAX_ZONE to DIM_SENSORI, which is 32.
        /// </summary>
        public const int PANEL_CODE       = 162;
        
        /// <summary>
        /// DIM_* constants fix array sizes in the layout whatever the model is, while the static
        /// MAX_* values further down say how many of those slots a given model uses; for example
        /// utente always has DIM_UTENTI (128) entries even when MAX_UTENTI is 64.
        /// </summary>
        public const int DIM_TASTIERE     = 8;
        public const int DIM_SATELLITI    = 8;
        public const int DIM_SIRENE_L     = 8;
        public const int DIM_SENSORI      = 32;
        public const int DIM_SENSORI_WL   = 128;
        public const int DIM_INSWCPU      = 8;     // sensore inserimento
        public const int DIM_SIR_WL       = 8;
        public const int DIM_COPPIE_AND	  = 16;
        public const int DIM_ZONE_F		  = 320;   // Totale zone Locali + Satelliti
        /// <summary>
        /// Both values derive from DIM_ZONE_F: 320 zones / 8 bits = 40 bytes of bitmap, and 320 /
        /// 32 = 10 thirty-two-bit words.
        /// </summary>
        public const int BITMAP_ZONE_F	  = 40;
        public const int BITMAP32_ZONE_F  = 10;
        public const int DIM_SETTORI      = 8;
        public const int DIM_BITMAP_SETTORI = 1;
        public const int DIM_SCENARI  = 64;
        public const int DIM_SCENARI_SEQ  = 8;
        public const int BITMAP_SETTORI	  = 1;
        public const int DIM_NTEL        = 16;
        public const int DIM_BITMAP_NTEL  = 2;
        public const int DIM_OC_F    = 96;
        public const int BITMAP_OC_F       = 24;
        /// <summary>
        /// 96 outputs / 32 bits gives these 3 thirty-two-bit words.
        /// </summary>
        public const int BITMAP32_OC_F    = 3;
        public const int DIM_UTENTI     = 128;
        public const int DIM_STRINGHE_UTENTI_RIDOTTE = 110;
        public const int DIM_PROFILI_UTENTE = 8;
        public const int DIM_ATTUATORI     = 128;
        public const int DIM_TOUCH      = 128;
        public const int DIM_TCM      = 128;
        public const int DIM_OPERAZIONI_PO_GIORN = 16;  // 16 operazioni PO/giorno
        public const int DIM_FESTIVITA_PO        = 10;  // 10 giorni festivi PO
        public const int DIM_FASCE_PO            = 8;   // 8 fasce PO
        public const int DIM_TELECAMERE = 8;
        #region MINIMI MAX
        public const int MAX_TELECAMERE          = 8;
        public const int MIN_NUM_IMPULSI 	  = 1;
        public const int MIN_CODIFICA =  1;
        public const int MIN_TEMPO_USCITE = 1;
        #endregion
        #region Dimensioni
        public const int NUM_CIFRE_TEL     =    16;
        public const int MIN_CIFRE_CHECK   =    6;
        public const int NUM_CIFRE_ACCOUNT =    6;  // numero cifre del codice cliente
        /// <summary>
        /// Both byte counts hold two digits per byte: 6 account digits in 3 bytes, and
        /// NUM_CIFRE_TEL (16) telephone digits in 8 bytes.
        /// </summary>
        public const int SPAZIO_CIFRE_ACCOUNT =    3;  // spazio in byte dedicato ai dati del codice cliente
        public const int SPAZIO_CIFRE_TEL =    8;  // spazio in byte dedicato ai dati dei numeri di telefono
        #endregion
        public const int DIM_CHAR_STRINGA_PERS = 16;     
        #region Armed
        /// <summary>
        /// Matches the five arming values ARMED_ON through DISARMED below, numbered 0 to 4.
        /// </summary>
        public const int MAX_ACCENSIONI = 5;
        /// <summary>
		/// 	// valori bit 0+2 accensioni
		/// </summary>
		public const int ARMED_ON =    0;
        /// <summary>
		/// // Inserimento parziale HOME
		/// </summary>
		public const int ARMED_HOME =   1; 
        /// <summary>
		///  // Inserimento parziale AREA
		/// </summary>
		public const int ARMED_AREA =  2; 
        /// <summary>
		///  // Inserimento parziale PERIMETRALE
		/// </summary>
		public const int ARMED_PERI =   3; 
        /// <summary>
		///   // Spegnimento
		/// </summary>
		public const int DISARMED =   4; 
        /// <summary>
        /// Ambiguità dei dati in caso di fallimento chiamata ($%STATO?) per più utenti ($%SHOW?)
        /// </summary>
        public const int NULL_ARMING =   10;
        #endregion Armed
        public const int NUM_VOC_PAROLE =   4;
        /// <summary>
        /// These bit positions use the same numbering as ARMED_ON, ARMED_HOME, ARMED_AREA,
        /// ARMED_PERI and DISARMED (0 to 4).
        /// </summary>
        public const int bit_ACC_ON =   0;
        public const int bit_ACC_HOME =   1;
        public const int bit_ACC_AREA =   2;
        public const int bit_ACC_PERI =   3;
        public const int bit_ACC_SPEGNIM =   4;
        /// <summary>
        /// numero minimo dei dati di una stringa dei sensori in seriale (5 nella scheda,
        /// 7 su XP con miei aggiornamenti per campi controlli tamper e lowbattery)
        /// come dato minimo per la seriale
        /// </summary>
        public const int MIN_I_SENSORI = 5;
        #region TipoSetr
        /// <summary>
		///	T_SETT_USCITA	- settore 0/3 in uscita 
		/// </summary>
		public const byte T_SETT_USCITA = 0x00;
        /// <summary>
		///	T_SETT_INGR		- settore 0/3 in ingresso
		/// </summary>
		public const byte T_SETT_INGR = 0x01;
        /// <summary>
		///	T_SETT_PREAVV_PO - settore 0/3 con/senza preavviso
		/// </summary>
		public const byte T_SETT_PREAVV_PO = 0x02;
        /// <summary>
		///	T_SETT_RONDA	- settore 0/3 in ronda
		/// </summary>
		public const byte T_SETT_RONDA = 0x03;							
        /// <summary>
		///	T_SETT_AND_CODICI	- settore 0/3 in uscita con inser/disinser codici
		/// </summary>
		public const byte T_SETT_AND_CODICI = 0x04;
        /// <summary>
        /// dimensione dell'array _TEMPI_SETTORI
        /// </summary>
        public const byte T_SETT_DIM = 0x06;
        #endregion
        /// <summary>
        /// These alias arrays stay null until InitAlias runs at the end of InitBitmapList, so they
        /// are only usable on a fully constructed instance.
        /// </summary>
        public CoreLib.EEProm.BITMAP8[] _FLAG_TIPO_ZONE_DOPPIE = null;
        public CoreLib.EEProm.BITMAP8[] _FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE = null;
        public CoreLib.EEProm.BITMAP8[] _PRIMA_CMB_ZONE_DOPPIA = null;
        public CoreLib.EEProm.BITMAP8[] _SECONDA_CMB_ZONE_DOPPIA = null;
        public CoreLib.EEProm.BITMAP8[] _FLAG_PARAM_CHIAVI = null;
        /// <summary>
        /// Returns the input unchanged when the main program object or its language manager is not
        /// set yet, so name lookups still work before the language support is ready.
        /// </summary>
        protected static String _TL(String s)
        {
            if (Bik3.Bik3Class.mainP == null || Bik3.Bik3Class.mainP.GestoreLingua == null)
                return s;
            return Bik3.Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }
        #endregion
        /// <summary>
        /// Creates the capture dictionary only when it is empty, so existing data loaded earlier is
        /// never replaced by zeros.
        /// </summary>
        public override void InitDatiSensori()
        {
            // Uses the current static MAX_SATELLITI; for ids 160/168 that is 2, giving two 48-byte
            // zero frames keyed 0x201C0 and 0x203C0.
            int numSat = MAX_SATELLITI;
            if (this.GetDatiSensori().Count == 0)
            {
                Dictionary<int, byte[]> diz = new Dictionary<int, byte[]>();
                for (int i = 0; i < numSat; i++)
                    diz.Add(this.GetStartAddressCapture(i), new byte[48]);
                this.SetDatiSensori(diz);
            }
        }

        /// <summary>
        /// Splits a flat buffer into 48-byte frames, one per satellite, keyed by
        /// GetStartAddressCapture of the frame's position.
        /// </summary>
        public override Dictionary<int, byte[]> DecodeDatiSensoriFromByteArray(byte[] data)
        {
            int index = 0;
            int frame = 48;
            // Caps reading at MAX_SATELLITI frames; bytes beyond MAX_SATELLITI * 48 are ignored.
            int length = MAX_SATELLITI * 48;
            Dictionary<int, byte[]> ret = new Dictionary<int,byte[]>();
            // An empty buffer yields an empty dictionary rather than one zero frame, unlike
            // InitDatiSensori.
            if (data.Length == 0) return ret;
            byte[] tmp = new byte[frame];
            for (int i = 0; i < data.Length && i < length; i++)
            {
                // A frame is stored only when the next one starts, so the last frame is added
                // after the loop. With 100 bytes, frames for satellites 0 and 1 are stored at i =
                // 48 and i = 96, and bytes 96 to 99 go into a third frame whose remaining 44 bytes
                // stay zero.
                if (i % frame == 0 && i > 0)
                {
                    ret.Add(this.GetStartAddressCapture(index), tmp);
                    tmp = new byte[frame];
                    index++;
                }
                tmp[i % frame] = data[i];
            }
            // Adds the final, possibly partial, frame. For a length that is an exact multiple of
            // 48, such as 96, this is the second full frame and no empty frame is produced.
            ret.Add(this.GetStartAddressCapture(index), tmp);            
            return ret;
        }

        /// <summary>
        /// Each satellite has a 512-byte block starting at 0x20000, and the capture data sits 448
        /// bytes into it. For nSat = 2: 0x20000 + 1024 + 448 = 0x205C0. Virtual so a derived layout
        /// can move it.
        /// </summary>
        public virtual int GetStartAddressCapture(int nSat)
        {
            return 0x20000 + nSat * 512 + 448; // 448 cioè 0x1C0
        }
        #region Campi
        /// <summary>
        /// data in esadecimale dell'eep, con 4 byte per codice, quindi max 4 caratteri
        /// </summary>
        public readonly CustomBitmaps.Versione_eep versione_eep = new CustomBitmaps.Versione_eep("");
        public readonly CustomBitmaps.Param_gen param_gen = new CustomBitmaps.Param_gen();
        /// <summary>
        /// Name/code pairs built with FromInt on each new BITMAP8; the codes are not contiguous (0,
        /// 1, 2, 9, 13, 20, 21, 24, 25), so a stored value must be matched against these entries,
        /// not used as an index.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[] FLAG_TIPO_SATELLITE =
        {
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_UNKNOWN","")).FromInt(0),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_MULTISAT","")).FromInt(1),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_XIO","")).FromInt(2),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_SATW2","")).FromInt(9),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_XGSM485","")).FromInt(13),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_BIK","")).FromInt(20),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_PWCPT","")).FromInt(21),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_XHP","")).FromInt(24),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_XHP_VIRT","")).FromInt(25),
        };
        /// <summary>
        /// A two-entry subset of the list above, codes 1 and 20.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[] FLAG_TIPO_SATELLITE_FENICE =
        {        
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_MULTISAT","")).FromInt(1),
            (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("TIPO_SAT_BIK","")).FromInt(20),
        };
        /// <summary>
        /// One entry per satellite slot, DIM_SATELLITI (8) in total, independent of the model's
        /// MAX_SATELLITI.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[] tipo_satelliti = CoreLib.EEProm.BITMAP8.GetBitmap8Array("tipo_satelliti", DIM_SATELLITI);
        public readonly CoreLib.EEProm.BITMAP8[] sat_tcm = CoreLib.EEProm.BITMAP8.GetBitmap8Array("sat_tcm", Bik3EEprom.DIM_TELECAMERE);

        public readonly CustomBitmaps.Param_tamper tamper = new CustomBitmaps.Param_tamper();
        public readonly CustomBitmaps.Param_fire fire = new CustomBitmaps.Param_fire();
        public readonly CoreLib.EEProm.BITMAP8 tamper_conn = new CoreLib.EEProm.BITMAP8("", "tamper_conn");
        public readonly CustomBitmaps.Autotest autotest = new CustomBitmaps.Autotest();
        public readonly CoreLib.EEProm.BITMAP8[] filler_at = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_at", 2);

        public readonly CustomBitmaps.Antimask antimask = new CustomBitmaps.Antimask();

        /// <summary>
        /// DIM_SETTORI x T_SETT_DIM, that is 8 sectors by 6 entries; the inner index is one of the
        /// T_SETT_* constants.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[][] tempi_settori = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("tempi_settori", DIM_SETTORI, T_SETT_DIM);        
        public CustomBitmaps.Tempi tempi =  new CustomBitmaps.Tempi(false);        
        public CustomBitmaps.Tempi tempi_v2 = new CustomBitmaps.Tempi(true);

        /// <summary>
        /// Inner size DIM_BITMAP_ZONE is a static field, which is already initialised when instance
        /// fields are built, so each sector gets 32 / 8 = 4 entries.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[][] zone_settori = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("zone_settori", DIM_SETTORI, DIM_BITMAP_ZONE);
        /// <summary>
        /// This and the other arrays of custom types below start with null elements; InitBitmapList
        /// creates every element before appending the array, and appending earlier would see nulls.
        /// </summary>
        public readonly CustomBitmaps.Scenari[][] scenari = new CustomBitmaps.Scenari[DIM_SCENARI][];
        public readonly CustomBitmaps.Zona[] zona = new CustomBitmaps.Zona[DIM_ZONE];
        /// <summary>
        /// DIM_COPPIE_AND * 2 = 32 entries holding zone pairs interleaved: InitAlias treats even
        /// indices as the first zone and odd indices as the second of each pair.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[] zone_and = CoreLib.EEProm.BITMAP8.GetBitmap8Array("zone_and", DIM_COPPIE_AND*2);
        public readonly CustomBitmaps.Oc[] oc = new CustomBitmaps.Oc[DIM_OC];
        public readonly CoreLib.EEProm.BITMAP8[] filler_2k_0800 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_2k_0800", 64);

        public readonly CustomBitmaps.Prof_utente[] prof_utente = new CustomBitmaps.Prof_utente[DIM_PROFILI_UTENTE];
        public readonly CustomBitmaps.Utente[] utente = new CustomBitmaps.Utente[DIM_UTENTI];
        public readonly CustomBitmaps.Tastiere_audio tastiere_audio = new CustomBitmaps.Tastiere_audio();
        public readonly CoreLib.EEProm.BITMAP8[] filler_ta = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_ta", 10);
        public readonly CoreLib.EEProm.BITMAP8 collaudo_key1 = new CoreLib.EEProm.BITMAP8("", "collaudo_key1");
        public readonly CustomBitmaps.Tastiere[] tastiere = new CustomBitmaps.Tastiere[DIM_TASTIERE];
        public readonly CustomBitmaps.CambioOrario cambio_sol_leg = new CustomBitmaps.CambioOrario("cambio_sol_leg");
        public readonly CustomBitmaps.CambioOrario cambio_leg_sol = new CustomBitmaps.CambioOrario("cambio_leg_sol");
        public readonly CoreLib.EEProm.BITMAP8 rtc_config = new CoreLib.EEProm.BITMAP8("", "rtc_config");
        public readonly CoreLib.EEProm.BITMAP8 eweb_rtc_timezone = new CoreLib.EEProm.BITMAP8("", "eweb_rtc_timezone");
        public readonly CoreLib.EEProm.BITMAP8[] filler_eweb = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_eweb", 2);
        public readonly CoreLib.EEProm.BITMAP16 sia_ip_receiver_link_test_tm1 = new CoreLib.EEProm.BITMAP16("sia_ip_receiver_link_test_tm1", "");
        public readonly CoreLib.EEProm.BITMAP16 sia_ip_receiver_link_test_tm2 = new CoreLib.EEProm.BITMAP16("sia_ip_receiver_link_test_tm2", "");
        public readonly CoreLib.EEProm.BITMAP16 sia_ip_receiver_link_test_tm3 = new CoreLib.EEProm.BITMAP16("sia_ip_receiver_link_test_tm3", "");
        public readonly CoreLib.EEProm.BITMAP16 sia_ip_receiver_link_test_tm4 = new CoreLib.EEProm.BITMAP16("sia_ip_receiver_link_test_tm4", "");
        public readonly CustomBitmaps.Progr_orario progr_orario = new CustomBitmaps.Progr_orario();
        public readonly CustomBitmaps.Festivita[] festivita = new CustomBitmaps.Festivita[DIM_FESTIVITA_PO];
        public readonly CoreLib.EEProm.BITMAP8[] filler_fest = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_fest", DIM_FASCE_PO*2);
        public readonly CoreLib.EEProm.BITMAP8 param_chiavi = new CoreLib.EEProm.BITMAP8("param_chiavi","");

        public readonly CoreLib.EEProm.BITMAP8[] filler_pch = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_pch",7);

        public readonly CoreLib.EEProm.BITMAP8[] attuat2user = CoreLib.EEProm.BITMAP8.GetBitmap8Array("attuat2user", DIM_ATTUATORI);
        public readonly CoreLib.EEProm.BITMAP8[] attuatEnable = CoreLib.EEProm.BITMAP8.GetBitmap8Array("attuatEnable", 16);
        public readonly CustomBitmaps.Inswcpu[] inswcpu = new CustomBitmaps.Inswcpu[DIM_INSWCPU];
        public readonly CoreLib.EEProm.BITMAP8[][] param_sirene = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("param_sirene", DIM_SIRENE_L, 6);
        public readonly CoreLib.EEProm.BITMAP8[] inswcpu_oc = CoreLib.EEProm.BITMAP8.GetBitmap8Array("inswcpu_oc", DIM_INSWCPU);
        public readonly CoreLib.EEProm.BITMAP8[] filler_2k_1000 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_2k_1000", 32);
        public readonly CustomBitmaps.Ntel[] ntel = new CustomBitmaps.Ntel[DIM_NTEL];        
        public readonly CustomBitmaps.ParTelGlobali parTelGlobali = new CustomBitmaps.ParTelGlobali();
        
        public readonly CoreLib.EEProm.BITMAP8[] ntelCreditoSIM_X = CoreLib.EEProm.BITMAP8.GetBitmap8Array("ntelCreditoSIM_X", 8);
        public readonly CoreLib.EEProm.BITMAP8[] stringaCreditoSIM_X = CoreLib.EEProm.BITMAP8.GetBitmap8Array("stringaCreditoSIM_X", 16);
        public readonly CoreLib.EEProm.BITMAP8[] ntelCreditoSIM_A = CoreLib.EEProm.BITMAP8.GetBitmap8Array("ntelCreditoSIM_A", 8);
        public readonly CoreLib.EEProm.BITMAP8[] stringaCreditoSIM_A = CoreLib.EEProm.BITMAP8.GetBitmap8Array("stringaCreditoSIM_A", 16);
        public readonly CoreLib.EEProm.BITMAP8[] ntelCreditoSIM_B = CoreLib.EEProm.BITMAP8.GetBitmap8Array("ntelCreditoSIM_B", 8);
        public readonly CoreLib.EEProm.BITMAP8[] stringaCreditoSIM_B = CoreLib.EEProm.BITMAP8.GetBitmap8Array("stringaCreditoSIM_B", 16);
        public readonly CoreLib.EEProm.BITMAP8[] filler_ptg = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_ptg", 14);
        public readonly CoreLib.EEProm.BITMAP8 collaudo_key2 = new CoreLib.EEProm.BITMAP8("", "collaudo_key2");

        public readonly CustomBitmaps.Fast_sia_def fast_sia_def = new CustomBitmaps.Fast_sia_def();

        public readonly CustomBitmaps.Vocale_zona[] vocale_zona = new CustomBitmaps.Vocale_zona[DIM_ZONE];
        public readonly CustomBitmaps.Vocale_oc[] vocale_oc = new CustomBitmaps.Vocale_oc[DIM_OC];
        public readonly CustomBitmaps.Xethernet xethernet = new CustomBitmaps.Xethernet();
        public readonly CustomBitmaps.Sia_ip_receiver sia_ip_receiver = new CustomBitmaps.Sia_ip_receiver();
        public readonly CustomBitmaps.Gprs_Struct gprs_X = new CustomBitmaps.Gprs_Struct("gprs_X");
        public readonly CustomBitmaps.Gprs_Struct gprs_A = new CustomBitmaps.Gprs_Struct("gprs_A");
        public readonly CustomBitmaps.Gprs_Struct gprs_B = new CustomBitmaps.Gprs_Struct("gprs_B");
        public readonly CustomBitmaps.Email email = new CustomBitmaps.Email();
        public readonly CustomBitmaps.DramevanManager dramevan_manager = new CustomBitmaps.DramevanManager();
        public readonly CoreLib.EEProm.BITMAP8[] filler_2k_1800 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_2k_1800", 86);
        public readonly CustomBitmaps.Telecamere telecamere = new CustomBitmaps.Telecamere();

        public readonly CoreLib.EEProm.BITMAP8[][] stringhe_chiave = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("stringhe_chiave", 128, 16);
        public CustomBitmaps.Stringhe stringhe = new CustomBitmaps.Stringhe(false);

        public readonly CustomBitmaps.Stringhe stringhe_new = new CustomBitmaps.Stringhe(true);
        public CoreLib.EEProm.BITMAP8[][] filler_2k_2800 = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("filler_2k_2800", 64, 16);
        public readonly CoreLib.EEProm.BITMAP8[] filler_2k_2800_1 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_2k_2800_1", 56);
        public readonly CustomBitmaps.Codici_servizio codici_servizio = new CustomBitmaps.Codici_servizio();
        public readonly CustomBitmaps.Codice_utente codice_utente = new CustomBitmaps.Codice_utente();
        public readonly CoreLib.EEProm.BITMAP8 scadenzaSIM_X = new CoreLib.EEProm.BITMAP8("scadenzaSIM_X", "");
        public readonly CoreLib.EEProm.BITMAP8 scadenzaSIM_AB = new CoreLib.EEProm.BITMAP8("scadenzaSIM_AB", "");
        /// <summary>
        /// Three elements, created in InitBitmapList with indices 0 to 2.
        /// </summary>
        public readonly CustomBitmaps.Sia_ip_receiver_extra_port[] extra_sia_ip_port = new CustomBitmaps.Sia_ip_receiver_extra_port[3];

        public readonly CoreLib.EEProm.BITMAP8[] filler_A = CoreLib.EEProm.BITMAP8.GetBitmap8Array("filler_A", 18);
        public readonly CustomBitmaps.RegolazioniTastiere[] regolTastUtente = new CustomBitmaps.RegolazioniTastiere[8];
        /// <summary>
        /// 16 numbers of 8 entries each, matching DIM_NTEL and SPAZIO_CIFRE_TEL.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[][] tel_numero = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("tel_numero", 16, 8);
        public readonly CoreLib.EEProm.BITMAP8[][] tel_email = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("tel_email", 16, 32);
        public readonly CustomBitmaps.StringheEEP stringheEep = new CustomBitmaps.StringheEEP();
        public readonly CoreLib.EEProm.BITMAP8[] dramevan_manager_pid = CoreLib.EEProm.BITMAP8.GetBitmap8Array("dramevan_manager_pid", 16);
        public readonly CoreLib.EEProm.BITMAP8[] fillerR1 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("fillerR1", 24);
        public readonly CoreLib.EEProm.BITMAP8[][] sireneR = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("sireneR", 8, 3);
        /// <summary>
        /// 128 rows of 3 entries, the same count as DIM_SENSORI_WL; sireneR above uses 8 rows, the
        /// same count as DIM_SIR_WL.
        /// </summary>
        public readonly CoreLib.EEProm.BITMAP8[][] sensoriR = CoreLib.EEProm.BITMAP8.GetBitmap8Matrix("sensoriR", 128, 3);
        public readonly CoreLib.EEProm.BITMAP8[] fillerR2 = CoreLib.EEProm.BITMAP8.GetBitmap8Array("fillerR2", 128);
        #endregion
        #region Constructors

        /// <summary>
        /// Sets the static limits for the recognised identifiers, which come in pairs (164/172,
        /// 163/171, 162/170, 161/169, 160/168). An identifier outside these pairs matches no branch
        /// and leaves the statics as they were, initial values or those of an earlier construction.
        /// InitBitmapList must run afterwards because InitAlias reads MAX_ZONE and MAX_COPPIE_AND.
        /// </summary>
        public Bik3EEprom(int idCentrale)
            : base()
        {
            // Same limits as the 162/170 branch except MAX_ZONE and MAX_OC, which become 128.
            if (idCentrale == 164 || idCentrale == 172)     // SOLO PER TESTARE IL COMPILATORE EWEB QUANDO COMPILA PER L'XR500/XT150 SIMULANDOLO CON XR300/XT150
            {
                MAX_TASTIERE =8;
                MAX_SATELLITI =8;
                MAX_SIR_WL = MAX_SATELLITI ;
                MAX_SIRENE_L =8;
                MAX_SENSORI =DIM_SENSORI;
                MAX_INSWCPU =8;
                MAX_ZONE =128;
                MAX_COPPIE_AND =16;
                // With 8 satellites: (1 + 8) * 32 = 288 zones; later MAX_OC_F = (4 + 8) * 8 = 96
                // outputs.
                MAX_ZONE_F =(1+MAX_SATELLITI)*DIM_SENSORI;   // Totale zone Locali + Satelliti
                MAX_SETTORI =8;
                MAX_NTEL =16;
                NTEL_DL = MAX_NTEL;
                NTEL_TAST = MAX_NTEL + 1;
                NTEL_RTC = MAX_NTEL + 2;
                // Must follow the MAX_ZONE assignment above, since it copies the value just set.
                MAX_OC =MAX_ZONE;// DIM_SENSORI + QUELLE SATELLITI
                MAX_OC_F =(4+MAX_SATELLITI)*8;// OC locali + qlle satelliti
                MAX_UTENTI =128;
                MAX_ATTUATORI =128;
                MAX_TOUCH = MAX_ATTUATORI;
                MAX_TCM = MAX_ATTUATORI;
                MAX_SCENARI= DIM_SCENARI;
            }
            if (idCentrale == 163 || idCentrale == 171)
            {
                MAX_TASTIERE = 8;
                MAX_SATELLITI = 8;
                MAX_SIR_WL = MAX_SATELLITI;
                MAX_SIRENE_L = 8;
                MAX_SENSORI = DIM_SENSORI;
                MAX_INSWCPU = 8;
                // DIM_SCENARI is 64, so this model gets 64 zones and 64 outputs.
                MAX_ZONE = DIM_SCENARI;
                MAX_COPPIE_AND = 16;
                MAX_ZONE_F = (1 + MAX_SATELLITI) * DIM_SENSORI;// Totale zone Locali + Satelliti
                MAX_SETTORI = 8;
                MAX_NTEL = 16;
                NTEL_DL = MAX_NTEL;
                NTEL_TAST = MAX_NTEL + 1;
                NTEL_RTC = MAX_NTEL + 2;
                MAX_OC = MAX_ZONE;// DIM_SENSORI + QUELLE SATELLITI
                MAX_OC_F = (4 + MAX_SATELLITI) * 8;// OC locali + qlle satelliti
                MAX_UTENTI = 128;
                MAX_ATTUATORI = 128;
                MAX_TOUCH = MAX_ATTUATORI;
                MAX_TCM = MAX_ATTUATORI;
                MAX_SCENARI = DIM_SCENARI;
            }
            if (idCentrale == 162 || idCentrale == 170)     
            {
                MAX_TASTIERE = 8;
                MAX_SATELLITI = 8;
                MAX_SIR_WL = MAX_SATELLITI;
                MAX_SIRENE_L = 8;
                MAX_SENSORI = DIM_SENSORI;
                MAX_INSWCPU = 8;
                // 32 zones and, through the next assignments, 32 outputs.
                MAX_ZONE = DIM_SENSORI;
                MAX_COPPIE_AND = 16;
                MAX_ZONE_F = (1 + MAX_SATELLITI) * DIM_SENSORI;// Totale zone Locali + Satelliti
                MAX_SETTORI = 8;
                MAX_NTEL = 16;
                NTEL_DL = MAX_NTEL;
                NTEL_TAST = MAX_NTEL + 1;
                NTEL_RTC = MAX_NTEL + 2;
                MAX_OC = MAX_ZONE;// DIM_SENSORI + QUELLE SATELLITI
                MAX_OC_F = (4 + MAX_SATELLITI) * 8;// OC locali + qlle satelliti
                MAX_UTENTI = 128;
                MAX_ATTUATORI = 128;
                MAX_TOUCH = MAX_ATTUATORI;
                MAX_TCM = MAX_ATTUATORI;
                MAX_SCENARI = DIM_SCENARI;
            }
            // Four satellites: MAX_ZONE_F = (1 + 4) * DIM_SENSORI = 160, computed with DIM_SENSORI
            // (32) rather than this branch's MAX_SENSORI of 16; MAX_OC_F = (4 + 4) * 8 = 64.
            if (idCentrale == 161 || idCentrale == 169)
            {
                MAX_TASTIERE =8;
                MAX_SATELLITI =4;
                MAX_SIR_WL = MAX_SATELLITI;
                MAX_SIRENE_L =4;
                MAX_SENSORI =16;
                MAX_INSWCPU =4;
                MAX_ZONE =16;
                MAX_COPPIE_AND =8;
                MAX_ZONE_F =(1+MAX_SATELLITI)*DIM_SENSORI;// Totale zone Locali + Satelliti
                MAX_SETTORI =4;
                MAX_NTEL =16;
                NTEL_DL = MAX_NTEL;
                NTEL_TAST = MAX_NTEL + 1;
                NTEL_RTC = MAX_NTEL + 2;
                MAX_OC =MAX_ZONE;// DIM_SENSORI + QUELLE SATELLITI
                MAX_OC_F =(4+MAX_SATELLITI)*8;// OC locali + qlle satelliti
                // DIM_SCENARI is 64, so users and actuators are limited to 64 here, and
                // MAX_SCENARI takes DIM_SENSORI, 32.
                MAX_UTENTI =DIM_SCENARI;
                MAX_ATTUATORI =DIM_SCENARI;
                MAX_TOUCH = MAX_ATTUATORI;
                MAX_TCM = MAX_ATTUATORI;
                MAX_SCENARI= DIM_SENSORI;
            }
            // Two satellites: MAX_ZONE_F = (1 + 2) * 32 = 96, MAX_OC_F = (4 + 2) * 8 = 48, and 8
            // zones and outputs.
            if (idCentrale == 160 || idCentrale == 168)
            {
                MAX_TASTIERE = 8;
                MAX_SATELLITI = 2;
                MAX_SIR_WL = MAX_SATELLITI;
                MAX_SIRENE_L = 2;
                MAX_SENSORI = 8;
                MAX_INSWCPU = 4;
                MAX_ZONE = 8;
                MAX_COPPIE_AND = 4;
                MAX_ZONE_F =(1+MAX_SATELLITI)*DIM_SENSORI;
                MAX_SETTORI = 4; 
                MAX_NTEL =16;
                NTEL_DL = MAX_NTEL;
                NTEL_TAST = MAX_NTEL + 1;
                NTEL_RTC = MAX_NTEL + 2;
                MAX_OC =MAX_ZONE;// DIM_SENSORI + QUELLE SATELLITI
                MAX_OC_F = (4 + MAX_SATELLITI) * 8;// OC locali + qlle satelliti
                MAX_UTENTI =DIM_SCENARI;
                MAX_ATTUATORI =DIM_SCENARI;
                MAX_TOUCH = MAX_ATTUATORI;
                MAX_TCM = MAX_ATTUATORI;
                MAX_SCENARI= 16;
            }
            InitBitmapList();
        }
        #endregion
        /// <summary>
        /// Creates the elements of each object array and appends every field. The call sequence is
        /// the sequence in which the base class receives the fields, so inserting, removing or
        /// reordering a call changes what every later field follows. Virtual so a derived image can
        /// append a different sequence.
        /// </summary>
        protected virtual void InitBitmapList()
        {
            Append(versione_eep);
            Append(param_gen);
            Append(tipo_satelliti);
            Append(sat_tcm);
            Append(tamper);
            Append(fire);
            Append(tamper_conn);
            Append(autotest);
            Append(filler_at);
            Append(antimask);
            Append(tempi_settori);            
            Append(tempi);            
            Append(zone_settori);
            // Builds a DIM_SCENARI x 8 matrix, passing both indices to each element so it knows
            // its own position.
            for (Int32 i = 0; i < scenari.Length; i++)
            {
                scenari[i] = new CustomBitmaps.Scenari[8];
                for (Int32 j = 0; j < scenari[i].Length; j++)
                    scenari[i][j] =new  CustomBitmaps.Scenari(i, j);
            }
            Append(scenari);
            // Loop bound is the static DIM_ZONE, the same value used to size zona when the
            // instance fields were initialised.
            for (Int32 i = 0; i < Bik3EEprom.DIM_ZONE; i++)
                zona[ i] =new  CustomBitmaps.Zona(i);
            Append(zona);
            Append(zone_and);
            for (Int32 i = 0; i < Bik3EEprom.DIM_OC; i++)
                oc[ i] =new  CustomBitmaps.Oc(i);
            Append(oc);
            Append(filler_2k_0800);
            for (Int32 i = 0; i < Bik3EEprom.DIM_PROFILI_UTENTE; i++)
                prof_utente[ i] = new CustomBitmaps.Prof_utente(i);
            Append(prof_utente);//8 byte
            for (Int32 i = 0; i < Bik3EEprom.DIM_UTENTI; i++)
                utente[ i] = new CustomBitmaps.Utente(i);
            Append(utente);//1024 byte
            Append(tastiere_audio);
            Append(filler_ta);
            Append(collaudo_key1);
            for (Int32 i = 0; i < DIM_TASTIERE; i++)
                tastiere[ i] = new CustomBitmaps.Tastiere(i);
            Append(tastiere);
            Append(cambio_sol_leg);
            Append(cambio_leg_sol);
            Append(rtc_config);
            Append(eweb_rtc_timezone);
            Append(filler_eweb);
            Append(sia_ip_receiver_link_test_tm1);
            Append(sia_ip_receiver_link_test_tm2);
            Append(sia_ip_receiver_link_test_tm3);
            Append(sia_ip_receiver_link_test_tm4);
            Append(progr_orario);
            for (Int32 i = 0; i < DIM_FESTIVITA_PO; i++)
                festivita[i] = new CustomBitmaps.Festivita(i);
            Append(festivita);
            Append(filler_fest);
            Append(param_chiavi);
            Append(filler_pch);
            Append(attuat2user);
            Append(attuatEnable);
            for (Int32 i = 0; i < DIM_INSWCPU; i++)
                inswcpu[i] = new CustomBitmaps.Inswcpu(i);
            Append(inswcpu);// 80 byte
            Append(param_sirene);
            Append(filler_2k_1000);
            Append(inswcpu_oc);
            for (Int32 i = 0; i < DIM_NTEL; i++)
                ntel[i] = new CustomBitmaps.Ntel(i, false);
            // Each telephone entry is created with false as second argument; the trailing size
            // comments in this method give the expected byte size of the group.
            Append(ntel);//160 byte            
            Append(parTelGlobali);
            Append(ntelCreditoSIM_X);
            Append(stringaCreditoSIM_X);
            Append(ntelCreditoSIM_A);
            Append(stringaCreditoSIM_A);
            Append(ntelCreditoSIM_B);
            Append(stringaCreditoSIM_B);
            Append(filler_ptg);
            Append(collaudo_key2);
            Append(fast_sia_def);
            for (Int32 i = 0; i < DIM_ZONE; i++)
                vocale_zona[ i] = new CustomBitmaps.Vocale_zona(i);
            Append(vocale_zona);
            for (Int32 i = 0; i < DIM_OC; i++)
                vocale_oc[ i] = new CustomBitmaps.Vocale_oc(i);
            Append(vocale_oc);
            Append(xethernet);
            Append(sia_ip_receiver);
            Append(gprs_X);
            Append(gprs_A);
            Append(gprs_B);
            Append(email);
            Append(dramevan_manager);
            Append(filler_2k_1800);
            Append(stringhe);// 1920
            Append(filler_2k_2800);
            Append(telecamere);
            Append(filler_2k_2800_1);
            Append(stringhe_chiave);
            Append(codici_servizio);
            Append(codice_utente);
            Append(scadenzaSIM_X);
            Append(scadenzaSIM_AB);
            // Creates the three extra receiver port entries with indices 0 to 2 before appending
            // them.
            for (int i = 0; i < 3; i++)  // 3 porte extra IP RECEIVER SIA (ip 8085 + 3 extra)
                this.extra_sia_ip_port[i] =new  CustomBitmaps.Sia_ip_receiver_extra_port(i);
            Append(extra_sia_ip_port);
            Append(filler_A);
            for (int i = 0; i < DIM_TASTIERE; i++)
                regolTastUtente[i] = new CustomBitmaps.RegolazioniTastiere(i);
            Append(regolTastUtente);
            Append(tel_numero);
            Append(tel_email);// 16*32 byte     
            Append(stringheEep);
            Append(dramevan_manager_pid);
            Append(fillerR1);
            Append(sireneR);
            Append(sensoriR);
            Append(fillerR2);
            // Aliases are built last; they read zone_and elements and the MAX_* limits set by the
            // constructor.
            InitAlias();
            Int32 t = this.ByteCount;

        }

        /// <summary>
        /// Builds display lists for zone selection and splits zone_and into first- and second-zone
        /// views per pair, plus a two-entry key mode list.
        /// </summary>
        protected void InitAlias()
        {
            // Caps the list at 120 zones. With MAX_ZONE = 32, max is 32; with the 128-zone branch
            // it is 120.
            Int32 max = Math.Min(120, MAX_ZONE);            // qui 120 > con massimo abbinamenti domotici diversi
            // Two extra slots for the "all" and "none" entries; the list without "all" needs only
            // one extra.
            this._FLAG_TIPO_ZONE_DOPPIE = new CoreLib.EEProm.BITMAP8[max + 2];
            this._FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE = new CoreLib.EEProm.BITMAP8[max + 1];
            // Entry 0 is "all" with value 255, entry 1 is "none" with value 0, then entries 2 to
            // max + 1 carry values 1 to max. For max = 32 the array has 34 entries, the last
            // having value 32.
            this._FLAG_TIPO_ZONE_DOPPIE[0] = (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("", _TL("Tutte"))).FromInt(255);
            this._FLAG_TIPO_ZONE_DOPPIE[1] = (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("", _TL("Nessuna"))).FromInt(0);
            for (Int32 i = 0; i < max; i++)
                this._FLAG_TIPO_ZONE_DOPPIE[i + 2] = (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("", (i + 1).ToString())).FromInt(i + 1);
            this._PRIMA_CMB_ZONE_DOPPIA =new  CoreLib.EEProm.BITMAP8[MAX_COPPIE_AND];
            this._SECONDA_CMB_ZONE_DOPPIA = new CoreLib.EEProm.BITMAP8[MAX_COPPIE_AND];
            // Walks MAX_COPPIE_AND pairs in zone_and: index 6 goes to slot 3 of the first list and
            // index 7 to slot 3 of the second. MAX_COPPIE_AND never exceeds 16 here, so 2 *
            // MAX_COPPIE_AND stays within zone_and's 32 entries.
            for (int i = 0; i < MAX_COPPIE_AND * 2; i++)
            {
                if (i % 2 == 0)
                    this._PRIMA_CMB_ZONE_DOPPIA[i / 2] = this.zone_and[i];
                else
                    this._SECONDA_CMB_ZONE_DOPPIA[i / 2] = this.zone_and[i];
            }
            // Starts at 1 to skip the "all" entry and shifts down by one, so the result begins
            // with "none" (0) followed by zones 1 to max; new objects are created and only value
            // and description are copied.
            for (int i = 1; i < _FLAG_TIPO_ZONE_DOPPIE.Length; i++)
            {
                this._FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE[i-1] = new CoreLib.EEProm.BITMAP8();
                this._FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE[i - 1].IntValue= this._FLAG_TIPO_ZONE_DOPPIE[i].IntValue;
                this._FLAG_TIPO_ZONE_DOPPIE_NO_TUTTE[i - 1].Descrizione  = this._FLAG_TIPO_ZONE_DOPPIE[i].Descrizione;
            }
            _FLAG_PARAM_CHIAVI = new CoreLib.EEProm.BITMAP8[2];
            _FLAG_PARAM_CHIAVI[0] = (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("bit_MODO_CHIAVE_IMPULSIVA", "")).FromInt(0);
            _FLAG_PARAM_CHIAVI[1] = (CoreLib.EEProm.BITMAP8)(new CoreLib.EEProm.BITMAP8("bit_MODO_CHIAVE_STATO", "")).FromInt(1);
        }


        /// <summary>
        /// True when any of the first MAX_UTENTI users has bit ns set in its sector bitmap; users
        /// beyond MAX_UTENTI are not examined even though the array holds DIM_UTENTI entries.
        /// </summary>
        public bool IsSettoreAttivo(int ns)
        {
            for (int i = 0; i < MAX_UTENTI; i++)
                if (((CoreLib.EEProm.BITMAP_N)this.utente[i].settori).GetAt(ns))
                    return true;
            return false;
        }
        /// <summary>
        /// An output counts as active only when it is in range, all four param values are non-zero
        /// and oc_fisico is not 255; the first failing check returns false.
        /// </summary>
        public bool IsOcAttivo(int oc)
        {
            if (oc < 0 || oc >= this.oc.Length)
                return false;
            if (((CoreLib.EEProm.BITMAP_N)this.oc[oc].param[0]).IntValue == 0)
                return false;
            if (((CoreLib.EEProm.BITMAP_N)this.oc[oc].param[1]).IntValue == 0)
                return false;
            if (((CoreLib.EEProm.BITMAP_N)this.oc[oc].param[2]).IntValue == 0)
                return false;
            if (((CoreLib.EEProm.BITMAP_N)this.oc[oc].param[3]).IntValue == 0)
                return false;
            if (((CoreLib.EEProm.BITMAP_N)this.oc[oc].oc_fisico).IntValue == 255)
                return false;
            return true;
        }
        /// <param name="nz">indice 0-based della zona nella zona del bmap stringhe</param>
        public String GetNomeZona(int nz)
        {
            if (nz < 0)
                return "";
            if (nz >= this.stringhe.zona.Length)
                return "";
            String sz = CoreLib.EEProm.BITMAP8.GetAsciiString(stringhe.zona[nz]).Trim();
            if (sz != "")  
                return "[Z." + (nz + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Zona") + " " + (nz + 1).ToString("000");
        }
        /// <param name="noc">indice 0-based della attuatore nella zona del bmap stringhe</param>
        public String GetNomeOc(int noc)
        {
            if (noc < 0)
                return "";
            if (noc >= this.stringhe.oc.Length)
                return "";
            String sz = CoreLib.EEProm.BITMAP8.GetAsciiString(stringhe.oc[noc]).Trim();
            if (sz != "")
                return "[OC." + (noc + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Uscita") +" " + (noc + 1).ToString("000");
        }
		/// <param name="nu">indice 0-based dell'utente nella zona stringheEep, non stringhe</param>
		public String GetNomeUtente(int nu)
        {
            // The fallback label is built before the range checks so both default branches can
            // return it; for nu = 9 it is the translated "Utente" followed by "010".
            String sz = Bik3EEprom._TL("Utente")+" " + (nu + 1).ToString("000");
            if (nu < 0)
                return "";
            if (nu >= this.stringheEep.utente.Length && nu < Bik3EEprom.DIM_UTENTI)
                return sz;
            if (nu >= this.stringheEep.utente.Length)
                return "";
            String snz = CoreLib.EEProm.BITMAP8.GetAsciiString(stringheEep.utente[nu]).Trim();
            if (snz != "")
                return "[U." + (nu + 1).ToString() + "] " + snz;
            return sz;
        }
		/// <param name="ns">indice 0-based dello scenario</param>
		public String GetNomeScenario(int ns)
        {
            if (ns < 0)
                return "";
            if (ns >= this.stringhe.scenario.Length)
                return "";
            String sz = CoreLib.EEProm.BITMAP8.GetAsciiString(this.stringhe.scenario[ns]).Trim();
            if (sz != "")
                return "[S." + (ns + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Scenario")+" " + (ns + 1).ToString("00");
        }
		/// <param name="ns">indice 0-based del settore</param>
		public String GetNomeSettore(int ns)
        {
            if (ns < 0)
                return "";
            String sz = "";
            if (ns<MAX_SETTORI)
                sz = CoreLib.EEProm.BITMAP8.GetAsciiString(this.stringhe.settore[ns]).Trim();
            if (sz != "")
                return "[S." + (ns + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Settore")+" " + (ns + 1).ToString("00");
        }
		/// <param name="ns">indice 0-based della tastiera</param>
		public String GetNomeTastiera(int ns)
        {
            if (ns < 0)
                return "";
            String sz = "";
            if (ns < MAX_TASTIERE)
                sz = CoreLib.EEProm.BITMAP8.GetAsciiString(this.stringhe.tastiera[ns]).Trim();
            if (sz != "")
                return "[T." + (ns + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Tastiera")+" " + (ns + 1).ToString("0");
        }
		/// <param name="ns">indice 0-based del profilo utente</param>
		public String GetNomeProfiloUtente(int ns)
        {
            if (ns < 0)
                return "";
            String sz = "";
            if (ns < MAX_PROFILI_UTENTE)
                sz = CoreLib.EEProm.BITMAP8.GetAsciiString(this.stringhe.prof_ut[ns]).Trim();
            if (sz != "")
                return "[P." + (ns + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Profilo n. ")+" " + (ns + 1).ToString("0");
        }
		/// <param name="ns">indice 0-based del profilo telefonico/numero telefonico</param>
		public String GetNomeProfiloTelefonico(int ns)
        {
            if (ns < 0)
                return "";
            String sz = "";
            if (ns < MAX_NTEL)
                sz = CoreLib.EEProm.BITMAP8.GetAsciiString(this.stringheEep.ntel[ns]).Trim();
            if (sz != "")
                return "[T." + (ns + 1).ToString() + "] " + sz;
            return Bik3EEprom._TL("Num. tel.")+" " + (ns + 1).ToString("0");
        }

        #region EEPROM dimension' BITMAP
        /// <summary>
        /// Static initialisers run in textual order, so each value here that is computed from
        /// another must stay below the field it uses; DIM_BITMAP_ZONE read before DIM_ZONE is set
        /// would be 0.
        /// </summary>
        public static int DIM_ZONE = 32;
		public static int DIM_BITMAP_ZONE = DIM_ZONE / 8; // 4
		public static int DIM_OC = 32;
		public static int DIM_BITMAP_OC = DIM_OC / 8; // 4		
		#endregion
        #region EEPROM dimension' MAX BYTES

        public static int MAX_NUM_IMPULSI = 120;
        public static int MAX_CODIFICA = 10;
        public static int MAX_TEMPO_USCITE = 10;
        public static int MIN_TEMPO_INGR_USC =  0;
        public static int MAX_TEMPO_INGR_USC = 25;
        public static int MIN_DIST_IMPULSI = 0;
        public static int MAX_DIST_IMPULSI = 255;
        public static int MIN_TEMPO_ANDZONE = 0;
        public static int MAX_TEMPO_ANDZONE = 255;
        public static int MIN_TEMPO_ACLOSS = 0;
        public static int MAX_TEMPO_ACLOSS = 255;
        public static int MIN_CIFRE_CODICE = 4;
        public static int MAX_CIFRE_CODICE = 6;
        public static int MIN_PAUSA_TENT = 0;
        public static int MAX_PAUSA_TENT = 255;
        public static int MIN_RIPETIZ_TENT = 0;
        public static int MAX_RIPETIZ_TENT = 16;
        public static int MIN_RING = 0;
        public static int MAX_RING = 16;
        public static int MIN_RIPETIZ_MSG = 1;
        public static int MAX_RIPETIZ_MSG = 16;
        public static int MIN_DIST_AUTOTEST = 0;
        public static int MAX_DIST_AUTOTEST = 255;
        public static int MIN_TEMPO_BUZZER_PO = 0;
        public static int MAX_TEMPO_BUZZER_PO = 6;
        public static int MIN_COD_SLOW = 1;
        public static int MAX_COD_SLOW = 16;
        public static int MIN_CH_FAST = 1;
        public static int MAX_CH_FAST = 8;
        public static int DIM_ARRAY_COD_SIA =  16;
        /// <summary>
        /// Defaults in use until a constructor overwrites them; each recognised identifier
        /// reassigns most of these, and MAX_PROFILI_UTENTE, MAX_SAT_TCM and the PO limits are never
        /// changed.
        /// </summary>
        public static int MAX_TASTIERE =  8;		// 8 max esp
        public static int MAX_SATELLITI =  8;		// 8 max esp
        /// <summary>
        /// Depends on MAX_SATELLITI being initialised just above it, giving 8.
        /// </summary>
        public static int MAX_SIR_WL = MAX_SATELLITI;		// 8 max
        public static int MAX_SIRENE_L = 8;		// 8 max esp
        public static int MAX_SENSORI =  16;
        public static int MAX_INSWCPU =  8;		// 8		sensore inserimento
        public static int MAX_KALI =  3;
        public static int MAX_ZONE = DIM_ZONE;
        public static int MAX_COPPIE_AND =   16;
        /// <summary>
        /// Evaluated once at type initialisation: (1 + 8) * 32 = 288; constructors recompute it
        /// with DIM_SENSORI.
        /// </summary>
        public static int MAX_ZONE_F =  (1 + MAX_SATELLITI) * DIM_ZONE;	//Totale zone Locali + Satelliti
        public static int MAX_SETTORI =   8;
        public static int MAX_NTEL =   16;
        /// <summary>
        /// The three indices right after the MAX_NTEL regular numbers: 16, 17 and 18 with the
        /// default limit.
        /// </summary>
        public static int NTEL_DL = MAX_NTEL;
        public static int NTEL_TAST = MAX_NTEL + 1;
        public static int NTEL_RTC = MAX_NTEL + 2;
        public static int MAX_OC = MAX_ZONE;		// DIM_SENSORI + QUELLE SATELLITI
        public static int MAX_OC_F = (4 + MAX_SATELLITI) * 8;// OC locali + qlle satelliti
        /// <summary>
        /// Default is 64 users and actuators; the 162/163/164 branches raise both to 128.
        /// </summary>
        public static int MAX_UTENTI =  64;
        public static int MAX_PROFILI_UTENTE =   8;
        public static int MAX_ATTUATORI =   64;
        public static int MAX_TOUCH = MAX_ATTUATORI;
        public static int MAX_TCM = MAX_ATTUATORI;
        public static int MAX_OPERAZIONI_PO_GIORN = 16;  // 16 operazioni PO/giorno
        public static int MAX_FESTIVITA_PO = 10;  // 10 giorni festivi PO
        public static int MAX_FASCE_PO = 8;   // 8 fasce PO
        public static int MAX_SCENARI = 32;
        public static int MAX_SAT_TCM = 8;
        
        /// <summary>
        /// Upper bound paired with MIN_I_SENSORI (5) for the item count of one serial sensor
        /// string.
        /// </summary>
        public static int MAX_I_SENSORI = 35;   // numero massimo dei dati di una stringa dei sensori in seriale
		#endregion
    }
}
