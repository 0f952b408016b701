/*
 * Connects the programming library for this control panel to the host application. Init stores the
 * shared MainParameters and picks an EEPROM image class from the panel id and layout version. It
 * then loads the last saved image or the defaults, translates the image's flag descriptions and
 * builds two forms over it. Static helpers supply id-to-name and id-to-bitmap tables for wireless
 * sensors, sirens and DOM modules, renamed or trimmed when isFenice is true. Another group
 * converts images between layout v1 (version 256) and v2 (version 512) by shifting bytes and touch
 * keys by 2048. Most static members read mainP or _instance, so Init must run first.
 */
using System;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.EEProm;
using CoreLib.Class;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.IO;

namespace Bik3
{
	/// <summary>
	/// Init stores the running object in _instance so static helpers can reach _TL,
	/// TranslateEEpromDesc and the two forms; the static fields below are shared state, read and
	/// written by both static and instance code.
	/// </summary>
	public class Bik3Class : ICentraleLIB {
        /// <summary>
        /// Set only by Init; GetNomiModuliDOM, the upgrade/downgrade methods, SetNewEEprom and the
        /// message helpers dereference it, so calling them before Init fails.
        /// </summary>
        private static Bik3Class _instance;
        /// <summary>
        /// Turned on by Init only when FORCE_FSOFT_FNAME exists in the working directory and is
        /// exactly 8 bytes long; a file of any other length leaves the flag false.
        /// </summary>
        public static bool FORCE_FSOFT_MODE = false;
        public static string FORCE_FSOFT_FNAME = "fst.cfg";

        /// <summary>
        /// Turned on by Init only when FORCE_BELGIO_FNAME exists and is exactly 6 bytes long; when
        /// set, a panel with no saved programming gets the BLG default file loaded over the
        /// standard defaults.
        /// </summary>
        public static bool FORCE_BELGIO_MODE = false;
        public static string FORCE_BELGIO_FNAME = "blg.cfg";

        /// <summary>
        /// Passed to GestoreLingua.LoadEEpromFile in TranslateEEpromDesc; it is a fixed constant
        /// and does not follow the panel id read in Init.
        /// </summary>
        public const int IDLanguage = 160;

        /// <summary>
        /// Members take ordinal values 0 to 9 in declared order, so reordering or inserting members
        /// changes every value derived from them.
        /// </summary>
        public enum ParamSensore { Accelerometro, BassoConsumo, Antimask, IrSens, IrSemi, MwSens, AbilMors, SensVibr, InpulsInerz, AbilSensVibr };
        /// <summary>
        /// Same ordinal rule as ParamSensore: the position of each member is its numeric value.
        /// </summary>
        public enum ParamSirena { Accelerometro, TempoSuonata, IntensitaSuono, TipoSuono, AbilitaSensVibr, Alimentatore, Tamper, Flash, SensVibr, NumeroImp };

        /// <summary>
        /// Current image; it can be replaced by the Eeprom setter or SetNewEEprom after Init, and
        /// Close computes its CRC to detect unsaved edits.
        /// </summary>
        private Bik3.EEprom.Bik3EEprom eeprom;
        /// <summary>
        /// Both forms are built in Init over the same eeprom object and are updated together by
        /// SetNewEEprom.
        /// </summary>
        private Form activeForm;
        private Form activeFormXuser;

        /// <summary>
        /// Host parameters shared by all static helpers; null until Init runs, which is why the
        /// name-table methods return an empty dictionary in that case.
        /// </summary>
        public static CoreLib.CentraleLIB.MainParameters mainP;

        /// <summary>
        /// Start values only; Init overwrites both from mainP, and the version can be raised again
        /// by the last version stored for the customer.
        /// </summary>
        private static int _idCentrale = 160;
        private static int _versioneEE = 256;

        /// <summary>
        /// Set by Init when the file enable_show_usercodes.xt exists in the working directory;
        /// nothing in this class clears it.
        /// </summary>
        public static bool SHOW_USERCODES = false;

        /// <summary>
        /// CRC of the image as it was after Init loaded it; Close compares the current CRC with it
        /// to decide whether to warn about unsaved changes.
        /// </summary>
        public static ushort last_save_crc = 0;

        #region "Static Method"
        //#############################################################################################
        public static Dictionary<int, string> GetNomiSensoriWireless()
        {
            // Key 0 always means no device, and the remaining keys are device type codes; the
            // values are only display names.
            Dictionary<int, string> ret = new Dictionary<int, string>();
            // Returning early also guarantees that isFenice, which dereferences mainP, is only
            // reached with mainP set.
            if ((mainP == null)) {
                return ret;
            }
            if ((mainP != null) && mainP.GestoreLingua != null) {
                ret.Add(0, mainP.GestoreLingua.GetStaticTranslation("Nessuno"));
            } else {
                ret.Add(0, "---");
            }

            ret.Add(1, "JET_DT_WS 4");
            ret.Add(2, "JET_PA_WS 4");
            ret.Add(3, "WIC4");
            ret.Add(4, "WIC4PLUS");
            ret.Add(5, "WING4_WS");
            ret.Add(6, "WING4_MWS");
            ret.Add(7, "ONE_PA_WS 4");
            ret.Add(8, "OUTSP_DT_WS 4");
            ret.Add(9, "OUTSP_PA_WS 4");
            ret.Add(10, "SPECT_DT_WS 4");
            ret.Add(11, "SPECT_WALL 4");
            ret.Add(12, "SPECT_WALL_AM4");
            ret.Add(13, "JET360 WS 4");
            ret.Add(14, "SD_WS_4");

            ret.Add(16, "GHOST WS 4 PLUS");
            ret.Add(17, "WIC 4 MINI");
            ret.Add(18, "WIC 4 MINI PLUS");

            ret.Add(25, "JET WS4 VIDEO");

            ret.Add(19, "WIC4_D");
            ret.Add(20, "WIC4_D PLUS");
            ret.Add(22, "GHOST WS 4 PLUS (D)");
            ret.Add(23, "WIC 4 MINI (D)");
            ret.Add(24, "WIC 4 MINI PLUS (D)");

            ret.Add(29, "JET PA WS 4 JUNIOR");
            ret.Add(30, "TERM WS4");
            ret.Add(31, "H2O WS4");

            // In Fenice mode the shared codes keep their meaning but get other display names, and
            // codes without a Fenice counterpart are removed, so callers must not assume a code
            // present in normal mode exists here.
            if (Bik3Class.isFenice()) {
                ret[1] = "TALO DT RADIO 4";
                ret[2] = "TALO RADIO 4";
                ret[3] = "NWIC4";
                ret[5] = "NSTORM RADIO 4";
                ret[7] = "UNO RADIO 4";
                ret[10] = "MIRAGE DT RADIO AM 4";
                ret[16] = "NWIC FLAT 4 PLUS";
                ret[17] = "NWIC NANO 4";
                ret[18] = "NWIC NANO 4 PLUS";

                ret[22] = "NWIC FLAT 4 PLUS (D)";
                ret[19] = "NWIC4_D";
                ret[23] = "NWIC 4 NANO (D)";
                ret[24] = "NWIC 4 NANO PLUS (D)";


                ret.Remove(4);  //nwic+
                ret.Remove(6);  //nstorm

                ret.Remove(8);   // GSM out
                ret.Remove(9);   // GSM ProteX       
                ret.Remove(11);  //Spect DT GSM


                ret.Remove(12);  //Mirage DT GSM AM

                ret.Remove(13);  //sd360

                ret.Remove(14);  //SD

                ret.Remove(20);  //NWIC 4 NANO PLUS ovvero WIC4D+
            }

            return ret;
        }

        /// <summary>
        /// Maps the same device codes to a parameter bitmap; the key set differs from
        /// GetNomiSensoriWireless (15 and 26 appear only here, 19 to 24 and 31 only there), so
        /// lookups by a name key must check for presence.
        /// </summary>
        public static Dictionary<int, BITMAP32> GetParametriSensoriWireless()
        {
            // A new dictionary and new bitmaps are built on each call, so callers may change the
            // returned bitmaps without affecting later calls.
            return new Dictionary<int, BITMAP32> {
                {1,(BITMAP32)new BITMAP32().FromInt(0x0003F)}, //JET_DT_WS
                {2,(BITMAP32)new BITMAP32().FromInt(0x0001F)}, //JET_PA_WS
                {3,(BITMAP32)new BITMAP32().FromInt(0x00142)}, //WIC4
                {4,(BITMAP32)new BITMAP32().FromInt(0x007C3)}, //WIC4_PLUS
                {5,(BITMAP32)new BITMAP32().FromInt(0x0001A)}, //WING4_WS
                {6,(BITMAP32)new BITMAP32().FromInt(0x0001F)}, //WING4_MWS
                {7,(BITMAP32)new BITMAP32().FromInt(0x0001F)}, //ONE_PA_WS
                {8,(BITMAP32)new BITMAP32().FromInt(0x0003E)}, //OUTSP_DT_WS
                {9,(BITMAP32)new BITMAP32().FromInt(0x0001E)}, //OUTSP_PA_WS
                {10,(BITMAP32)new BITMAP32().FromInt(0x0003F)}, //SPECT_DT_WS
                {11,(BITMAP32)new BITMAP32().FromInt(0x0001A)}, //SPECT_WALL
                {12,(BITMAP32)new BITMAP32().FromInt(0x0001F)}, //SPECT_WALL_AM
                {13,(BITMAP32)new BITMAP32().FromInt(0x00003)}, // JET360
                {14,(BITMAP32)new BITMAP32().FromInt(0x00002)}, // SD
                {15,(BITMAP32)new BITMAP32().FromInt(0x00142)}, // WIC3_PLUS
                {16,(BITMAP32)new BITMAP32().FromInt(0x007C3)}, // GHOST WS 4 PLUS
                {17,(BITMAP32)new BITMAP32().FromInt(0x00142)}, // WIC 4 MINI
                {18,(BITMAP32)new BITMAP32().FromInt(0x007C3)}, // WIC 4 MINI PLUS
                {25,(BITMAP32)new BITMAP32().FromInt(0x181F)}, // JET WS4 VIDEO
                {26,(BITMAP32)new BITMAP32().FromInt(0x181F)}, // JET AM WS4 VIDEO
                {29,(BITMAP32)new BITMAP32().FromInt(0x01A)}, // JET PA WS4 JUNIOR
                {30,(BITMAP32)new BITMAP32().FromInt(0x1E000)} // TERM WS4
            };
        }

        public static Dictionary<int, string> GetNomiSireneWireless()
        {
            // Same pattern as the sensor table: empty without mainP, key 0 as the no-device entry,
            // then siren codes.
            Dictionary<int, string> ret = new Dictionary<int, string>();
            if ((mainP == null)) {
                return ret;
            }

            if ((mainP != null) && mainP.GestoreLingua != null) {
                ret.Add(0, mainP.GestoreLingua.GetStaticTranslation("Nessuno"));
            } else {
                ret.Add(0, "---");
            }
            ret.Add(193, "CITY WS4");
            ret.Add(190, "TS22 WS4");
            // In Fenice mode code 193 is dropped and code 192 is added or renamed; since only 0,
            // 190 and 193 were added before, the ContainsKey branch always takes the Add path as
            // written.
            if (Bik3Class.isFenice()) {
                ret.Remove(193);
                if (!ret.ContainsKey(192)) {
                    ret.Add(192, "NT S35 RADIO 4");
                } else {
                    ret[192] = "NT S35 RADIO 4";
                }
            }
            return ret;
        }

        /// <summary>
        /// Bitmaps keyed by siren code, built fresh on every call; 192 is listed here even though
        /// the name table only exposes it in Fenice mode.
        /// </summary>
        public static Dictionary<int, BITMAP16> GetParametriSireneWireless()
        {

            return new Dictionary<int, BITMAP16> {
                {192, (BITMAP16)new BITMAP16().FromInt(0x00CE)},
                {193, (BITMAP16)new BITMAP16().FromInt(0x03FF)},
                {190, (BITMAP16)new BITMAP16().FromInt(0x042)}
            }; 
        }

        public static Dictionary<int, string> GetNomiModuliDOM()
        {
            // Module names pass through _TL, which uses _instance, so this table also needs Init
            // to have run, not just mainP to be set.
            Dictionary<int, string> ret = new Dictionary<int, string>();
            if ((mainP == null)) {
                return ret;
            }

            if ((mainP != null) && mainP.GestoreLingua != null) {
                ret.Add(0, mainP.GestoreLingua.GetStaticTranslation("Nessuno"));
            } else {
                ret.Add(0, "---");
            }
            ret.Add(64, _instance._TL("DOM1 RELAY"));
            ret.Add(65, _instance._TL("DOM2 RELAY"));
            ret.Add(66, _instance._TL("DOM TAPP"));
            ret.Add(67, _instance._TL("DOM DIMMER"));
            ret.Add(68, _instance._TL("DOM2 RELAY (D)"));
            ret.Add(69, _instance._TL("MDC 200"));
            return ret;
        }
        /// <summary>
        /// Module codes 64 to 69 map to their parameter bitmaps; the keys match those of
        /// GetNomiModuliDOM apart from the no-device entry 0.
        /// </summary>
        public static Dictionary<int, BITMAP32> GetParametriModuliDOM()
        {
            return new Dictionary<int, BITMAP32> {
                {64,(BITMAP32)new BITMAP32().FromInt(0x03FFF)}, //DOM ITO e DOM AUX
                {65,(BITMAP32)new BITMAP32().FromInt(0x0B3D3)}, //DOM EXP e DOM ITEL
                {66,(BITMAP32)new BITMAP32().FromInt(0x01E1310)}, //DOM Tapp
                {67,(BITMAP32)new BITMAP32().FromInt(0x060339A)}, //DOM Dimmer
                {68,(BITMAP32)new BITMAP32().FromInt(0x0140A8)}, //DOM ITO e DOM AUX D
                {69,(BITMAP32)new BITMAP32().FromInt(0x01300)} //MDC 200
            }; 
        }

        public static int IDCentrale { get { return _idCentrale; } }
        public static int VersioneEE { get { return _versioneEE; } }

        /// <summary>
        /// True for panel ids 168 through 172 inclusive; throws if called before Init because mainP
        /// is still null.
        /// </summary>
        public static bool isFenice()
        {
            return (mainP.IdCentrale >= 168 && mainP.IdCentrale <= 172);
        }

        #endregion

        public Bik3Class() {
        }

        /// <summary>
        /// The capture branch is taken for ids of 163 and above except 168, 169 and 170, so 160
        /// gets the base class and 171 gets the capture class; a version of 512 selects the V2
        /// class, and any other value selects V1.
        /// </summary>
        public static Bik3.EEprom.Bik3EEprom GetEEpromCapture(int idCentrale, int versione) {
            // Zone sizes are static on Bik3EEprom and are read when an image is built, so they are
            // set before any constructor below runs.
            SetDimZone(idCentrale);
            if ((idCentrale >= 163 && idCentrale != 168 && idCentrale != 169 && idCentrale != 170)) {
                //Eeprom di capture con indirizzamento 0-48
                if ((versione == 512)) {
                    return new EEprom.CaptureEEpromV2(idCentrale);
                } else {
                    return new EEprom.CaptureEEprom(idCentrale);
                }

            } else {
                //Eeprom base V1 Bik3...
                if ((versione == 512)) {
                    return new EEprom.Bik3EEpromV2(idCentrale);
                } else {
                    return new EEprom.Bik3EEprom(idCentrale);
                }

            }
        }

        /// <summary>
        /// Translates a fixed string through the host language manager; works only after Init has
        /// set mainP.
        /// </summary>
        private string _TL(string s) {
            return Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s);
        }

		/// <summary>
		/// Uses the same id test as GetEEpromCapture: capture ids get 128 zones and everything else
		/// gets 32. Example: for 165, DIM_ZONE is 128, DIM_BITMAP_ZONE is 128/8 = 16 bytes and
		/// DIM_OC matches the zone count; for 160 the numbers are 32 and 4.
		/// </summary>
		public static void SetDimZone(int idCentrale) {
            if ((idCentrale >= 163 && idCentrale != 168 && idCentrale != 169 && idCentrale != 170)) {
                //Eeprom di capture con indirizzamento 0-48 --> 128 zone
                EEprom.Bik3EEprom.DIM_ZONE = 128;
            } else {
                EEprom.Bik3EEprom.DIM_ZONE = 32;
            }
            EEprom.Bik3EEprom.DIM_BITMAP_ZONE = EEprom.Bik3EEprom.DIM_ZONE / 8;
            EEprom.Bik3EEprom.DIM_OC = EEprom.Bik3EEprom.DIM_ZONE;
            EEprom.Bik3EEprom.DIM_BITMAP_OC = EEprom.Bik3EEprom.DIM_OC / 8;
        }

        /// <summary>
        /// Looks for a file under the relative CDefaults folder, e.g. id 160 and version 256 give
        /// CDefaults\160_256_BLG.prg, so the result depends on the working directory; returns false
        /// without touching the image if the file is missing.
        /// </summary>
        public static bool LoadBelgioDefaultEeprom(EEprom.Bik3EEprom eeprom) {
            string fname = "CDefaults\\" + IDCentrale + "_" + VersioneEE + "_BLG.prg";
            if (System.IO.File.Exists(fname)) {                
                // The customer code is written into the account field whatever LoadFromFile
                // returns; only the return value reflects whether the load worked.
                var ret = eeprom.LoadFromFile(fname);
                //ritorna il codice cliente nell'account telegestione, funzione impostato a 0...
                BITMAP8.SetCrossNibbleNumericAnd_A_F_String(eeprom.parTelGlobali.accountTelegestione, mainP.CodiceCliente.ToString());
                return ret;
            } else {
                return false;
            }
        }


        /// <summary>
        /// The order matters: statics and _instance are set first because the rest of the method
        /// and the helpers it calls read them.
        /// </summary>
        public void Init(MainParameters mainParameters) {
            
            mainP = mainParameters;
            _instance = this;
            _idCentrale = mainP.IdCentrale;
            _versioneEE = mainP.VesrsioneEEprom;
            // A version already stored for this customer and panel overrides the one passed in by
            // the host, so an existing customer keeps the layout last saved; zero or less keeps
            // the host value.
            int lastVersion = CoreLib.EEProm.EEProm.GetLastVersion(mainP.CodiceCliente, IDCentrale);
            if (lastVersion > 0) {
                _versioneEE = lastVersion;
            }
            if ((System.IO.File.Exists(FORCE_FSOFT_FNAME))) {
                if ((new System.IO.FileInfo(FORCE_FSOFT_FNAME).Length == 8)) {
                    FORCE_FSOFT_MODE = true;
                }
            }
            if ((System.IO.File.Exists(FORCE_BELGIO_FNAME))) {
                if ((new System.IO.FileInfo(FORCE_BELGIO_FNAME).Length == 6)) {
                    FORCE_BELGIO_MODE = true;
                }
            }

            // The version chosen above decides whether a V1 or V2 image class is built, and that
            // in turn decides how LoadFromDB_Last must read the data.
            eeprom = GetEEpromCapture(mainP.IdCentrale, _versioneEE);
            eeprom.__TIPO_CONTRALE = IDCentrale;
            eeprom.__VERSIONE_EEPROM = VersioneEE;
            eeprom.__DESCRIZIONE = "PROGRAMMAZIONE NON PRESENTE";
            if ((System.IO.File.Exists(".\\enable_show_usercodes.xt"))) {
                SHOW_USERCODES = true;
            }
            // Defaults, and then the Belgio file if the flag is on, are used only when no
            // programming was found in the database; a saved image is never overwritten here.
            if (!eeprom.LoadFromDB_Last(mainP.CodiceCliente, IDCentrale, VersioneEE)) {              
               eeprom.LoadDefault(IDCentrale, VersioneEE, this._TL("PROGRAMMAZIONE DI DEFAULT"));               
               if (FORCE_BELGIO_MODE) {
                    LoadBelgioDefaultEeprom(eeprom);
               }
            }

            // Taken after loading so a freshly loaded or defaulted image counts as unchanged in
            // Close.
            last_save_crc = eeprom.GetGCRC();
            
            mainParameters.CurrentPID = BITMAP8.GetAsciiString(eeprom.dramevan_manager_pid);

            // Runs before the forms are built so they show translated descriptions.
            TranslateEEpromDesc(eeprom);

            activeForm = new Windows.ActiveForm(eeprom);
            activeFormXuser = new Windows.ActiveFormXUser(eeprom);
            mainP.GestoreLog.WriteLine("Avviato metodo Init della libreria di centrale Bik3");
        }

        /// <summary>
        /// Applies the current language to every flag bitmap of the given image, walking each
        /// per-item array (zones, outputs, users, keypads and so on); nothing changes unless the
        /// language file for IDLanguage loads.
        /// </summary>
        private void TranslateEEpromDesc(EEprom.Bik3EEprom eeprom) {
            //Aggiorno linguaggio solo se era gia stato caricato il corretto linguaggio
            //Se era diverso vuol dire che non si volevano tradurre le descrizioni con il linguaggio desiderato o che tali descrizioni erano nuove... non modificare nulla...
            if (mainP.GestoreLingua.LoadEEpromFile(IDLanguage)) {
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_LINGUA);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_NAZIONI);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_PARAM_0);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_PARAM_0_FENICE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_PARAM_1);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.param_gen.FLAG_PARAM_2);

                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tamper.FLAG_PARAM);

                mainP.GestoreLingua.SetBitmapTranslation(eeprom._FLAG_PARAM_CHIAVI);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.telecamere.FLAG_EVENTI_TELECAMERE_0);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.telecamere.FLAG_EVENTI_TELECAMERE_1);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.telecamere.FLAG_EVENTI_TELECAMERE_2);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.telecamere.FLAG_EVENTI_TELECAMERE_3);

                foreach (EEprom.CustomBitmaps.Zona zona in eeprom.zona) {
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_ATTRIBUTI_HW);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_OPZIONI);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_OPZIONI_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_OPZIONI_BELGIO);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_TIPO);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_TIPO_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_CONN);
                    mainP.GestoreLingua.SetBitmapTranslation(zona.FLAG_PARAMETRO_SWALLAM);
                }

                foreach (EEprom.CustomBitmaps.Oc oc in eeprom.oc) {
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_0);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_1);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_2);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_2_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_3);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_3_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(oc.FLAG_OC_BYTE_4);                    
                }

                foreach (EEprom.CustomBitmaps.RegolazioniTastiere regolazione in eeprom.regolTastUtente) {
                    mainP.GestoreLingua.SetBitmapTranslation(regolazione.FLAG_REGUTENTE_0);
                    mainP.GestoreLingua.SetBitmapTranslation(regolazione.FLAG_REGUTENTE_1);
                }

                mainP.GestoreLingua.SetBitmapTranslation(eeprom.parTelGlobali.FLAG_OPZIONI);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.parTelGlobali.FLAG_OPZIONI_FENICE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.parTelGlobali.FLAG_OPZIONI2);

                mainP.GestoreLingua.SetBitmapTranslation(eeprom.fast_sia_def.FLAG_CODLINEE);

                foreach (EEprom.CustomBitmaps.Prof_utente profilo in eeprom.prof_utente) {
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_0);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_1);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_2);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_2_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_3);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_OPZIONI_3_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(profilo.FLAG_FUNZIONI);
                }

                foreach (EEprom.CustomBitmaps.Utente utente in eeprom.utente) {
                    mainP.GestoreLingua.SetBitmapTranslation(utente.FLAG_ATTRIBUTI);
                    mainP.GestoreLingua.SetBitmapTranslation(utente.FLAG_ATTRIBUTI_FENICE);
                }

                foreach (EEprom.CustomBitmaps.Tastiere tastiera in eeprom.tastiere) {
                    mainP.GestoreLingua.SetBitmapTranslation(tastiera.FLAG_ABIL_0);
                    mainP.GestoreLingua.SetBitmapTranslation(tastiera.FLAG_ABIL_1);
                    mainP.GestoreLingua.SetBitmapTranslation(tastiera.FLAG_ABIL_1_CEN);
                    mainP.GestoreLingua.SetBitmapTranslation(tastiera.FLAG_OPZ_INSER);

                }

                foreach (EEprom.CustomBitmaps.Progr_orario.Giorno giorno in eeprom.progr_orario.giorno) {
                    mainP.GestoreLingua.SetBitmapTranslation(giorno.FLAG_OPERAZIONE);
                    mainP.GestoreLingua.SetBitmapTranslation(giorno.FLAG_OPERAZIONE_FENICE);
                }

                foreach (EEprom.CustomBitmaps.Ntel ntel in eeprom.ntel) {

                    mainP.GestoreLingua.SetBitmapTranslation(ntel.FLAG_INTERFACCE);
                    mainP.GestoreLingua.SetBitmapTranslation(ntel.FLAG_INTERFACCE_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(ntel.FLAG_PROTOCOLLI);
                }

                foreach (EEprom.CustomBitmaps.Vocale_zona zonaVocale in eeprom.vocale_zona) {
                    mainP.GestoreLingua.SetBitmapTranslation(zonaVocale.FLAG_VOC_PARAM);
                }

                foreach (EEprom.CustomBitmaps.Inswcpu inswcpu in eeprom.inswcpu) {
                    mainP.GestoreLingua.SetBitmapTranslation(inswcpu.FLAG_PARAM_2lsb);
                    mainP.GestoreLingua.SetBitmapTranslation(inswcpu.FLAG_PARAM_2lsb_FENICE);
                    mainP.GestoreLingua.SetBitmapTranslation(inswcpu.FLAG_PARAM_MSB);
                }

                // The outer bound is fixed at 64, so the image must hold at least 64 scenario
                // rows; each row may have its own length.
                for (int counter = 0; counter < 64; counter++) {
                    for (int cs = 0; cs < eeprom.scenari[counter].Length; cs++) {
                        mainP.GestoreLingua.SetBitmapTranslation(eeprom.scenari[counter][cs].FLAG_OP);
                        mainP.GestoreLingua.SetBitmapTranslation(eeprom.scenari[counter][cs].FLAG_OP_FENICE);
                    }
                }

                // V2 images carry extra slot bitmaps and a DOM operation flag per scenario step,
                // which V1 images lack; both capture and base V2 classes take this branch only if
                // they derive from Bik3EEpromV2.
                if ((eeprom is EEprom.Bik3EEpromV2)) {
                    EEprom.Bik3EEpromV2 bik3eeprom2 = (EEprom.Bik3EEpromV2)eeprom;
                    foreach (EEprom.CustomBitmaps.BslotsHeap item in bik3eeprom2.slots) {
                        mainP.GestoreLingua.SetBitmapTranslation(item.FLAG_SLOT_SEL);
                        mainP.GestoreLingua.SetBitmapTranslation(item.FLAG_SLOT_OPLOGIC);
                    }

                    for (int counter = 0; counter < 64; counter++) {
                        for (int cs = 0; cs < eeprom.scenari[counter].Length; cs++) {
                            mainP.GestoreLingua.SetBitmapTranslation(eeprom.scenari[counter][cs].FLAG_OP_DOM);
                        }
                    }



                }




                // The two Fenice satellite descriptions are assigned after the translation call,
                // so they keep these fixed texts whatever language is loaded.
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.FLAG_TIPO_SATELLITE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.FLAG_TIPO_SATELLITE_FENICE);
                ((BITMAP_N)eeprom.FLAG_TIPO_SATELLITE_FENICE[0]).Descrizione = "SAT816/XSATPW";
                ((BITMAP_N)eeprom.FLAG_TIPO_SATELLITE_FENICE[1]).Descrizione = "F8";

                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_0_FENICE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_1_FENICE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_2_FENICE);
                mainP.GestoreLingua.SetBitmapTranslation(eeprom.tastiere_audio.FLAG_EVENTI_AUDIO_3_FENICE);

            }          
        }



        /// <summary>
        /// Returns true, allowing the library to close, when the image CRC still equals
        /// last_save_crc or when the user confirms losing changes; answering No returns false.
        /// </summary>
        public bool Close() {
           if ((eeprom.GetGCRC() != last_save_crc)) {
                if (MessageBox.Show(this._TL("Ci sono modifiche non salvate che andranno perdute ricaricando la programmazione selezionata.\nContinuare ugualmente?"), this._TL("Attenzione"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// The setter casts, so assigning an image that is not a Bik3EEprom or a subclass throws
        /// InvalidCastException; it does not refresh the forms or the saved CRC.
        /// </summary>
        public CoreLib.EEProm.EEProm Eeprom
        {
            get
            {
                return eeprom;
            }
            set {
				eeprom = (EEprom.Bik3EEprom) value;
			}
        }



        public Form GetActiveForm()
        {
            return activeForm;
        }

        public Form GetActiveForm_XUser()
        {
            return activeFormXuser;
        }

        #region Funzioni di gestione upgrade/downgrade eeprom
        /// <summary>
        /// Builds the v2 image by prefixing 2048 zero bytes to the v1 byte image and parsing the
        /// result, so every v1 field lands 2048 bytes further on; v2-only data is then set
        /// explicitly.
        /// </summary>
        public static EEprom.Bik3EEpromV2 UpgradeEEprom_BIK3_V1_V2(Bik3.EEprom.Bik3EEprom eeprom1) {
            EEprom.Bik3EEpromV2 eeprom2 = new EEprom.Bik3EEpromV2(IDCentrale);
            List<byte> ret = new List<byte>();
            ret.AddRange(new byte[2048]);
            ret.AddRange(eeprom1.ToByteArray());
            int tmpLen = ret.Count;
            // The zero prefix fills the v2 header, so the fields that live there are reset
            // afterwards rather than left at zero.
            eeprom2.FromByteArray(ret.ToArray(), 0);
            //ripristino la versione di eeprom scritta nel file...
            eeprom2.versione_eep_v2.major.IntValue = (byte)2;
            eeprom2.versione_eep_v2.minor.IntValue = (byte)0;
            // Each of the 128 DOM program entries gets 1 in its first byte and 0 in the other two,
            // instead of the zeros left by the prefix.
            for (int i = 0; i < 128; i++) {
                eeprom2.DOM_pgm[i][0].IntValue = 1;
                eeprom2.DOM_pgm[i][1].IntValue = 0;
                eeprom2.DOM_pgm[i][2].IntValue = 0;
            }
            for (int i = 0; i < 3; i++) {
                eeprom2.zone_cronoterm[i].FromByteArray(EEprom.Bik3EEpromV2.default_v2_crono, 0);
            }
            eeprom2.__TIPO_CONTRALE = eeprom1.__TIPO_CONTRALE;
            eeprom2.__VERSIONE_EEPROM = (eeprom2.versione_eep_v2.major.IntValue << 8) + eeprom2.versione_eep_v2.minor.IntValue;
            eeprom2.__DESCRIZIONE_CENTRALE = eeprom1.__DESCRIZIONE_CENTRALE;
            eeprom2.__DESCRIZIONE = eeprom1.__DESCRIZIONE;
            eeprom2.__IS_WIXARD = eeprom1.__IS_WIXARD;
            // Touch data is keyed by byte address, so its keys are moved by the same 2048 as the
            // raw image; sensor arrays are copied as they are.
            eeprom2.SetDatiTouch(ShiftDatiTouchBik3(eeprom1.GetDatiTouch(), 2048));
            eeprom2.SetDatiSensoriAsArray(eeprom1.GetDatiSensoriAsArray());
            eeprom2.SetDatiSensoriRaptorAsArray(eeprom1.GetDatiSensoriRaptorAsArray());

            // Goes through _instance, so Init must have run; the new image gets translated
            // descriptions just like one loaded at startup.
            _instance.TranslateEEpromDesc(eeprom2);

            return eeprom2;
        }
        /// <summary>
        /// Same conversion as the base-panel upgrade, with capture classes and the capture
        /// touch-key range.
        /// </summary>
        public static EEprom.CaptureEEpromV2 UpgradeEEprom_CAPTURE_V1_V2(Bik3.EEprom.CaptureEEprom eeprom1) {
            EEprom.CaptureEEpromV2 eeprom2 = new EEprom.CaptureEEpromV2(IDCentrale);
            List<byte> ret = new List<byte>();
            ret.AddRange(new byte[2048]);
            ret.AddRange(eeprom1.ToByteArray());
            int tmpLen = ret.Count;
            eeprom2.FromByteArray(ret.ToArray(), 0);
            //ripristino la versione di eeprom scritta nel file...
            eeprom2.versione_eep_v2.major.IntValue = (byte)2;
            eeprom2.versione_eep_v2.minor.IntValue = (byte)0;
            for (int i = 0; i < 128; i++) {
                eeprom2.DOM_pgm[i][0].IntValue = 1;
                eeprom2.DOM_pgm[i][1].IntValue = 0;
                eeprom2.DOM_pgm[i][2].IntValue = 0;
            }
            for (int i = 0; i < 3; i++) {
                eeprom2.zone_cronoterm[i].FromByteArray(EEprom.Bik3EEpromV2.default_v2_crono, 0);
            }
            eeprom2.__TIPO_CONTRALE = eeprom1.__TIPO_CONTRALE;
            eeprom2.__VERSIONE_EEPROM = (eeprom2.versione_eep_v2.major.IntValue << 8) + eeprom2.versione_eep_v2.minor.IntValue;
            eeprom2.__DESCRIZIONE_CENTRALE = eeprom1.__DESCRIZIONE_CENTRALE;
            eeprom2.__DESCRIZIONE = eeprom1.__DESCRIZIONE;
            eeprom2.__IS_WIXARD = eeprom1.__IS_WIXARD;
            eeprom2.SetDatiTouch(ShiftDatiTouchCapture(eeprom1.GetDatiTouch(), 2048));
            eeprom2.SetDatiSensoriAsArray(eeprom1.GetDatiSensoriAsArray());
            eeprom2.SetDatiSensoriRaptorAsArray(eeprom1.GetDatiSensoriRaptorAsArray());

            _instance.TranslateEEpromDesc(eeprom2);

            return eeprom2;
        }
        /// <summary>
        /// Takes the 16384 bytes that follow the 2048-byte v2 header and parses them as a v1 image,
        /// so anything held only in the header is dropped.
        /// </summary>
        public static EEprom.Bik3EEprom Downgrade_BIK3_V2_V1(EEprom.Bik3EEpromV2 eeprom2) {
            EEprom.Bik3EEprom eeprom1 = new EEprom.Bik3EEprom(IDCentrale);
            byte[] aux2 = eeprom2.ToByteArray();
            byte[] aux1 = new byte[16384];
            // Array.Copy throws if the v2 byte image is shorter than 2048 + 16384 bytes.
            Array.Copy(aux2, 2048, aux1, 0, 16384);
            eeprom1.FromByteArray(aux1, 0);
            //ripristino la versione di eeprom scritta nel file...
            eeprom1.versione_eep.major.IntValue = (byte)1;
            eeprom1.versione_eep.minor.IntValue = (byte)0;
            // Outputs whose physical number is 96 to 254 are cleared in the v1 image: number and
            // sectors set to 0xff, third parameter and time set to 0. Example: oc_fisico 100 is
            // cleared, while 95 and the 0xff value are kept as copied.
            for (int i = 0; i < EEprom.Bik3EEprom.MAX_OC; i++) {
                if (eeprom2.oc[i].oc_fisico.IntValue >= 96 && eeprom2.oc[i].oc_fisico.IntValue != 0xff) {
                    eeprom1.oc[i].oc_fisico.IntValue = 0xff;
                    eeprom1.oc[i].settori.IntValue = 0xff;
                    eeprom1.oc[i].param[2].IntValue = 0;
                    eeprom1.oc[i].tempo.IntValue = 0;
                }
            }
            eeprom1.__TIPO_CONTRALE = eeprom2.__TIPO_CONTRALE;
            eeprom1.__VERSIONE_EEPROM = (eeprom1.versione_eep.major.IntValue << 8) + eeprom1.versione_eep.minor.IntValue;
            eeprom1.__DESCRIZIONE_CENTRALE = eeprom2.__DESCRIZIONE_CENTRALE;
            eeprom1.__DESCRIZIONE = eeprom2.__DESCRIZIONE;
            eeprom1.__IS_WIXARD = eeprom2.__IS_WIXARD;
            // A negative offset moves touch keys back from the shifted range to the v1 range.
            eeprom1.SetDatiTouch(ShiftDatiTouchBik3(eeprom2.GetDatiTouch(), -2048));
            eeprom1.SetDatiSensoriAsArray(eeprom2.GetDatiSensoriAsArray());
            eeprom1.SetDatiSensoriRaptorAsArray(eeprom2.GetDatiSensoriRaptorAsArray());

            _instance.TranslateEEpromDesc(eeprom1);

            return eeprom1;
        }
        /// <summary>
        /// Capture images use a 22528-byte v1 body after the same 2048-byte header; the output
        /// clean-up and metadata copy match the base-panel downgrade.
        /// </summary>
        public static EEprom.CaptureEEprom Downgrade_CAPTURE_V2_V1(EEprom.CaptureEEpromV2 eeprom2) {
            EEprom.CaptureEEprom eeprom1 = new EEprom.CaptureEEprom(IDCentrale);
            byte[] aux2 = eeprom2.ToByteArray();
            byte[] aux1 = new byte[22528];
            Array.Copy(aux2, 2048, aux1, 0, 22528);
            eeprom1.FromByteArray(aux1, 0);
            //ripristino la versione di eeprom scritta nel file...
            eeprom1.versione_eep.major.IntValue = (byte)1;
            eeprom1.versione_eep.minor.IntValue = (byte)0;
            // The bound comes from Bik3EEprom.MAX_OC, the same static used by the base-panel
            // downgrade.
            for (int i = 0; i < EEprom.Bik3EEprom.MAX_OC; i++) {
                if (eeprom2.oc[i].oc_fisico.IntValue >= 96 && eeprom2.oc[i].oc_fisico.IntValue != 0xff) {
                    eeprom1.oc[i].oc_fisico.IntValue = 0xff;
                    eeprom1.oc[i].settori.IntValue = 0xff;
                    eeprom1.oc[i].param[2].IntValue = 0;
                    eeprom1.oc[i].tempo.IntValue = 0;
                }
            }
            eeprom1.__TIPO_CONTRALE = eeprom2.__TIPO_CONTRALE;
            eeprom1.__VERSIONE_EEPROM = (eeprom1.versione_eep.major.IntValue << 8) + eeprom1.versione_eep.minor.IntValue;
            eeprom1.__DESCRIZIONE_CENTRALE = eeprom2.__DESCRIZIONE_CENTRALE;
            eeprom1.__DESCRIZIONE = eeprom2.__DESCRIZIONE;
            eeprom1.__IS_WIXARD = eeprom2.__IS_WIXARD;
            eeprom1.SetDatiTouch(ShiftDatiTouchCapture(eeprom2.GetDatiTouch(), -2048));
            eeprom1.SetDatiSensoriAsArray(eeprom2.GetDatiSensoriAsArray());
            eeprom1.SetDatiSensoriRaptorAsArray(eeprom2.GetDatiSensoriRaptorAsArray());

            _instance.TranslateEEpromDesc(eeprom1);

            return eeprom1;
        }

        /// <summary>
        /// Returns a new dictionary; with a positive offset, keys 19200 to 20207 are moved by
        /// offset, and with a negative offset, keys 21248 to 22255 are moved. Example: 19300 with
        /// +2048 becomes 21348 and goes back to 19300 with -2048; other keys, and every key when
        /// offset is 0, stay the same.
        /// </summary>
        public static Dictionary<int, byte[]> ShiftDatiTouchBik3(Dictionary<int, byte[]> data, int offset) {
            int start1 = 19200;
            int end1 = 20207;
            int start2 = start1 + 2048;
            int end2 = end1 + 2048;
            Dictionary<int, byte[]> ret = new Dictionary<int, byte[]>();
            foreach (int key in data.Keys) {
                int newKey = key;
                // The ranges are fixed at a 2048 shift whatever offset is passed, so only its sign
                // selects the range; if a moved key equals a key kept in place, Add throws
                // ArgumentException.
                if ((offset > 0 && key >= start1 && key <= end1) || (offset < 0 && key >= start2 && key <= end2)) { //moving all object from start1,end1 area to start2,end2 area                    
                    newKey += offset;                    
                }
                ret.Add(newKey, data[key]);
            }
            return ret;
        }
        /// <summary>
        /// Same rule for capture images: keys 25344 to 26368 move up with a positive offset, and
        /// 27392 to 28416 move down with a negative one.
        /// </summary>
        public static Dictionary<int, byte[]> ShiftDatiTouchCapture(Dictionary<int, byte[]> data, int offset) {
            int start1 = 25344;
            int end1 = 26368;
            int start2 = start1 + 2048;
            int end2 = end1 + 2048;
            Dictionary<int, byte[]> ret = new Dictionary<int, byte[]>();
            foreach (int key in data.Keys) {
                int newKey = key;
                if ((offset > 0 && key >= start1 && key <= end1) || (offset < 0 && key >= start2 && key <= end2)) { //moving all object from start1,end1 area to start2,end2 area                    
                    newKey += offset;                    
                }
                ret.Add(newKey, data[key]);
            }
            return ret;
        }


        /// <summary>
        /// Swaps in a converted image: the version is taken from the image, both forms are told
        /// about it, and mainP gets the same version so host and library agree. Both forms must be
        /// the concrete types built in Init for the casts to work.
        /// </summary>
        public static void SetNewEEprom(EEprom.Bik3EEprom eep) {
            _instance.eeprom = eep;
            _versioneEE = _instance.eeprom.__VERSIONE_EEPROM;
            ((Windows.ActiveForm)_instance.activeForm).SetNewEEprom(eep);
            ((Windows.ActiveFormXUser)_instance.activeFormXuser).SetNewEEprom(eep);
            mainP.VesrsioneEEprom = _versioneEE;


        }


        /// <summary>
        /// A non-empty preText is put on its own line above the question; returns true only when
        /// the user answers Yes.
        /// </summary>
        public static bool ShowUpgradeMessage(string preText = "") {
            if (preText != "") {
                preText = preText + "\n";
            }
            return MessageBox.Show(preText + _instance._TL("Effettuare la migrazione dalla versione eeprom v1 alla versione v2?"), _instance._TL("Upgrade eeprom"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes;
        }
        /// <summary>
        /// Same layout as ShowUpgradeMessage, asking for the v2 to v1 migration.
        /// </summary>
        public static bool ShowDowngradeMessage(string preText = "") {
            if (preText != "") {
                preText = preText + "\n";
            }
            return MessageBox.Show(preText + _instance._TL("Effettuare la migrazione dalla versione eeprom v2 alla versione v1?"), _instance._TL("Downgrade eeprom"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion
    }
}
