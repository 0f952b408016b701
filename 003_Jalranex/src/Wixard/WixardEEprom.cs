/*
 * Builds a programming image for one of three panel families (Xtream, Capture as the Bik3 types,
 * Raptor) from the answers collected by a WixardMain form. GetEEprom picks the family from the
 * form's isXtream and isCapture flags. Each builder follows the same order. It settles the image
 * version, creates an empty image and overlays the stored default image through LoadDefault. It
 * then writes keyboards, expansions, sectors, zones, switch-on options, users, tags, oc entries,
 * telephone numbers, network, sirens and the installer code on top. Every answer is read back from
 * the form by key and sub-key through the small Get*Value helpers, and every minutes/seconds time
 * passes through GetQtimeValueMMSS before it is stored.
 */
using CoreLib.EEProm;
using CalvaTix;
using CalvaTix.QDB3;
using QConvert = CalvaTix.QConvert;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalranex.Wixard
{
    /// <summary>
    /// Keeps only the references handed to the constructor. Every builder call reads the form
    /// afresh, so calling GetEEprom again after the user changes an answer gives an image that
    /// reflects the new answer. The one write back to the form is the versioneEepromSync default
    /// that each builder stores when the form holds 0.
    /// </summary>
    class WixardEEprom
    {
        /// <summary>
        /// Source of every answer (GetValue, GetSubValue), of the family flags isXtream, isCapture
        /// and isXtream640, of the enabled-zone dictionary and of GetNumeroSensore. The builders
        /// also write the version default back through SetValue.
        /// </summary>
        WixardMain frmWix;
        Dictionary<WixardMain.ValuesKey, String> ht_value;
        /// <summary>
        /// Returns the running-language text for an Italian key. Labels built here land in the
        /// image (the default description, the siren oc names). Zone types are matched by comparing
        /// the stored answer with _TL of the type labels, so ZoneType answers must be saved in the
        /// same language the program runs in, or every zone falls through to tipo 1.
        /// </summary>
        private string _TL(string s)
        {
            return Program.gestoreLingua.GetStaticTranslation(s);
        }
        /// <summary>
        /// Only stores the references; nothing is read from the form until GetEEprom runs.
        /// </summary>
        public WixardEEprom(WixardMain frmWix, Dictionary<WixardMain.ValuesKey, String> ht_value)
        {
            this.frmWix = frmWix;
            this.ht_value = ht_value;
        }
        /// <summary>
        /// Xtream is checked first, so a form with both isXtream and isCapture set builds an Xtream
        /// image, and Raptor is the fallback when neither flag is set. forceV1 is passed through
        /// unchanged and makes each builder use the 256 layout even on panel codes that allow 512.
        /// </summary>
        public EEProm GetEEprom(bool forceV1 = false)
        {
            if (frmWix.isXtream) return (GetXtreamEEprom(forceV1));
            if (frmWix.isCapture) return (GetCaptureEEprom(forceV1));
            return (GetRaptorEEprom(forceV1));
        }
        private string GetStringValue(WixardMain.ValuesKey key)
        {
            return (frmWix.GetValue(key));
        }
        /// <summary>
        /// Numeric answers go through QConvert.GetIntOrZero. The counts read this way are used
        /// directly as loop bounds and array indexes below, so a count larger than the image's
        /// tables reaches past their end.
        /// </summary>
        private int GetIntValue(WixardMain.ValuesKey key)
        {
            return (QConvert.GetIntOrZero(frmWix.GetValue(key)));
        }
        /// <summary>
        /// A flag is on only when the stored text is exactly "1"; any other text, including an
        /// empty answer, reads as off.
        /// </summary>
        private bool GetBoolValue(WixardMain.ValuesKey key)
        {
            return (frmWix.GetValue(key) == "1");
        }
        /// <summary>
        /// Sub-values are addressed by a key plus a text sub-key that the callers build, such as
        /// "s2_z7" for sector 2 of zone key 7. The text must match the pattern the form stored the
        /// answer under, so a change to a pattern here has to follow the form.
        /// </summary>
        private string GetStringSubValue(WixardMain.ValuesKey key, string subkey)
        {
            return (frmWix.GetSubValue(key, subkey));
        }
        private int GetIntSubValue(WixardMain.ValuesKey key, string subkey)
        {
            return (QConvert.GetIntOrZero(frmWix.GetSubValue(key, subkey)));
        }
        /// <summary>
        /// Same exact "1" rule as GetBoolValue, applied to a sub-key answer.
        /// </summary>
        private bool GetBoolSubValue(WixardMain.ValuesKey key, string subkey)
        {
            return (frmWix.GetSubValue(key, subkey) == "1");
        }
        /// <summary>
        /// Turns a minutes/seconds pair into one small time code whose step widens as the duration
        /// grows. vt1 is the minutes and vt2 the seconds: callers pass n / 60 and n % 60, or the
        /// mm_ and ss_ answers. Under a minute the code is seconds plus 14, so 0:30 gives 44. From
        /// 1 to 6 minutes it climbs in ten-second steps from 65, and from 7 to 38 minutes it is
        /// minutes plus 89. Longer times collapse into the three codes 128, 129 and 130.
        /// </summary>
        private int GetQtimeValueMMSS(int vt1, int vt2)
        {
            int result = 0;
            if (vt1 == 0)
            {
                // One second is lifted to two, so (0,1) and (0,2) both give 16, while zero seconds
                // still gives 14.
                if (vt2 == 1) vt2 = 2;
                if (vt2 < 50) return (vt2 + 14);
                // From 50 seconds on the result stays at 64, just below the 65 that exactly one
                // minute gives.
                return (64);
            }
            // Six minutes closes the ten-second range. Times from 6:00 to 6:29 all give 95
            // (6*6+59). At 6:30 or more the time moves on as 7:00 and gives 96 in the per-minute
            // range.
            if (vt1 == 6)
            {
                if (vt2 >= 30)
                {
                    vt1 = 7;
                    vt2 = 0;
                }
                else
                {
                    if (vt2 > 0) vt2 = 0;
                }
            }
            if (vt1 <= 6)
            {
                // Seconds are rounded to the nearest ten, a last digit of 5 or more rounding up.
                // 1:25 gives result 3 and code 6+3+59 = 68, while 1:24 gives 67. Rounding at 5:55
                // gives 6 tens and code 95, the same code as 6:00.
                result = vt2 / 10;
                if (vt2 - result * 10 > 4) result++;
                return ((byte)(vt1 * 6 + result + 59));
            }

            // 38 minutes is handled like 6. Under 30 seconds it stays 38 (code 127). From 30
            // seconds it jumps straight to 40 and falls into the 128 band instead of becoming 39.
            if (vt1 == 38)
            {
                if (vt2 >= 30)
                    vt1 = 40;
                vt2 = 0;
            }

            // From 7 to 38 minutes there is one code per minute, and half a minute rounds up:
            // 10:29 gives 99 and 10:30 gives 100. The largest code this branch can give is 127.
            if (vt1 <= 38)
            {
                if (vt2 >= 30)
                    vt1++;
                return ((byte)(vt1 + 89));
            }
            // 39 minutes is folded into the 40 to 44 band, so 39:00 and 44:59 both return 128.
            if (vt1 == 39) vt1 = 40;

            if (vt1 >= 40 && vt1 <= 44) return (128);

            // 45 to 54 minutes give 129, and anything from 55 minutes up, however large, gives
            // 130.
            if (vt1 >= 45 && vt1 <= 54) return (129);

            return (130);
        }
        /// <summary>
        /// Fills the image with the default programming stored for this panel code and image
        /// version, read from the EEpromDefault column of record 0. On success the header is
        /// stamped with the panel code, a translated description, an empty last-programming date
        /// and the version. If FromBase64String reports failure, an error box is shown and the
        /// builder carries on with the image as it was. The QDB is disposed when the using block
        /// ends.
        /// </summary>
        private void LoadDefault(EEProm eeprom, int versioneEEprom)
        {
            using (QDB db = new QDB())
            {
                int codiceCentrale = GetIntValue(WixardMain.ValuesKey.CodiceCentrale);
                // The row is chosen by panel code and image version together, so the 256 and 512
                // layouts of the same panel each need their own row in centrali.
                db.SetQuery("select * from centrali where codice=" + codiceCentrale + " and versione=" + versioneEEprom);
                if (eeprom.FromBase64String(db.GetRecordString(0, "EEpromDefault")))
                {
                    eeprom.__TIPO_CONTRALE = codiceCentrale;
                    eeprom.__DESCRIZIONE = _TL("PROGRAMMAZIONE DI DEFAULT");
                    eeprom.__DATA_ULTIMA_PROGRAMMAZIONE = "";
                    eeprom.__VERSIONE_EEPROM = versioneEEprom;
                }
                else MessageBox.Show(_TL("Errore Load programmazione"), _TL("Errore caricamento"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the Xtream image in a fixed order: version, default overlay, language, fixed
        /// general flags, then each wizard section in turn. Later sections overwrite earlier ones
        /// where they meet. The TCM oc entries come after the wizard oc entries and the siren oc
        /// entries after both. Moving a block therefore changes which setting wins for a shared
        /// index.
        /// </summary>
        private Xtream.EEprom.XtreamEEprom GetXtreamEEprom(bool forceV1 = false)
        {
            int codiceCentrale = GetIntValue(WixardMain.ValuesKey.CodiceCentrale);

            int versioneEEprom = GetIntValue(WixardMain.ValuesKey.versioneEepromSync);
            int versioneEEpromRead = versioneEEprom;
            
            // A stored sync version of 0 becomes 512 and is written back to the form. This happens
            // even when the panel check below then drops the build to 256, so the form can hold
            // 512 while the image is built as 256.
            if (versioneEEprom == 0)
            {
                versioneEEprom = 512;
                frmWix.SetValue(WixardMain.ValuesKey.versioneEepromSync, versioneEEprom.ToString());
            }
            // Only panel codes 114 to 117 can take the 512 layout; any other code, or forceV1,
            // gives 256. A nonzero sync value on those four codes is used as it stands, so a
            // stored 256 also yields a 256 image.
            bool isV2Available = codiceCentrale == 117 || codiceCentrale == 116 || codiceCentrale == 115 || codiceCentrale == 114;
            if (forceV1 || !isV2Available) versioneEEprom = 256;

            // Diagnostic output only. versioneEEpromRead keeps the value from before the 0-to-512
            // default, so the line shows what the form actually held.
            Console.WriteLine("Carico eeprom versione {0}. versioneSync={1}, forceV1={2}, isV2Available={3}, idCentrale={4}",
                versioneEEprom, versioneEEpromRead, forceV1, isV2Available, codiceCentrale);

            // The empty image is created for the chosen version before anything else. LoadDefault
            // fills it in place, and the later writes rely on its version-specific table sizes,
            // such as dati_zona.Length and oc.Length.
            Xtream.EEprom.XtreamEEprom eeprom = Xtream.XtreamClass.GetEEpromXtream(codiceCentrale, versioneEEprom);

            // Defaults are overlaid before any wizard answer is written, so every answer written
            // below takes precedence over the stored default.
            LoadDefault(eeprom, versioneEEprom);
            
            // The panel language follows the operating system's installed UI culture, not the
            // program's own language setting. A culture name starting with "it" gives 1 and "fr"
            // gives 4. Anything else, including a missing culture or a name shorter than two
            // letters, gives 2. Only the Xtream builder sets the language.
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InstalledUICulture;
            if (ci != null && ci.Name.Length >= 2 && ci.Name.Substring(0, 2).ToLower() == "it") eeprom.param_gen.lingua.IntValue = 1;
            else if (ci != null && ci.Name.Length >= 2 && ci.Name.Substring(0, 2).ToLower() == "fr") eeprom.param_gen.lingua.IntValue = 4;
            else eeprom.param_gen.lingua.IntValue = 2;

            // These three bits of the first general parameter byte are turned on unconditionally,
            // whatever the default image held for them.
            eeprom.param_gen.param[0].SetAt(2, true);//EnableLostTestZone=true
            eeprom.param_gen.param[0].SetAt(5, true);//WGU Power Fail
            eeprom.param_gen.param[0].SetAt(6, true);//Central Power Fail
            // Inizializza Tastiere e Settori
            int numeroTastiere = GetIntValue(WixardMain.ValuesKey.NumeroTastiere);
            int numeroSettori = GetIntValue(WixardMain.ValuesKey.NumeroSettori);
            // Keyboard k is enabled at bit k and reads its sector bits from sub-keys "s{j}_k{k}".
            // With a single sector, bit 0 is forced on without reading the form. Sector bits at or
            // above numeroSettori keep their default values, and keyboards past the count keep
            // their default enable bit.
            for (int k = 0; k < numeroTastiere; k++)
            {
                eeprom.param_gen.bmp_tastiere_lcd.SetAt(k, true);
                for (int j = 0; j < numeroSettori; j++)
                {
                    eeprom.tastiere_lcd[k].settori.SetAt(j, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.TastiereSettori, "s" + j + "_k" + k));
                }
            }

            // Inizializza Espansioni
            int numeroEspansioni = GetIntValue(WixardMain.ValuesKey.NumeroEspansioni);
            // Expansion i is enabled at bit i and given its type code from "esp{i}". Only the
            // first numeroEspansioni entries are touched, so entries past the count keep their
            // default enable bit and type.
            for (int i = 0; i < numeroEspansioni; i++)
            {
                eeprom.param_gen.bmp_satelliti.SetAt(i, true);
                int codeSatellite = GetIntSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                eeprom.tipo_satelliti[i].IntValue = codeSatellite;
                // sat_tcm[0] is written only while it still reads 255, so the first expansion
                // coded 8 or 9 is recorded and later ones are ignored. For example, codes 3, 9, 8
                // for expansions 0 to 2 store 1. If the loaded default holds something other than
                // 255 there, nothing is written.
                if (eeprom.sat_tcm[0].IntValue == 255)
                {
                    if (codeSatellite == 8 || codeSatellite == 9)
                    {
                        eeprom.sat_tcm[0].FromInt(i);        // Espansione TCM
                    }
                }
            }

            // Inizializza Attivatori
            int numeroAttivatori = GetIntValue(WixardMain.ValuesKey.NumeroAttivatori);
            // Activators follow the keyboard pattern, with sub-keys "s{j}_a{k}" and their sector
            // bits in sett_inswcpu[k].
            for (int k = 0; k < numeroAttivatori; k++)
            {
                eeprom.param_gen.bmp_inswcpu.SetAt(k, true);
                for (int j = 0; j < numeroSettori; j++)
                {
                    eeprom.sett_inswcpu[k].SetAt(j, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.AttivatoriSettori, "s" + j + "_a" + k));
                }
            }

            // Every sector below numeroSettori is marked active and named from "sett{j}". Sectors
            // past the count keep the active bit and name the default image gave them.
            for (int j = 0; j < numeroSettori; j++)
            {
                eeprom.param_gen.settori_attivi.SetAt(j, true);
                BITMAP8.SetAsciiString(eeprom.stringhe_settori[j], GetStringSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + j));
            }

            // j_zona is the packed slot index: only enabled zones take a slot, in the order the
            // dictionary enumerates its keys, so the form's zone keys can be sparse. For example,
            // {3: on, 5: off, 7: on} puts key 3 in slot 0 and key 7 in slot 1. The second pass
            // further down has to count the same way to reach the same slots.
            int j_zona = 0;
            Dictionary<int, bool> zone_abilitate = frmWix.GetZoneAbilitate();
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    // Three answers place the zone. per_ gives a type code, where -1 and -2 are
                    // position markers. n_per_ gives the value used as exp, and mors_ the morsa
                    // value. All three feed the physical-address call and the sensor offsets
                    // below.
                    int type = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + key);
                    int exp = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "n_per_" + key);
                    int morsa = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + key);
                    // For type 25 a bmp_sens_virt bit is chosen from morsa in three bands. Values
                    // 1 to 10 map to bits 0 to 9, values 21 to 28 to bits 8 to 15 (morsa minus
                    // 13), and values 11 to 20 to bits 16 to 25 (morsa plus 5). For example, morsa
                    // 12 sets bit 17 and morsa 21 sets bit 8, while 29 and above set nothing.
                    // Capture and Raptor use morsa minus 1 directly.
                    if (type == 25 && morsa > 0)
                    {
                        if (morsa < 11)
                            eeprom.param_gen.bmp_sens_virt.SetAt(morsa - 1, true);
                        else if (morsa > 20 && morsa < 29)
                            eeprom.param_gen.bmp_sens_virt.SetAt(morsa - 12 - 1, true);
                        else if (morsa >= 11 && morsa <= 20)
                            eeprom.param_gen.bmp_sens_virt.SetAt(morsa + 6 - 1, true);
                    }

                    // Il tipo è lo stesso sia per radio e filo, ma il numero di ingessi disponibili è differente
                    String type_str = GetStringSubValue(WixardMain.ValuesKey.ZoneType, "type_" + key);
                    // The labels are translated on every pass so they can be compared with the
                    // stored type_ answer. That answer must be in the running language for a
                    // match.
                    String ZONE_TYPE_STANTANEA = _TL("Istantanea");
                    String ZONE_TYPE_TEMPORIZZATA = _TL("Temporizzata");
                    String ZONE_TYPE_LINE24H = _TL("Linea 24h");

                    // Position follows per_: -1 selects Perif, -2 selects Wireless, and every
                    // other value, board sensor types included, selects Scheda. The physical
                    // address is then derived from position, exp and morsa.
                    Xtream.Class.GestoreZone.PosizioniZona tipoPosizione = Xtream.Class.GestoreZone.PosizioniZona.Scheda;
                    if (type == -1) tipoPosizione = Xtream.Class.GestoreZone.PosizioniZona.Perif;
                    else if (type == -2) tipoPosizione = Xtream.Class.GestoreZone.PosizioniZona.Wireless;
                    int zona = Xtream.Class.GestoreZone.GetIndirizzoFisico(tipoPosizione, exp, morsa, false);

                    // The physical address goes into the packed slot. Slots left without an
                    // enabled zone get 65535 after this loop.
                    eeprom.dati_zona[j_zona].zona_fisica.IntValue = zona;

                    if (type == 8 || type == 9) // Sensore Analogico o Sat Mix
                    {
                        int num_sensore = frmWix.GetNumeroSensore(type, morsa);
                        string prefix = "param_" + key + "_";

                        // Sensor data is laid out in blocks of 48 bytes per exp value, indexed by
                        // sensor number counted from 1. For example, exp 2 with sensor 3 gives
                        // (2-1)*48 + (3-1) = 50.
                        int address = ((exp - 1) * 48) + (num_sensore - 1);
                        int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_" + key));

                        // InitDatiSensori runs before the array is read. The byte is written back
                        // only when the address falls inside the array and the stored type
                        // differs, so an unchanged type leaves the sensor data untouched.
                        eeprom.InitDatiSensori();

                        byte[] ds = eeprom.GetDatiSensoriAsArray();
                        if (ds.Length > address)
                        {
                            if (type_sens != ds[address])
                            {
                                ds[address] = (byte)type_sens;
                                eeprom.SetDatiSensoriAsArray(ds);
                            }
                        }

                        // Each combo answer is a bit mask spread over single bits of the slot's
                        // three sensor bytes, and only the mask bits tested are copied. For
                        // example, a cmbZoneWSensAnt of 0x30 sets bits 5 and 4 of byte 0. A value
                        // of 0x08 clears both, since neither 0x20 nor 0x10 is in it.
                        eeprom._SENSORIR[j_zona][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x20) > 0);
                        eeprom._SENSORIR[j_zona][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x10) > 0);

                        eeprom._SENSORIR[j_zona][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfSens")) & 0x8) > 0);
                        eeprom._SENSORIR[j_zona][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfr")) & 0x4) > 0);

                        eeprom._SENSORIR[j_zona][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x2) > 0);
                        eeprom._SENSORIR[j_zona][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x1) > 0);

                        // In byte 1, bits 6 to 4 take cmbZoneWSensVibr and bits 3 to 0 take
                        // cmbZoneWImpulsi, so the two answers share one byte without overlapping.
                        eeprom._SENSORIR[j_zona][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x40) > 0);
                        eeprom._SENSORIR[j_zona][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x20) > 0);
                        eeprom._SENSORIR[j_zona][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x10) > 0);

                        eeprom._SENSORIR[j_zona][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x8) > 0);
                        eeprom._SENSORIR[j_zona][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x4) > 0);
                        eeprom._SENSORIR[j_zona][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x2) > 0);
                        eeprom._SENSORIR[j_zona][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x1) > 0);

                        // chkZoneWNumImpulsiVib is read as a number, not as a check box: its low
                        // four bits are copied, so a value of 5 sets bits 2 and 0 of byte 2.
                        eeprom._SENSORIR[j_zona][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x8) > 0);
                        eeprom._SENSORIR[j_zona][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x4) > 0);
                        eeprom._SENSORIR[j_zona][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x2) > 0);
                        eeprom._SENSORIR[j_zona][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x1) > 0);

                        // The top bit of each byte holds a single check box, which is on only for
                        // the text "1".
                        eeprom._SENSORIR[j_zona][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAcc") == "1");
                        eeprom._SENSORIR[j_zona][0].SetAt(6, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWRIspBatt") == "1");
                        eeprom._SENSORIR[j_zona][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWMorsm1") == "1");
                        eeprom._SENSORIR[j_zona][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbSensVib") == "1");

                        // For type 30 these writes come last and overwrite parts of the block
                        // above. Byte 1 bits 5 to 0 take the temperature offset, replacing the
                        // vibration and pulse bits. Byte 2 is replaced whole by the signed
                        // threshold, losing the pulse count and chkZoneWAbSensVib. Bit 7 of bytes
                        // 0 and 1 is reused for the two temperature boxes. Moving this block above
                        // the generic one would let the generic values win.
                        if (type_sens == 30) //radarmix
                        {
                            eeprom._SENSORIR[j_zona][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x20) > 0);
                            eeprom._SENSORIR[j_zona][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x10) > 0);
                            eeprom._SENSORIR[j_zona][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x8) > 0);
                            eeprom._SENSORIR[j_zona][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x4) > 0);
                            eeprom._SENSORIR[j_zona][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x2) > 0);
                            eeprom._SENSORIR[j_zona][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x1) > 0);

                            eeprom._SENSORIR[j_zona][2].FromSignedInt(QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSogliaAllarmeTemp")));
                            eeprom._SENSORIR[j_zona][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbilitaAllarmeTemp") == "1");
                            eeprom._SENSORIR[j_zona][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAllarmeBassaTemp") == "1");
                        }
                    }
                    // The name is stored at the packed slot, not at the form's zone key.
                    String nome_key = "name_" + key;

                    BITMAP8.SetAsciiString(eeprom.stringhe_person.zona[j_zona], GetStringSubValue(WixardMain.ValuesKey.ZoneName, nome_key));

                    // Bit 0 of the hardware attributes (double balancing) is set for an empty or
                    // "2R" connection answer and for types 24, 9 and 25. "1R" clears it.
                    if ((GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "") || (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "2R") || (type == 24) || (type == 9) || (type == 25))
                        eeprom.dati_zona[j_zona].attributi_hw.SetAt(0, true);
                    else eeprom.dati_zona[j_zona].attributi_hw.SetAt(0, false);

                    // Any type other than the 24h and timed labels falls back to tipo 1. The
                    // comparison is exact, so a label that differs in case or spacing also gets 1.
                    if (type_str == ZONE_TYPE_LINE24H)
                        eeprom.dati_zona[j_zona].tipo.IntValue = 24;
                    else if (type_str == ZONE_TYPE_TEMPORIZZATA)
                        eeprom.dati_zona[j_zona].tipo.IntValue = 5;
                    else eeprom.dati_zona[j_zona].tipo.IntValue = 1;

                    // Entry and exit times are single image-wide values, yet they are read from
                    // the unsuffixed sub-keys tempo_in and tempo_out and rewritten once per
                    // enabled zone. With no enabled zone they are never written, and an empty
                    // answer keeps the default. The answer is in seconds: 90 becomes (1, 30) and
                    // code 68.
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in");
                        eeprom.tempi_zone.entrata1.IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out");
                        eeprom.tempi_zone.uscita1.IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }

                    // Membership bits are packed eight slots to a byte for each sector, so slot 10
                    // lands in byte 1, bit 2. Both true and false are written, which replaces any
                    // default membership for the slot. With a single sector every zone is made a
                    // member without reading the form.
                    for (int j = 0; j < numeroSettori; j++)
                    {
                        string zona_settori = "s" + j + "_z" + key;
                        int wordidx = j_zona / 8;
                        int bitidx = j_zona % 8;

                        if ((numeroSettori == 1) || GetBoolSubValue(WixardMain.ValuesKey.ZoneSettori, zona_settori))
                        {
                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, true);
                        }
                        else
                        {

                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, false);
                        }
                    }
                    j_zona++;
                }
            }

            // Slots after the last enabled zone are cleared to address 65535 and tipo 0, which
            // also replaces whatever the default image held in them. With 5 enabled zones, slots 5
            // up to dati_zona.Length - 1 are cleared.
            int numZoneRest = eeprom.dati_zona.Length;
            for (int i = j_zona; i < numZoneRest; i++)
            {
                eeprom.dati_zona[i].zona_fisica.IntValue = 65535;
                eeprom.dati_zona[i].tipo.IntValue = 0;
            }

            // This second pass walks the same dictionary with the same enabled filter, so j_zona
            // counts 0, 1, 2 and so on again and each key reaches the slot it got above, as long
            // as both passes enumerate in the same order.
            j_zona = 0;
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    // Bit 0 is always on and bits 1 to 3 are cleared first. With AccensioniAll on
                    // nothing more is read, so every zone keeps only bit 0.
                    eeprom.dati_zona[j_zona].accensioni.SetAt(0, true);
                    eeprom.dati_zona[j_zona].accensioni.SetAt(1, false);
                    eeprom.dati_zona[j_zona].accensioni.SetAt(2, false);
                    eeprom.dati_zona[j_zona].accensioni.SetAt(3, false);
                    if (GetBoolValue(WixardMain.ValuesKey.AccensioniAll) == false)
                    {
                        // A count of 0 is raised to 1. Only the answers for j 0 and 1 have an
                        // effect, on bits 1 and 2, so with a count of 3 the answer "s2_z{key}" is
                        // read but changes nothing. These sub-keys share the "s{j}_z{key}" shape
                        // of the sector keys but are stored under AccensioniZone.
                        int numAccensioni = GetIntValue(WixardMain.ValuesKey.AccensioniNum);
                        if (numAccensioni == 0) numAccensioni = 1;
                        for (int j = 0; j < numAccensioni; j++)
                        {
                            string accensione = "s" + j + "_z" + key;
                            bool valStato = GetBoolSubValue(WixardMain.ValuesKey.AccensioniZone, accensione);
                            if (valStato == true && j == 0) eeprom.dati_zona[j_zona].accensioni.SetAt(1, true);
                            if (valStato == true && j == 1) eeprom.dati_zona[j_zona].accensioni.SetAt(2, true);
                        }
                    }
                    j_zona++;
                }
            }
            // The first user profile mirrors the zone choices. Bit 0 is always set, bit 1 is set
            // when the loop runs at least once and bit 2 when the count is two or more. With
            // AccensioniAll on, only bit 0 is set here.
            eeprom.parametriProfiloUtente[0].opzioni[0].SetAt(0, true);
            if (GetBoolValue(WixardMain.ValuesKey.AccensioniAll) == false)
            {
                int numAccensioni = GetIntValue(WixardMain.ValuesKey.AccensioniNum);
                if (numAccensioni == 0) numAccensioni = 1;
                for (int j = 0; j < numAccensioni; j++)
                {
                    if (j == 0)
                        eeprom.parametriProfiloUtente[0].opzioni[0].SetAt(1, true);
                    if (j == 1)
                        eeprom.parametriProfiloUtente[0].opzioni[0].SetAt(2, true);
                }
            }

            int maxSetAttivi = Xtream.EEprom.XtreamEEprom.MAX_SETTORI;
            // Each value packs two numbers: 2048, 3072, 2304 and 2560 are 8, 12, 9 and 10 shifted
            // left by 8, and MAX_SETTORI fills the low byte when it fits in one. Capture and
            // Raptor write the same pairs into two separate fields of each f_tcm entry.
            eeprom.parametriProfiloUtente[0].f_tcm[0].IntValue = 2048 + maxSetAttivi;
            eeprom.parametriProfiloUtente[0].f_tcm[1].IntValue = 3072 + maxSetAttivi;
            eeprom.parametriProfiloUtente[0].f_tcm[2].IntValue = 2304 + maxSetAttivi;
            eeprom.parametriProfiloUtente[0].f_tcm[3].IntValue = 2560 + maxSetAttivi; // Primo settore libero

            // Imposto i codici utente
            int numUtenti = GetIntValue(WixardMain.ValuesKey.UtentiNum);
            // User j reads "code_{j}", "user_{j}" and the sector keys "s{k}_u{j}". Every user gets
            // attribute bit 7, and bit 5 goes to user 0 alone.
            for (int j = 0; j < numUtenti; j++)
            {
                string codice = GetStringSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + j);

                // Only the digits are written here; no lungh is set, unlike Capture and Raptor,
                // which also store the code length.
                BITMAP8.SetCrossNibbleNumericString(eeprom.codici_utente.utente[j].cifre, codice);

                eeprom.parametriUtente[j].attributi.SetAt(7, true);
                eeprom.parametriUtente[j].attributi.SetAt(5, j == 0); // Amministratore

                // Users past the end of the name table get no name, but their code, attributes and
                // sectors are still written.
                if (j < eeprom.stringhe_person.utente.Length)
                {
                    string utente = GetStringSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + j);
                    BITMAP8.SetAsciiString(eeprom.stringhe_person.utente[j], utente);
                }

                // With several sectors, bit 0 is cleared before the loop and set again only if
                // sector 0 is chosen for the user. With one sector the loop sets bit 0. Bits for
                // sectors not chosen keep the value the default image gave them.
                if (numeroSettori > 1) eeprom.parametriUtente[j].settori.SetAt(0, false); // No settori universali
                for (int k = 0; k < numeroSettori; k++)
                {
                    string utente_settore = "s" + k + "_u" + j;
                    if (numeroSettori == 1 || GetBoolSubValue(WixardMain.ValuesKey.UtentiSettori, utente_settore))
                    {
                        eeprom.parametriUtente[j].settori.SetAt(k, true);
                    }
                }
            }

            // Devo inizializzare il campo inizio dello storico, altrimenti il sistema si pianta
            eeprom.parametriProfiloUtente[0].opzioni[2].SetAt(0, true);
            eeprom.parametriProfiloUtente[0].opzioni[3].SetAt(1, false); // Enable Cancellazione Log
            eeprom.parametriProfiloUtente[0].opzioni[3].SetAt(4, true);  // Cancellazione Log chiave elettronica


            // Se ci sono tag associati inizializza gli utenti
            int numTag = GetIntValue(WixardMain.ValuesKey.ChiaviTagNumero);
            // Each tag j is compared as an integer with every user code. The loop does not stop at
            // a match, so when two users share a code the higher user index is stored. A tag with
            // no matching user leaves attuat2user[j] at its default.
            for (int j = 0; j < numTag; j++)
            {
                int codttag = GetIntSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + j);
                for (int k = 0; k < numUtenti; k++)
                {
                    if (codttag == GetIntSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + k))
                    {
                        eeprom.attuat2user[j].IntValue = k;
                    }
                }
            }

            // Inizilizzo le OC
            int numOC = 0;
            // oc entries 0 to OCNum-1 follow the wizard only when OCAbilitazione is on. Otherwise
            // numOC stays 0 and those entries keep their defaults.
            if (GetBoolValue(WixardMain.ValuesKey.OCAbilitazione))
            {
                numOC = GetIntValue(WixardMain.ValuesKey.OCNum);
                for (int j = 0; j < numOC; j++)
                {
                    String nomeOC = GetStringSubValue(WixardMain.ValuesKey.OCName, "oc" + j);
                    BITMAP8.SetAsciiString(eeprom.stringhe_person.oc[j], nomeOC);

                    eeprom.oc[j].parametri2.SetAt(1, false); // no recupero errori

                    // mode_ is read again for each test. Modes 1 to 4 set categoria and sottotipo
                    // as below, and any other value leaves both at the default. Mode 1 writes
                    // sottotipo as a whole number, while modes 2 and 3 only turn bits on, so bits
                    // already set in the default stay set for them.
                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 1) //Accensione parziale su prima zona
                    {
                        eeprom.oc[j].categoria.IntValue = 11;
                        eeprom.oc[j].sottotipo.IntValue = 7;
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 2) // Accensione totale su prima zona
                    {
                        eeprom.oc[j].categoria.IntValue = 10;
                        eeprom.oc[j].sottotipo.SetAt(0, true);
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 3) // Accensione su prima zona
                    {
                        eeprom.oc[j].categoria.IntValue = 3;
                        eeprom.oc[j].sottotipo.SetAt(0, true);
                        eeprom.oc[j].sottotipo.SetAt(1, true);
                        eeprom.oc[j].sottotipo.SetAt(2, true);
                        eeprom.oc[j].sottotipo.SetAt(3, true);
                        eeprom.oc[j].sottotipo.SetAt(4, true);
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 4) // controllo
                    {
                        eeprom.oc[j].categoria.IntValue = 8;
                    }

                    // Every wizard oc entry joins all configured sectors.
                    for (int k = 0; k < numeroSettori; k++) eeprom.oc[j].settori.SetAt(k, true); // Settori

                    // type_ 1 takes a minutes/seconds time, with 0:00 lifted to 0:02 (code 16).
                    // Any other type stores a raw 1, below the lowest code GetQtimeValueMMSS
                    // produces, which is 14.
                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "type_" + j) == 1) // Programmato in minuti secondi
                    {
                        int min = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + j);
                        int sec = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + j);
                        if (min == 0 && sec == 0) sec = 2;
                        eeprom.oc[j].tempo.IntValue = GetQtimeValueMMSS(min, sec);
                    }
                    else eeprom.oc[j].tempo.IntValue = 1;


                }
            }
            // Cerchiamo la prima espansione TCM se esiste e mettiamo in una delle due
            // OC TCM
            for (int i = 0; i < numeroEspansioni; i++)
            {
                string sub = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                if (sub == "8" || sub == "9") // TCM
                {
                    // The indexes are fixed by expansion position at 8 + i*8 + 2 and + 3, so
                    // expansion 0 uses 10 and 11 and expansion 1 uses 18 and 19. The block runs
                    // after the wizard oc loop and overrides any wizard entry at those indexes.
                    // The break fires only once a pair fits inside eeprom.oc.
                    int oc_tcm = 8 + i * 8 + 2;
                    int oc_tcm1 = 8 + i * 8 + 3;
                    if (oc_tcm1 < eeprom.oc.Length)
                    {
                        eeprom.oc[oc_tcm].categoria.IntValue = 11;
                        eeprom.oc[oc_tcm].sottotipo.IntValue = 15;
                        eeprom.oc[oc_tcm1].categoria.IntValue = 11;
                        eeprom.oc[oc_tcm1].sottotipo.IntValue = 16;

                        for (int k = 0; k < numeroSettori; k++)
                        {
                            eeprom.oc[oc_tcm].settori.SetAt(k, true); // Settori
                            eeprom.oc[oc_tcm1].settori.SetAt(k, true); // Settori
                        }
                        // Both entries get a time of 0:02, which is code 16.
                        eeprom.oc[oc_tcm].tempo.IntValue = GetQtimeValueMMSS(0, 2);
                        eeprom.oc[oc_tcm1].tempo.IntValue = GetQtimeValueMMSS(0, 2);

                        // exp TCM occupa gia 2 OC
                        break;
                    }
                }
            }


            // Telephone settings are written only with TelefonicoEnable. The PSTN and GSM choices
            // are compared as the integer 1 here and again in the per-number loop.
            int numTel = 0;
            if (GetBoolValue(WixardMain.ValuesKey.TelefonicoEnable))
            {
                numTel = GetIntValue(WixardMain.ValuesKey.TelefonicoNum);
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                {
                    eeprom.param_gen.param[0].SetAt(0, true); // EnableComunicatore
                }
                // GSM sets one of two enable bits depending on TelefonicoGsmParam: a nonzero value
                // sets param[0] bit 1 and zero sets bmp_kali bit 2. The two tests exclude each
                // other, so the two bits are never both set here.
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) != 0)
                {
                    eeprom.param_gen.param[0].SetAt(1, true); // abilitaGSM
                }
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) == 0)
                {
                    eeprom.param_gen.bmp_kali.SetAt(2, true); // abilitaGSM                    
                }

                // Remote answering sets ring counts on the chosen interfaces: 6 for PSTN, and for
                // GSM the opzioni2 bit plus a count of 2.
                if (GetBoolValue(WixardMain.ValuesKey.TelefonicoRemoto))
                {
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                    {
                        eeprom.parTelGlobali.squilli_entr.IntValue = 6; // risposta automatica
                    }
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1)
                    {
                        eeprom.parTelGlobali.opzioni2.SetAt(1, true);   // parTelGlobali.opzioni2{risp.auto}
                        eeprom.parTelGlobali.squilli_xgsm485.IntValue = 2; // risposta automatica
                    }
                }
                // Number j uses the sub-keys "num{j}", "account{j}", "proto{j}", "cal{j}",
                // "cas{j}", "cgu{j}" and "cet{j}".
                for (int j = 0; j < numTel; j++)
                {
                    string num = GetStringSubValue(WixardMain.ValuesKey.TelParam, "num" + j);
                    BITMAP8.SetCrossNibbleNoPAdNumericString(eeprom.ntel[j].numero, num);

                    // A shorter account gets leading zeros, so "123" becomes "000123". A number
                    // with no account keeps the default ones.
                    string account = GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j).PadLeft(6, '0');
                    // When an account is given, every settore_account entry of the number gets the
                    // padded account and settore 255. PadLeft never shortens, so an account longer
                    // than six digits is written as it stands.
                    if (GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j) != "")
                        foreach (Xtream.EEprom.CustomBitmaps.Settore_account sa in eeprom.ntel[j].settore_account)
                        {
                            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(sa.account, account);
                            sa.settore.IntValue = 255;
                        }

                    // The first four entries then get settore 64 on an Xtream640 form and 8
                    // otherwise, whether or not an account was given. Entries from index 4 keep
                    // 255 or their default.
                    int code_settore = frmWix.isXtream640 ? 64 : 8;
                    eeprom.ntel[j].settore_account[0].settore.IntValue = code_settore;
                    eeprom.ntel[j].settore_account[1].settore.IntValue = code_settore;
                    eeprom.ntel[j].settore_account[2].settore.IntValue = code_settore;
                    eeprom.ntel[j].settore_account[3].settore.IntValue = code_settore;

                    bool usePstn = GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1;
                    bool useGsm = GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1;
                    // The protocol code depends on which interfaces are in use. An unknown proto,
                    // SMS with PSTN alone, or neither interface leaves intf_prot at its default.
                    string proto = GetStringSubValue(WixardMain.ValuesKey.TelParam, "proto" + j);
                    if (usePstn & useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 54;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 50;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 53;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }
                    else if (usePstn)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 6;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 2;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 5;
                    }
                    else if (useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 22;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 18;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 21;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }

                    // Number j maps to byte j / 8, bit j % 8 of each eventi_ntel table, so number
                    // 9 is byte 1, bit 1.
                    int ntel8 = j / 8;
                    int btel8 = j % 8;

                    // These five table bits are cleared and the zone masks zeroed before the
                    // answers below. The switch-on, switch-off and event tables are only ever set,
                    // so bits they bring from the default stay on.
                    eeprom.eventi_ntel.watch_dog[ntel8].SetAt(btel8, false);
                    eeprom.eventi_ntel.rete[ntel8].SetAt(btel8, false);
                    eeprom.eventi_ntel.batteria[ntel8].SetAt(btel8, false);
                    eeprom.eventi_ntel.tamper[ntel8].SetAt(btel8, false);
                    eeprom.eventi_ntel.antimask[ntel8].SetAt(btel8, false);

                    foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                        zona.FromInt(0);
                    // Eventi Telefono
                    // processo comando a distanza
                    // chiamata effettuata senza riscontro di guasto
                    // eventi watchdog
                    // Guasto connessione
                    // Guasto batteria
                    // tamper
                    // antimask
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cal" + j))
                    {
                        // The alarm answer turns on this number's tamper-table bit and sets every
                        // zone mask to 65535, so the number receives all zones.
                        eeprom.eventi_ntel.tamper[ntel8].SetAt(btel8, true);   // allarme

                        foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                            zona.FromInt(65535);
                    }
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cas" + j))
                    {
                        // A single answer turns on both the accensione and the spegnimento bit for
                        // all four kinds.
                        eeprom.eventi_ntel.accensione_on[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.accensione_area[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.accensione_peri[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.accensione_home[ntel8].SetAt(btel8, true);

                        eeprom.eventi_ntel.spegnimento_on[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.spegnimento_area[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.spegnimento_peri[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.spegnimento_home[ntel8].SetAt(btel8, true);
                    }
                    // This sets the rete bit that was cleared above, so the connection-fault bit
                    // follows the answer exactly.
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cgu" + j))
                        eeprom.eventi_ntel.rete[ntel8].SetAt(btel8, true);

                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cet" + j))
                    {
                        // Dev.Eventi + eVox + Zone
                        eeprom.eventi_ntel.eventi_cx[ntel8].SetAt(btel8, true);
                        eeprom.eventi_ntel.eventi_gsm[ntel8].SetAt(btel8, true);
                    }
                }
            }

            // SyvolorEweb also forces DHCP on. The Wi-Fi block below forces it on as well, so
            // either answer is enough to turn it on.
            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEweb))
            {
                eeprom.param_gen.bmp_kali.SetAt(4, true); // Abilitazione Eurleo747
                eeprom.xethernet.dhcp.IntValue = 1;
            }
            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEnable))
            {
                eeprom.dramevan_manager.opzioni.SetAt(0, true); // Abilitazione Webserver ABILITA_WEB_SERVER=0,ABILITA_DRAMEVAN=1
            }

            if (GetBoolValue(WixardMain.ValuesKey.SyvolorWifi))
            {
                // Wi-Fi reads auth as an integer and writes the SSID and the pw answer as ASCII
                // into their fixed fields. DHCP is turned on whenever Wi-Fi is.
                int auth = GetIntSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth");
                string ssid = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "ssid");
                string key = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "pw");

                eeprom.xethernet.dhcp.IntValue = 1;
                eeprom.wifi_opzioni.IntValue = auth;
                BITMAP8.SetAsciiString(eeprom.wifi.ssid, ssid);
                BITMAP8.SetAsciiString(eeprom.wifi.key, key);
            }

            int numSirene = 0;

            if (GetBoolValue(WixardMain.ValuesKey.SireneEnable))
            {
                numSirene = GetIntValue(WixardMain.ValuesKey.SireneNum);
                bool sirenaAccesoSpento = GetBoolValue(WixardMain.ValuesKey.SireneAccesoSpento);
                bool sirenaEnableSound = GetBoolValue(WixardMain.ValuesKey.SireneEnableSound);
                for (int j = 0; j < numSirene; j++)
                {
                    int ij = j;
                    // Siren bits leave a gap: sirens 0 to 7 use bits 0 to 7, and from siren 8 the
                    // index moves up by 8, so siren 8 uses bit 16. Capture and Raptor use bit j
                    // directly.
                    if (j > 7) ij = j + 8;
                    eeprom.param_gen.bmp_sirene.SetAt(ij, true);
                    if (sirenaAccesoSpento && GetBoolSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, "sir" + j))
                    {
                        // Each siren with the on/off indication takes an oc entry counted down in
                        // steps of two from the top: siren 0 uses MAX_OC - 1 and siren 1 uses
                        // MAX_OC - 3. These writes come after the wizard and TCM entries and
                        // override them where they meet.
                        int oc = Xtream.EEprom.XtreamEEprom.MAX_OC - 1;
                        int j_oc = j * 2;
                        int k_oc = oc - j_oc;

                        eeprom.oc[k_oc].categoria.IntValue = 11;

                        eeprom.oc[k_oc].sottotipo.SetAt(0, true);
                        eeprom.oc[k_oc].sottotipo.SetAt(1, true);
                        eeprom.oc[k_oc].sottotipo.SetAt(2, true);
                        eeprom.oc[k_oc].sottotipo.SetAt(3, true);
                        eeprom.oc[k_oc].parametri2.SetAt(1, true); //recupero guasto

                        for (int i = 0; i < numeroSettori; i++) eeprom.oc[k_oc].settori.SetAt(i, true); // Settori

                        // The entry is named with the translated label followed by the siren
                        // number counted from 1.
                        BITMAP8.SetAsciiString(eeprom.stringhe_person.oc[k_oc], _TL("LED ROSSO Sirena") + " " + (j + 1));

                        eeprom.oc[k_oc].tempo.IntValue = 1;
                    }

                    // Sound choice n is stored as (n - 1) shifted left by 4 into the siren's
                    // second byte, so choice 3 gives 0x20. A choice of 0 or no answer leaves the
                    // byte untouched.
                    if (sirenaEnableSound && GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j) > 0)
                    {
                        int suono = GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j);
                        eeprom.param_sirene[j][1].IntValue = ((suono - 1) << 4);
                    }
                }
            }

            // The sensor data array is fetched once for all wireless sirens. Each change writes
            // the whole array back, and because later changes go into the same array, they
            // accumulate.
            eeprom.InitDatiSensori();
            byte[] datiSens = eeprom.GetDatiSensoriAsArray();

            int numSireneWL = GetIntValue(WixardMain.ValuesKey.NumeroSireneRadio);
            for (int j = 0; j < numSireneWL; j++)
            {
                // "sat_sir_{j}" gives indexSat, and the siren's type byte sits at indexSat*48 +
                // 32, so indexSat 2 gives 128. Two sirens with the same indexSat share one
                // pgmWL_sirene entry, and the later siren's answers win.
                int indexSat = GetIntSubValue(WixardMain.ValuesKey.SensType, "sat_sir_" + j);
                int indexDS = (indexSat * 48) + 32;

                string prefix = "param_sir_" + j + "_";

                if (datiSens.Length > indexDS)
                {
                    int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_sir_" + j));
                    if (type_sens != datiSens[indexDS])
                    {
                        datiSens[indexDS] = (byte)type_sens;
                        eeprom.SetDatiSensoriAsArray(datiSens);
                    }
                }

                // Valutiamo il fatto che PARAM e PARAM1 siano stati inizializzati sempre
                eeprom.pgmWL_sirene[indexSat][0].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTempoSuonata")) & 0x40) > 0);

                // The bytes are filled like the zone sensor bytes, by copying chosen mask bits.
                // Byte 0 takes cmbPSireneWTempoSuonata bit 6, cmdPSireneWIntensSuono bits 5 to 3
                // and cmbPSireneWTipoSuono bits 2 to 0. Byte 1 takes cmbPSireneWSensVibr bits 6 to
                // 4 and cmbPSireneWAlimentazione bit 2, while its bits 0 and 1 come from the check
                // boxes below.
                eeprom.pgmWL_sirene[indexSat][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x20) > 0);
                eeprom.pgmWL_sirene[indexSat][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x10) > 0);
                eeprom.pgmWL_sirene[indexSat][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x08) > 0);

                eeprom.pgmWL_sirene[indexSat][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x4) > 0);
                eeprom.pgmWL_sirene[indexSat][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x2) > 0);
                eeprom.pgmWL_sirene[indexSat][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x1) > 0);

                eeprom.pgmWL_sirene[indexSat][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x40) > 0);
                eeprom.pgmWL_sirene[indexSat][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x20) > 0);
                eeprom.pgmWL_sirene[indexSat][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x10) > 0);

                eeprom.pgmWL_sirene[indexSat][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWAlimentazione")) & 0x04) > 0);

                // cmbPSireneWNumImp fills byte 2 bits 3 to 0 as a number, and bit 7 comes from
                // chkParamSirWAbilitaSensVibr. Bits 6 to 4 of byte 2 are not written.
                eeprom.pgmWL_sirene[indexSat][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x08) > 0);
                eeprom.pgmWL_sirene[indexSat][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x04) > 0);
                eeprom.pgmWL_sirene[indexSat][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x02) > 0);
                eeprom.pgmWL_sirene[indexSat][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x01) > 0);

                eeprom.pgmWL_sirene[indexSat][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAbilitaSensVibr") == "1");

                eeprom.pgmWL_sirene[indexSat][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAttivaAcc") == "1");
                eeprom.pgmWL_sirene[indexSat][1].SetAt(0, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWFlash") == "1");
                eeprom.pgmWL_sirene[indexSat][1].SetAt(1, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWTamper") == "1");

            }

            // Gestione dei codici di servizio
            String code = GetStringValue(WixardMain.ValuesKey.Installatore).PadLeft(6, '0');
            // The installer code is padded to six digits, so "1234" becomes "001234", and its
            // length is stored. lungh is therefore 6 unless the answer is longer, in which case
            // the full length is kept.
            BITMAP8.SetCrossNibbleNumericString(eeprom.codici_servizio.installatore.cifre, code);
            eeprom.codici_servizio.installatore.lungh.IntValue = code.Length;

            return eeprom;
        }
        /// <summary>
        /// Builds the Capture image, using the Bik3 types, along the same path as the Xtream
        /// builder. It sets no language or general flags, and sectors get names but no active bit.
        /// Zones get a three-way connection value, and entry and exit times are stored per sector
        /// with 30 and 60 second fallbacks. Users get code lengths and switch-on sector masks. TCM
        /// oc entries sit right after the wizard ones with physical addresses, and each number has
        /// its own event bytes instead of shared tables.
        /// </summary>
        private Bik3.EEprom.Bik3EEprom GetCaptureEEprom(bool forceV1 = false)
        {
            int codiceCentrale = GetIntValue(WixardMain.ValuesKey.CodiceCentrale);

            int versioneEEprom = GetIntValue(WixardMain.ValuesKey.versioneEepromSync);
            int versioneEEpromRead = versioneEEprom;

            if (versioneEEprom == 0)
            {
                versioneEEprom = 512;
                frmWix.SetValue(WixardMain.ValuesKey.versioneEepromSync, versioneEEprom.ToString());
            }
            // Panel codes 160 to 164 can take the 512 layout; any other code, or forceV1, builds
            // 256. The same 0-to-512 write-back as on Xtream happens first.
            bool isV2Available = codiceCentrale == 160 || codiceCentrale == 161 || codiceCentrale == 162 || codiceCentrale == 163 || codiceCentrale == 164;
            if (forceV1 || !isV2Available) versioneEEprom = 256;

            Console.WriteLine("Carico eeprom versione {0}. versioneSync={1}, forceV1={2}, isV2Available={3} [nb caso Capture v2 non ancora gestito], idCentrale={4}",
                versioneEEprom, versioneEEpromRead, forceV1, isV2Available, codiceCentrale);

            Bik3.EEprom.Bik3EEprom eeprom = Bik3.Bik3Class.GetEEpromCapture(codiceCentrale, versioneEEprom);

            // As in the other builders, defaults are overlaid before any answer is written.
            LoadDefault(eeprom, versioneEEprom);

            // Inizializza Tastiere e Settori
            int numeroTastiere = GetIntValue(WixardMain.ValuesKey.NumeroTastiere);
            int numeroSettori = GetIntValue(WixardMain.ValuesKey.NumeroSettori);
            // Keyboards use bmp_tastiere and tastiere[k], and activators use inswcpu[k].settori,
            // with the same "s{j}_k{k}" and "s{j}_a{k}" keys and the same single-sector rule as on
            // Xtream.
            for (int k = 0; k < numeroTastiere; k++)
            {
                eeprom.param_gen.bmp_tastiere.SetAt(k, true);
                for (int j = 0; j < numeroSettori; j++)
                {
                    eeprom.tastiere[k].settori.SetAt(j, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.TastiereSettori, "s" + j + "_k" + k));
                }
            }

            // Inizializza Espansioni
            int numeroEspansioni = GetIntValue(WixardMain.ValuesKey.NumeroEspansioni);
            for (int i = 0; i < numeroEspansioni; i++)
            {
                eeprom.param_gen.bmp_satelliti.SetAt(i, true);
                int codeSatellite = GetIntSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                eeprom.tipo_satelliti[i].IntValue = codeSatellite;
                // sat_tcm[0] keeps the first expansion coded 8 or 9, under the same 255 rule as on
                // Xtream.
                if (eeprom.sat_tcm[0].IntValue == 255)
                {
                    if (codeSatellite == 8 || codeSatellite == 9)
                    {
                        eeprom.sat_tcm[0].FromInt(i);        // Espansione TCM
                    }
                }
            }

            // Inizializza Attivatori
            int numeroAttivatori = GetIntValue(WixardMain.ValuesKey.NumeroAttivatori);
            for (int k = 0; k < numeroAttivatori; k++)
            {
                eeprom.param_gen.bmp_inswcpu.SetAt(k, true);
                for (int j = 0; j < numeroSettori; j++)
                {
                    eeprom.inswcpu[k].settori.SetAt(j, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.AttivatoriSettori, "s" + j + "_a" + k));
                }
            }

            // Only the names are written here; there is no active-sector bit to set as there is on
            // Xtream.
            for (int j = 0; j < numeroSettori; j++)
                BITMAP8.SetAsciiString(eeprom.stringhe.settore[j], GetStringSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + j));

            int j_zona = 0;
            Dictionary<int, bool> zone_abilitate = frmWix.GetZoneAbilitate();
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    int type = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + key);
                    int exp = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "n_per_" + key);
                    int morsa = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + key);
                    // Type 25 sets bmp_sens_virt bit morsa - 1 with no banding, so morsa 12 sets
                    // bit 11.
                    if (type == 25 && morsa > 0) eeprom.param_gen.bmp_sens_virt.SetAt(morsa - 1, true);

                    // Il tipo è lo stesso sia per radio e filo, ma il numero di ingessi disponibili è differente
                    String type_str = GetStringSubValue(WixardMain.ValuesKey.ZoneType, "type_" + key);
                    String ZONE_TYPE_STANTANEA = _TL("Istantanea");
                    String ZONE_TYPE_TEMPORIZZATA = _TL("Temporizzata");
                    String ZONE_TYPE_LINE24H = _TL("Linea 24h");

                    // Positions map as -1 to CENTRALE, -2 to TASTIERA, and every other per_ value
                    // to SATELLITE.
                    Bik3.Class.GestoreZone.PosizioniZona tipoPosizione = Bik3.Class.GestoreZone.PosizioniZona.SATELLITE;
                    if (type == -1) tipoPosizione = Bik3.Class.GestoreZone.PosizioniZona.CENTRALE;
                    else if (type == -2) tipoPosizione = Bik3.Class.GestoreZone.PosizioniZona.TASTIERA;
                    int zona = Bik3.Class.GestoreZone.GetIndirizzoFisico(tipoPosizione, exp, morsa, false);

                    eeprom.zona[j_zona].zona_fisica.IntValue = zona;

                    if (type == 8 || type == 9) // Sensore Analogico o Sat Mix
                    {
                        int num_sensore = frmWix.GetNumeroSensore(type, morsa);
                        string prefix = "param_" + key + "_";

                        // Same 48-byte stride as on Xtream. The sensor bytes are written into
                        // sensoriR at the packed zone slot.
                        int address = ((exp - 1) * 48) + (num_sensore - 1);
                        int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_" + key));

                        eeprom.InitDatiSensori();

                        byte[] ds = eeprom.GetDatiSensoriAsArray();
                        if (ds.Length > address)
                        {
                            if (type_sens != ds[address])
                            {
                                ds[address] = (byte)type_sens;
                                eeprom.SetDatiSensoriAsArray(ds);
                            }
                        }

                        // Mask bits are copied exactly as on Xtream. For example, a
                        // cmbZoneWSensMicro of 3 sets bits 1 and 0 of byte 0, and 2 sets only bit
                        // 1.
                        eeprom.sensoriR[j_zona][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x20) > 0);
                        eeprom.sensoriR[j_zona][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x10) > 0);

                        eeprom.sensoriR[j_zona][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfSens")) & 0x8) > 0);
                        eeprom.sensoriR[j_zona][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfr")) & 0x4) > 0);

                        eeprom.sensoriR[j_zona][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x2) > 0);
                        eeprom.sensoriR[j_zona][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x1) > 0);

                        eeprom.sensoriR[j_zona][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x40) > 0);
                        eeprom.sensoriR[j_zona][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x20) > 0);
                        eeprom.sensoriR[j_zona][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x10) > 0);

                        eeprom.sensoriR[j_zona][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x8) > 0);
                        eeprom.sensoriR[j_zona][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x4) > 0);
                        eeprom.sensoriR[j_zona][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x2) > 0);
                        eeprom.sensoriR[j_zona][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x1) > 0);

                        eeprom.sensoriR[j_zona][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x8) > 0);
                        eeprom.sensoriR[j_zona][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x4) > 0);
                        eeprom.sensoriR[j_zona][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x2) > 0);
                        eeprom.sensoriR[j_zona][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x1) > 0);

                        eeprom.sensoriR[j_zona][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAcc") == "1");
                        eeprom.sensoriR[j_zona][0].SetAt(6, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWRIspBatt") == "1");
                        eeprom.sensoriR[j_zona][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWMorsm1") == "1");
                        eeprom.sensoriR[j_zona][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbSensVib") == "1");

                        // For type 30 the same overwrites as on Xtream apply: byte 2 is replaced
                        // by the threshold, and bit 7 of bytes 0 and 1 takes the temperature
                        // boxes.
                        if (type_sens == 30) //radarmix
                        {
                            eeprom.sensoriR[j_zona][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x20) > 0);
                            eeprom.sensoriR[j_zona][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x10) > 0);
                            eeprom.sensoriR[j_zona][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x8) > 0);
                            eeprom.sensoriR[j_zona][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x4) > 0);
                            eeprom.sensoriR[j_zona][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x2) > 0);
                            eeprom.sensoriR[j_zona][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x1) > 0);

                            eeprom.sensoriR[j_zona][2].FromSignedInt(QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSogliaAllarmeTemp")));
                            eeprom.sensoriR[j_zona][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbilitaAllarmeTemp") == "1");
                            eeprom.sensoriR[j_zona][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAllarmeBassaTemp") == "1");
                        }
                    }
                    String nome_key = "name_" + key;
                    BITMAP8.SetAsciiString(eeprom.stringhe.zona[j_zona], GetStringSubValue(WixardMain.ValuesKey.ZoneName, nome_key));

                    // conn is decided by three checks in order: an empty answer gives 2 and "1R"
                    // gives 0. Then "2R" or types 24, 9 and 25 give 1 and win over the earlier
                    // results, so an empty answer on a type 9 zone ends at 1. Any other text on
                    // other types leaves conn at its default. The answer is one form-wide value,
                    // not a per-zone one.
                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "")
                        eeprom.zona[j_zona].conn.IntValue = 2;
                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "1R")
                        eeprom.zona[j_zona].conn.IntValue = 0;
                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "2R" || type == 24 || type == 9 || type == 25)
                        eeprom.zona[j_zona].conn.IntValue = 1;

                    if (type_str == ZONE_TYPE_LINE24H)
                        eeprom.zona[j_zona].tipo.IntValue = 24;
                    else if (type_str == ZONE_TYPE_TEMPORIZZATA)
                        eeprom.zona[j_zona].tipo.IntValue = 5;
                    else eeprom.zona[j_zona].tipo.IntValue = 1;

                    // The entry time goes into index 1 and the exit time into index 0 of every
                    // sector's tempi_settori entry, rewritten for each enabled zone. With no
                    // answer, entry is 30 seconds (code 44) and exit is 60 seconds (code 65).
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in");
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][1].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }
                    else
                    {
                        int ins = 30;
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][1].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out");
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][0].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }
                    else
                    {
                        int ins = 60;
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][0].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }

                    // Zone-sector bits are packed eight slots to a byte, as on Xtream, and both
                    // true and false are written.
                    for (int j = 0; j < numeroSettori; j++)
                    {
                        string zona_settori = "s" + j + "_z" + key;
                        int wordidx = j_zona / 8;
                        int bitidx = j_zona % 8;

                        if ((numeroSettori == 1) || GetBoolSubValue(WixardMain.ValuesKey.ZoneSettori, zona_settori))
                        {
                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, true);
                        }
                        else
                        {

                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, false);
                        }

                    }
                    j_zona++;
                }
            }

            // Unused slots are cleared to 65535 and tipo 0, exactly as on Xtream.
            int numZoneRest = eeprom.zona.Length;
            for (int i = j_zona; i < numZoneRest; i++)
            {
                eeprom.zona[i].zona_fisica.IntValue = 65535;
                eeprom.zona[i].tipo.IntValue = 0;
            }

            j_zona = 0;
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    // Bit 0 is set and bits 1 to 3 cleared; then the answers for j 0 and 1 set
                    // bits 1 and 2.
                    eeprom.zona[j_zona].accensioni.SetAt(0, true);
                    eeprom.zona[j_zona].accensioni.SetAt(1, false);
                    eeprom.zona[j_zona].accensioni.SetAt(2, false);
                    eeprom.zona[j_zona].accensioni.SetAt(3, false);
                    // As on Xtream, only the partial switch-ons chosen are read (a count of 0
                    // counts as 1).
                    int numAccensioni = GetBoolValue(WixardMain.ValuesKey.AccensioniAll) ? 0 : Math.Max(GetIntValue(WixardMain.ValuesKey.AccensioniNum), 1);
                    for (int j = 0; j < numAccensioni; j++)
                    {
                        string accensione = "s" + j + "_z" + key;
                        bool valStato = GetBoolSubValue(WixardMain.ValuesKey.AccensioniZone, accensione);
                        if (valStato == true && j == 0) eeprom.zona[j_zona].accensioni.SetAt(1, true);
                        if (valStato == true && j == 1) eeprom.zona[j_zona].accensioni.SetAt(2, true);
                    }
                    j_zona++;
                }
            }

            int maxSetAttivi = Bik3.EEprom.Bik3EEprom.MAX_SETTORI;
            // The TCM pairs are written as two fields: 8, 12, 9 and 10 in field 0 and MAX_SETTORI
            // in field 1 of each of the four entries. Unlike Xtream, this builder does not set
            // profile options bit 0.
            eeprom.prof_utente[0].f_tcm[0][0].IntValue = 8;
            eeprom.prof_utente[0].f_tcm[1][0].IntValue = 12;
            eeprom.prof_utente[0].f_tcm[2][0].IntValue = 9;
            eeprom.prof_utente[0].f_tcm[3][0].IntValue = 10;
            eeprom.prof_utente[0].f_tcm[0][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[1][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[2][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[3][1].IntValue = maxSetAttivi;

            // The partial switch-on options go to opzioni[3] bits 1 and 2 here, not to opzioni[0]
            // as on Xtream.
            if (GetBoolValue(WixardMain.ValuesKey.AccensioniAll) == false)
            {
                int numAccensioni = GetIntValue(WixardMain.ValuesKey.AccensioniNum);
                if (numAccensioni == 0) numAccensioni = 1;
                for (int j = 0; j < numAccensioni; j++)
                {
                    if (j == 0)
                        eeprom.prof_utente[0].opzioni[3].SetAt(1, true);
                    if (j == 1)
                        eeprom.prof_utente[0].opzioni[3].SetAt(2, true);
                }
            }

            // Imposto i codici utente
            int numUtenti = GetIntValue(WixardMain.ValuesKey.UtentiNum);
            for (int j = 0; j < numUtenti; j++)
            {
                string codice = GetStringSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + j);

                // Both the digits and the length are stored, and the length is that of the answer
                // as given, with no padding.
                BITMAP8.SetCrossNibbleNumericString(eeprom.codice_utente.utente[j].cifre, codice);
                eeprom.codice_utente.utente[j].lungh.FromInt(codice.Length);


                // Bit 0 marks user 0 alone, while bit 5 is set for every user here, whereas Xtream
                // gives bit 5 to user 0 only.
                eeprom.utente[j].attributi.SetAt(0, j == 0); // Installatore
                eeprom.utente[j].attributi.SetAt(5, true); // Amministratore

                if (j < eeprom.stringheEep.utente.Length)
                {
                    string utente = GetStringSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + j);
                    BITMAP8.SetAsciiString(eeprom.stringheEep.utente[j], utente);
                }

                // accen_ON and accen_OFF follow settori: with several sectors, bit 0 of all three
                // is cleared, and each chosen sector is set in all three.
                if (numeroSettori > 1)
                {
                    eeprom.utente[j].settori.SetAt(0, false); // No settori universali
                    eeprom.utente[j].accen_ON.SetAt(0, false);
                    eeprom.utente[j].accen_OFF.SetAt(0, false);
                }
                for (int k = 0; k < numeroSettori; k++)
                {
                    string utente_settore = "s" + k + "_u" + j;
                    if (numeroSettori == 1 || GetBoolSubValue(WixardMain.ValuesKey.UtentiSettori, utente_settore))
                    {
                        eeprom.utente[j].settori.SetAt(k, true);
                        eeprom.utente[j].accen_ON.SetAt(k, true);
                        eeprom.utente[j].accen_OFF.SetAt(k, true);
                    }
                }
            }

            // Se ci sono tag associati inizializza gli utenti
            int numTag = GetIntValue(WixardMain.ValuesKey.ChiaviTagNumero);
            // Same rule as on Xtream: the last matching user index is stored, and a tag with no
            // match keeps its default.
            for (int j = 0; j < numTag; j++)
            {
                int codttag = GetIntSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + j);
                for (int k = 0; k < numUtenti; k++)
                {
                    if (codttag == GetIntSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + k))
                    {
                        eeprom.attuat2user[j].IntValue = k;
                    }
                }
            }

            // Inizilizzo le OC
            int numOC = 0;
            if (GetBoolValue(WixardMain.ValuesKey.OCAbilitazione))
            {
                numOC = GetIntValue(WixardMain.ValuesKey.OCNum);
                for (int j = 0; j < numOC; j++)
                {
                    String nomeOC = GetStringSubValue(WixardMain.ValuesKey.OCName, "oc" + j);
                    BITMAP8.SetAsciiString(eeprom.stringhe.oc[j], nomeOC);

                    // Each wizard entry clears param[4] bit 3. Each mode then turns bits on in a
                    // different param byte (3, 0, 1 or 2). Nothing is cleared, so bits the default
                    // image set in any param byte survive.
                    eeprom.oc[j].param[4].SetAt(3, false); // ripristino OC

                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 1) //Accensione parziale su prima zona
                    {
                        eeprom.oc[j].param[3].SetAt(0, true); // MODO_ON
                        eeprom.oc[j].param[3].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[j].param[3].SetAt(2, true); // MODO_T_TAMPER
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 2) // Accensione totale su prima zona
                    {
                        eeprom.oc[j].param[0].SetAt(0, true); // AllO_TOT
                        eeprom.oc[j].param[0].SetAt(5, true); // ContatoreGlobaleAccensioni
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 3) // Accensione su prima zona
                    {
                        eeprom.oc[j].param[1].SetAt(0, true); // MODO_ON
                        eeprom.oc[j].param[1].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[j].param[1].SetAt(2, true); // MODO_T_TAMPER 
                        eeprom.oc[j].param[1].SetAt(3, true); // MODO_RIP_ALLARME
                        eeprom.oc[j].param[1].SetAt(4, true); // MODO_RIP_TAMPER
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 4) // controllo
                    {
                        eeprom.oc[j].param[2].SetAt(0, true); // MODO_ON				
                    }

                    for (int k = 0; k < numeroSettori; k++) eeprom.oc[j].settori.SetAt(k, true); // Settori

                    // Timing works as on Xtream: 0:00 is lifted to 0:02, and any other type stores
                    // a raw 1.
                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "type_" + j) == 1) // Programmato in minuti secondi
                    {
                        int min = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + j);
                        int sec = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + j);
                        if (min == 0 && sec == 0) sec = 2;
                        eeprom.oc[j].tempo.IntValue = GetQtimeValueMMSS(min, sec);
                    }
                    else eeprom.oc[j].tempo.IntValue = 1;
                }
            }


            // Cerchiamo la prima espansione TCM se esiste e mettiamo in una delle due
            // OC TCM
            for (int i = 0; i < numeroEspansioni; i++)
            {
                string sub = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                if (sub == "8" || sub == "9") // TCM
                {
                    // The TCM entries take the two indexes right after the wizard ones: with OCNum
                    // 4 they are 4 and 5, and with the wizard oc section off they are 0 and 1. The
                    // break fires only when both fit.
                    int oc_tcm = numOC;
                    int oc_tcm1 = numOC + 1;
                    if (oc_tcm1 < eeprom.oc.Length)
                    {
                        // The physical addresses are derived from the expansion position counted
                        // from 1, with 3 and 4 passed to GestoreOc for the two entries.
                        eeprom.oc[oc_tcm].oc_fisico.IntValue = Bik3.Class.GestoreOc.GetIndirizzoFisico(Bik3.Class.GestoreOc.PosizioniOc.SATELLITE, i + 1, 3);

                        eeprom.oc[oc_tcm1].oc_fisico.IntValue = Bik3.Class.GestoreOc.GetIndirizzoFisico(Bik3.Class.GestoreOc.PosizioniOc.SATELLITE, i + 1, 4);

                        // The pair splits param[3]: the first entry gets bits 0 to 3 and not bit
                        // 4, and the second gets only bit 4.
                        eeprom.oc[oc_tcm].param[3].SetAt(0, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(1, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(2, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(3, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(4, false);

                        eeprom.oc[oc_tcm1].param[3].SetAt(0, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(1, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(2, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(3, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(4, true);

                        for (int k = 0; k < numeroSettori; k++)
                        {
                            eeprom.oc[oc_tcm].settori.SetAt(k, true); // Settori
                            eeprom.oc[oc_tcm1].settori.SetAt(k, true); // Settori
                        }
                        eeprom.oc[oc_tcm].tempo.IntValue = GetQtimeValueMMSS(0, 2);
                        eeprom.oc[oc_tcm1].tempo.IntValue = GetQtimeValueMMSS(0, 2);

                        // exp TCM occupa gia 2 OC
                        break;
                    }
                }
            }


            int numTel = 0;
            if (GetBoolValue(WixardMain.ValuesKey.TelefonicoEnable))
            {
                numTel = GetIntValue(WixardMain.ValuesKey.TelefonicoNum);
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                {
                    eeprom.param_gen.param[0].SetAt(0, true); // EnableComunicatore
                }
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) != 0)
                {
                    eeprom.param_gen.param[0].SetAt(1, true); // abilitaGSM
                }
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) == 0)
                {
                    eeprom.param_gen.bmp_kali.SetAt(2, true); // abilitaGSM                    
                }

                if (GetBoolValue(WixardMain.ValuesKey.TelefonicoRemoto))
                {
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                    {
                        eeprom.parTelGlobali.squilli_entr.IntValue = 6; // risposta automatica
                    }
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1)
                    {
                        eeprom.parTelGlobali.opzioni2.SetAt(1, true);   // parTelGlobali.opzioni2{risp.auto}
                        eeprom.parTelGlobali.squilli_xgsm485.IntValue = 2; // risposta automatica
                    }
                }
                // opzioni2 bit 6 is also set when GSM and SyvolorEnable are on and SyvolorEweb is
                // off. Here TelefonicoGsm is tested as the text "1", while elsewhere it is tested
                // as the integer 1.
                if (GetBoolValue(WixardMain.ValuesKey.TelefonicoGsm) && GetBoolValue(WixardMain.ValuesKey.SyvolorEnable) && !GetBoolValue(WixardMain.ValuesKey.SyvolorEweb))
                {
                    eeprom.parTelGlobali.opzioni2.SetAt(6, true);
                }

                for (int j = 0; j < numTel; j++)
                {
                    string num = GetStringSubValue(WixardMain.ValuesKey.TelParam, "num" + j);
                    // The number goes into tel_numero[j] here, while the account and protocol stay
                    // under ntel[j].
                    BITMAP8.SetCrossNibbleNoPAdNumericString(eeprom.tel_numero[j], num);

                    string account = GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j).PadLeft(6, '0');
                    // Only the account is written into each settore_account entry; settore keeps
                    // its default, unlike on Xtream.
                    if (GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j) != "")
                        foreach (Bik3.EEprom.CustomBitmaps.Settore_account sa in eeprom.ntel[j].settore_account)
                            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(sa.account, account);


                    bool usePstn = GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1;
                    bool useGsm = GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1;
                    string proto = GetStringSubValue(WixardMain.ValuesKey.TelParam, "proto" + j);
                    if (usePstn & useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 54;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 50;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 53;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }
                    else if (usePstn)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 6;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 2;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 5;
                    }
                    else if (useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 22;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 18;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 21;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }
                    // For VOC and SMS, bit 0 of the first account byte is set in eight
                    // settore_account entries. This comes after any account written above, so that
                    // bit ends up on whatever the account digits put there.
                    if (proto == "VOC" || proto == "SMS")
                    {
                        eeprom.ntel[j].settore_account[0].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[1].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[2].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[3].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[4].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[5].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[6].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[7].account[0].SetAt(0, true);
                    }

                    int ntel8 = j / 8;
                    int btel8 = j % 8;

                    // The four event bytes of the number are zeroed first, so these bits depend
                    // only on the answers below, unlike the shared Xtream tables.
                    eeprom.ntel[j].eventi[0].IntValue = 0;
                    eeprom.ntel[j].eventi[1].IntValue = 0;
                    eeprom.ntel[j].eventi[2].IntValue = 0;
                    eeprom.ntel[j].eventi[3].IntValue = 0;
                    foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                        zona.FromInt(0);
                    // Eventi Telefono
                    // Data e orario errato o mancante
                    // Processo com. a distanza
                    // chiamata effettuata senza riscontro di guasto
                    // Guasto connessione
                    // Tamper
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cal" + j))
                    {
                        // The alarm answer sets bit 1 of event byte 0 and sets every zone mask to
                        // 65535.
                        eeprom.ntel[j].eventi[0].SetAt(1, true);  // allarme

                        foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                            zona.FromInt(65535);
                    }
                    // This answer turns on all eight bits of event byte 1.
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cas" + j))
                    {
                        // Accensioni/Tacitazioni
                        eeprom.ntel[j].eventi[1].SetAt(0, true);
                        eeprom.ntel[j].eventi[1].SetAt(1, true);
                        eeprom.ntel[j].eventi[1].SetAt(2, true);
                        eeprom.ntel[j].eventi[1].SetAt(3, true);
                        eeprom.ntel[j].eventi[1].SetAt(4, true);
                        eeprom.ntel[j].eventi[1].SetAt(5, true);
                        eeprom.ntel[j].eventi[1].SetAt(6, true);
                        eeprom.ntel[j].eventi[1].SetAt(7, true);
                    }
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cgu" + j))
                        eeprom.ntel[j].eventi[0].SetAt(2, true);  // Fallimento Connetti

                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cet" + j))
                    {
                        // Dev.Eventi + Satel
                        eeprom.ntel[j].eventi[3].SetAt(3, true);
                        eeprom.ntel[j].eventi[3].SetAt(4, true);

                    }
                }
            }

            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEweb))
            {
                eeprom.param_gen.bmp_kali.SetAt(4, true); // Abilitazione Eurleo747
                eeprom.xethernet.dhcp.IntValue = 1;
            }
            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEnable))
            {
                eeprom.dramevan_manager.opzioni.SetAt(0, true); // Abilitazione Webserver ABILITA_WEB_SERVER=0,ABILITA_DRAMEVAN=1
            }

            // Same network handling as on Xtream, except that the Wi-Fi options, SSID and key live
            // under xethernet.
            if (GetBoolValue(WixardMain.ValuesKey.SyvolorWifi))
            {
                int auth = GetIntSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth");
                string ssid = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "ssid");
                string key = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "pw");

                eeprom.xethernet.dhcp.IntValue = 1;
                eeprom.xethernet.wifi_opzioni.IntValue = auth;
                BITMAP8.SetAsciiString(eeprom.xethernet.wifi_ssid, ssid);
                BITMAP8.SetAsciiString(eeprom.xethernet.wifi_key, key);
            }

            int numSirene = 0;

            if (GetBoolValue(WixardMain.ValuesKey.SireneEnable))
            {
                numSirene = GetIntValue(WixardMain.ValuesKey.SireneNum);
                bool sirenaAccesoSpento = GetBoolValue(WixardMain.ValuesKey.SireneAccesoSpento);
                bool sirenaEnableSound = GetBoolValue(WixardMain.ValuesKey.SireneEnableSound);

                for (int j = 0; j < numSirene; j++)
                {
                    // Siren j uses bit j directly, without the gap after siren 7 that Xtream
                    // leaves.
                    eeprom.param_gen.bmp_sirene.SetAt(j, true);

                    if (sirenaAccesoSpento && GetBoolSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, "sir" + j))
                    {
                        // The oc index counts down from MAX_OC in steps of two, so siren 0 uses
                        // MAX_OC - 1 and siren 1 uses MAX_OC - 3. The physical address counts down
                        // from MAX_OC_F in the same way.
                        int oc = Bik3.EEprom.Bik3EEprom.MAX_OC;
                        int k_oc = oc - (j * 2) - 1;

                        eeprom.oc[k_oc].param[3].SetAt(0, true); // MODO_ON
                        eeprom.oc[k_oc].param[3].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[k_oc].param[3].SetAt(2, true); // MODO_T_TAMPER
                        eeprom.oc[k_oc].param[3].SetAt(3, true); // MODO_T_RADIO
                        eeprom.oc[k_oc].param[4].SetAt(3, true); //recupero guasto

                        eeprom.oc[k_oc].oc_fisico.IntValue = Bik3.EEprom.Bik3EEprom.MAX_OC_F - 1 - (j * 2);

                        BITMAP8.SetAsciiString(eeprom.stringhe.oc[k_oc], _TL("LED ROSSO Sirena") + " " + (j + 1));

                        for (int i = 0; i < numeroSettori; i++) eeprom.oc[k_oc].settori.SetAt(i, true); // Settori

                        eeprom.oc[k_oc].tempo.IntValue = 1;
                    }

                    if (sirenaEnableSound && GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j) > 0)
                    {
                        int suono = GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j);
                        // Same sound encoding as on Xtream: choice 1 stores 0 and choice 2 stores
                        // 0x10.
                        eeprom.param_sirene[j][1].IntValue = ((suono - 1) << 4);
                    }
                }
            }

            eeprom.InitDatiSensori();
            // One array serves all wireless sirens, as on Xtream, with each type byte at
            // indexSat*48 + 32.
            byte[] datiSens = eeprom.GetDatiSensoriAsArray();

            int numSireneWL = GetIntValue(WixardMain.ValuesKey.NumeroSireneRadio);
            for (int j = 0; j < numSireneWL; j++)
            {
                int indexSat = GetIntSubValue(WixardMain.ValuesKey.SensType, "sat_sir_" + j);
                int indexDS = (indexSat * 48) + 32;

                string prefix = "param_sir_" + j + "_";

                if (datiSens.Length > indexDS)
                {
                    int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_sir_" + j));
                    if (type_sens != datiSens[indexDS])
                    {
                        datiSens[indexDS] = (byte)type_sens;
                        eeprom.SetDatiSensoriAsArray(datiSens);
                    }
                }

                // Valutiamo il fatto che PARAM e PARAM1 siano stati inizializzati sempre
                eeprom.sireneR[indexSat][0].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTempoSuonata")) & 0x40) > 0);

                // Same bit layout as the Xtream wireless siren bytes, stored in sireneR by
                // indexSat.
                eeprom.sireneR[indexSat][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x20) > 0);
                eeprom.sireneR[indexSat][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x10) > 0);
                eeprom.sireneR[indexSat][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x08) > 0);

                eeprom.sireneR[indexSat][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x4) > 0);
                eeprom.sireneR[indexSat][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x2) > 0);
                eeprom.sireneR[indexSat][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x1) > 0);

                eeprom.sireneR[indexSat][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x40) > 0);
                eeprom.sireneR[indexSat][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x20) > 0);
                eeprom.sireneR[indexSat][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x10) > 0);

                eeprom.sireneR[indexSat][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWAlimentazione")) & 0x04) > 0);

                eeprom.sireneR[indexSat][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x08) > 0);
                eeprom.sireneR[indexSat][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x04) > 0);
                eeprom.sireneR[indexSat][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x02) > 0);
                eeprom.sireneR[indexSat][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x01) > 0);

                eeprom.sireneR[indexSat][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAbilitaSensVibr") == "1");

                eeprom.sireneR[indexSat][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAttivaAcc") == "1");
                eeprom.sireneR[indexSat][1].SetAt(0, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWFlash") == "1");
                eeprom.sireneR[indexSat][1].SetAt(1, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWTamper") == "1");

            }

            // Gestione dei codici di servizio
            String code = GetStringValue(WixardMain.ValuesKey.Installatore).PadLeft(6, '0');
            // The installer code goes to installatore1, padded to six digits as on Xtream.
            BITMAP8.SetCrossNibbleNumericString(eeprom.codici_servizio.installatore1.cifre, code);
            eeprom.codici_servizio.installatore1.lungh.IntValue = code.Length;

            return eeprom;
        }
        /// <summary>
        /// Builds the Raptor image along the same path as Capture, with its own differences. A
        /// fourth zone position, -3, marks sensor zones, whose parameters are stored by sensor
        /// number rather than by zone slot. Activators are enabled through a packed bit table
        /// without sector masks, and there are no fallback entry or exit times. oc physical
        /// addresses use Pannello. Wireless sirens are numbered from 128 in the form and get their
        /// own sector masks and rip_sirR values.
        /// </summary>
        private Raptor.EEprom.RaptorEEprom GetRaptorEEprom(bool forceV1 = false)
        {
            int codiceCentrale = GetIntValue(WixardMain.ValuesKey.CodiceCentrale);

            int versioneEEprom = GetIntValue(WixardMain.ValuesKey.versioneEepromSync);
            int versioneEEpromRead = versioneEEprom;

            if (versioneEEprom == 0)
            {
                versioneEEprom = 512;
                frmWix.SetValue(WixardMain.ValuesKey.versioneEepromSync, versioneEEprom.ToString());
            }
            // Only panel codes 177 and 179 can take the 512 layout; any other code, or forceV1,
            // builds 256.
            bool isV2Available = codiceCentrale == 177 || codiceCentrale == 179;
            if (forceV1 || !isV2Available) versioneEEprom = 256;

            Console.WriteLine("Carico eeprom versione {0}. versioneSync={1}, forceV1={2}, isV2Available={3}, idCentrale={4}",
                versioneEEprom, versioneEEpromRead, forceV1, isV2Available, codiceCentrale);

            Raptor.EEprom.RaptorEEprom eeprom = Raptor.RaptorClass.GetEEpromRaptor(codiceCentrale, versioneEEprom);

            // Defaults are overlaid before any answer, as in the other builders.
            LoadDefault(eeprom, versioneEEprom);

            // Inizializza Tastiere e Settori
            int numeroTastiere = GetIntValue(WixardMain.ValuesKey.NumeroTastiere);
            int numeroSettori = GetIntValue(WixardMain.ValuesKey.NumeroSettori);
            for (int k = 0; k < numeroTastiere; k++)
            {
                eeprom.param_gen.bmp_tastiere.SetAt(k, true);
                for (int j = 0; j < numeroSettori; j++)
                {
                    eeprom.tastiere[k].settori.SetAt(j, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.TastiereSettori, "s" + j + "_k" + k));
                }
            }

            // Inizializza Espansioni
            int numeroEspansioni = GetIntValue(WixardMain.ValuesKey.NumeroEspansioni);
            for (int i = 0; i < numeroEspansioni; i++)
            {
                eeprom.param_gen.bmp_satelliti.SetAt(i, true);
                int codeSatellite = GetIntSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                eeprom.tipo_satelliti[i].IntValue = codeSatellite;
                if (eeprom.sat_tcm[0].IntValue == 255)
                {
                    if (codeSatellite == 8 || codeSatellite == 9)
                    {
                        eeprom.sat_tcm[0].FromInt(i);        // Espansione TCM
                    }
                }
            }

            // Inizializza Attivatori
            int numeroAttivatori = GetIntValue(WixardMain.ValuesKey.NumeroAttivatori);
            for (int k = 0; k < numeroAttivatori; k++)
            {
                // Activator k is enabled at byte k / 8, bit k % 8 of attuatEnable, so activator 10
                // is byte 1, bit 2. No sector mask is written for activators here.
                int kb = k / 8;
                int ki = k % 8;
                eeprom.attuatEnable[kb].SetAt(ki, true);
            }

            for (int j = 0; j < numeroSettori; j++)
                BITMAP8.SetAsciiString(eeprom.stringhe.settore[j], GetStringSubValue(WixardMain.ValuesKey.NumeroSettoriSub, "sett" + j));

            int j_zona = 0;
            Dictionary<int, bool> zone_abilitate = frmWix.GetZoneAbilitate();
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    int type = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "per_" + key);
                    int exp = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "n_per_" + key);
                    int morsa = GetIntSubValue(WixardMain.ValuesKey.ZoneInfo, "mors_" + key);
                    // Type 25 uses bit morsa - 1 directly, as on Capture.
                    if (type == 25 && morsa > 0) eeprom.param_gen.bmp_sens_virt.SetAt(morsa - 1, true); //sensbile virtuale

                    // Il tipo è lo stesso sia per radio e filo, ma il numero di ingessi disponibili è differente
                    String type_str = GetStringSubValue(WixardMain.ValuesKey.ZoneType, "type_" + key);
                    String ZONE_TYPE_STANTANEA = _TL("Istantanea");
                    String ZONE_TYPE_TEMPORIZZATA = _TL("Temporizzata");
                    String ZONE_TYPE_LINE24H = _TL("Linea 24h");

                    Raptor.Class.GestoreZone.PosizioniZona tipoPosizione = Raptor.Class.GestoreZone.PosizioniZona.Scheda;
                    // per_ -3 selects Sensore, which both changes the physical address and routes
                    // the zone into the sensor block below.
                    if (type == -1) tipoPosizione = Raptor.Class.GestoreZone.PosizioniZona.Perif;
                    else if (type == -2) tipoPosizione = Raptor.Class.GestoreZone.PosizioniZona.Wireless;
                    else if (type == -3) tipoPosizione = Raptor.Class.GestoreZone.PosizioniZona.Sensore;
                    int zona = Raptor.Class.GestoreZone.GetIndirizzoFisico(tipoPosizione, exp, morsa, false);

                    eeprom.zona[j_zona].zona_fisica.IntValue = zona;

                    //setto le varie impost
                    if (tipoPosizione == Raptor.Class.GestoreZone.PosizioniZona.Sensore)
                    {
                        // Sensor zones are addressed by morsa, not by the zone key. morsa 5 uses
                        // sensor index 4, prefix "param_5_" and type key "type_5", and its type
                        // byte sits at index 4 of the sensor data, with no 48-byte stride. Two
                        // zones with the same morsa share these entries.
                        int numSens = morsa - 1;
                        string prefix = "param_" + morsa + "_";

                        int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_" + morsa));

                        eeprom.InitDatiSensori();

                        byte[] ds = eeprom.GetDatiSensoriAsArray();
                        if (ds.Length > numSens)
                        {
                            if (type_sens != ds[numSens])
                            {
                                ds[numSens] = (byte)type_sens;
                                eeprom.SetDatiSensoriAsArray(ds);
                            }
                        }

                        // The cmbZoneWSensTastRip answer is stored whole in rip_sensoriR for the
                        // sensor.
                        int comp = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensTastRip"));
                        eeprom.rip_sensoriR[numSens].IntValue = comp;

                        // Same bit layout as on Xtream and Capture, including the type 30
                        // overwrites, but indexed by sensor number instead of by zone slot.
                        eeprom.sensoriR[numSens][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x20) > 0);
                        eeprom.sensoriR[numSens][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensAnt")) & 0x10) > 0);

                        eeprom.sensoriR[numSens][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfSens")) & 0x8) > 0);
                        eeprom.sensoriR[numSens][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWAllInfr")) & 0x4) > 0);

                        eeprom.sensoriR[numSens][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x2) > 0);
                        eeprom.sensoriR[numSens][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensMicro")) & 0x1) > 0);

                        eeprom.sensoriR[numSens][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x40) > 0);
                        eeprom.sensoriR[numSens][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x20) > 0);
                        eeprom.sensoriR[numSens][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSensVibr")) & 0x10) > 0);

                        eeprom.sensoriR[numSens][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x8) > 0);
                        eeprom.sensoriR[numSens][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x4) > 0);
                        eeprom.sensoriR[numSens][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x2) > 0);
                        eeprom.sensoriR[numSens][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWImpulsi")) & 0x1) > 0);

                        eeprom.sensoriR[numSens][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x8) > 0);
                        eeprom.sensoriR[numSens][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x4) > 0);
                        eeprom.sensoriR[numSens][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x2) > 0);
                        eeprom.sensoriR[numSens][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWNumImpulsiVib")) & 0x1) > 0);

                        eeprom.sensoriR[numSens][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAcc") == "1");
                        eeprom.sensoriR[numSens][0].SetAt(6, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWRIspBatt") == "1");
                        eeprom.sensoriR[numSens][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWMorsm1") == "1");
                        eeprom.sensoriR[numSens][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbSensVib") == "1");

                        if (type_sens == 30) //radarmix
                        {
                            eeprom.sensoriR[numSens][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x20) > 0);
                            eeprom.sensoriR[numSens][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x10) > 0);
                            eeprom.sensoriR[numSens][1].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x8) > 0);
                            eeprom.sensoriR[numSens][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x4) > 0);
                            eeprom.sensoriR[numSens][1].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x2) > 0);
                            eeprom.sensoriR[numSens][1].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWOffsetTemp")) & 0x1) > 0);

                            eeprom.sensoriR[numSens][2].FromSignedInt(QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbZoneWSogliaAllarmeTemp")));
                            eeprom.sensoriR[numSens][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAbilitaAllarmeTemp") == "1");
                            eeprom.sensoriR[numSens][1].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkZoneWAllarmeBassaTemp") == "1");
                        }
                    }
                    String nome_key = "name_" + key;
                    BITMAP8.SetAsciiString(eeprom.stringhe.zona[j_zona], GetStringSubValue(WixardMain.ValuesKey.ZoneName, nome_key));

                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "")
                        eeprom.zona[j_zona].conn.IntValue = 2; // Altro
                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "1R")
                        eeprom.zona[j_zona].conn.IntValue = 0; //NC 1r
                    // Sensore zones always end with conn 1, like a "2R" answer and types 24, 9 and
                    // 25.
                    if (GetStringValue(WixardMain.ValuesKey.ZoneCollegamento) == "2R" || type == 24 || type == 9 || type == 25 || tipoPosizione == Raptor.Class.GestoreZone.PosizioniZona.Sensore)
                        eeprom.zona[j_zona].conn.IntValue = 1;  // NC 2r-3r

                    if (type_str == ZONE_TYPE_LINE24H)
                        eeprom.zona[j_zona].tipo.IntValue = 24;
                    else if (type_str == ZONE_TYPE_TEMPORIZZATA)
                        eeprom.zona[j_zona].tipo.IntValue = 5;
                    else eeprom.zona[j_zona].tipo.IntValue = 1;

                    // There is no fallback here: an empty answer leaves the sector times as the
                    // default image had them.
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_in");
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][1].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }
                    if (GetStringSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out") != "")
                    {
                        int ins = GetIntSubValue(WixardMain.ValuesKey.ZoneType, "tempo_out");
                        for (int i = 0; i < numeroSettori; i++)
                            eeprom.tempi_settori[i][0].IntValue = GetQtimeValueMMSS(ins / 60, ins % 60);
                    }

                    // Zone-sector bits are packed as on the other builders, eight slots to a byte.
                    for (int j = 0; j < numeroSettori; j++)
                    {
                        string zona_settori = "s" + j + "_z" + key;
                        int wordidx = j_zona / 8;
                        int bitidx = j_zona % 8;

                        if ((numeroSettori == 1) || GetBoolSubValue(WixardMain.ValuesKey.ZoneSettori, zona_settori))
                        {
                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, true);
                        }
                        else
                        {

                            eeprom.zone_settori[j][wordidx].SetAt(bitidx, false);
                        }

                    }
                    j_zona++;
                }
            }

            // Unused slots are cleared to 65535 and tipo 0, as on the other builders.
            int numZoneRest = eeprom.zona.Length;
            for (int i = j_zona; i < numZoneRest; i++)
            {
                eeprom.zona[i].zona_fisica.IntValue = 65535;
                eeprom.zona[i].tipo.IntValue = 0;
            }

            j_zona = 0;
            foreach (int key in zone_abilitate.Keys)
            {
                bool enabled = zone_abilitate[key];
                if (enabled)
                {
                    eeprom.zona[j_zona].accensioni.SetAt(0, true);
                    eeprom.zona[j_zona].accensioni.SetAt(1, false);
                    eeprom.zona[j_zona].accensioni.SetAt(2, false);
                    eeprom.zona[j_zona].accensioni.SetAt(3, false);
                    int numAccensioni = GetBoolValue(WixardMain.ValuesKey.AccensioniAll) ? 0 : Math.Max(GetIntValue(WixardMain.ValuesKey.AccensioniNum), 1);
                    for (int j = 0; j < numAccensioni; j++)
                    {
                        string accensione = "s" + j + "_z" + key;
                        bool valStato = GetBoolSubValue(WixardMain.ValuesKey.AccensioniZone, accensione);
                        if (valStato == true && j == 0) eeprom.zona[j_zona].accensioni.SetAt(1, true);
                        if (valStato == true && j == 1) eeprom.zona[j_zona].accensioni.SetAt(2, true);
                    }
                    j_zona++;
                }
            }

            int maxSetAttivi = Raptor.EEprom.RaptorEEprom.MAX_SETTORI;
            // The same two-field TCM pairs as on Capture.
            eeprom.prof_utente[0].f_tcm[0][0].IntValue = 8;
            eeprom.prof_utente[0].f_tcm[1][0].IntValue = 12;
            eeprom.prof_utente[0].f_tcm[2][0].IntValue = 9;
            eeprom.prof_utente[0].f_tcm[3][0].IntValue = 10;
            eeprom.prof_utente[0].f_tcm[0][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[1][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[2][1].IntValue = maxSetAttivi;
            eeprom.prof_utente[0].f_tcm[3][1].IntValue = maxSetAttivi;

            if (GetBoolValue(WixardMain.ValuesKey.AccensioniAll) == false)
            {
                int numAccensioni = GetIntValue(WixardMain.ValuesKey.AccensioniNum);
                if (numAccensioni == 0) numAccensioni = 1;
                for (int j = 0; j < numAccensioni; j++)
                {
                    if (j == 0)
                        eeprom.prof_utente[0].opzioni[3].SetAt(1, true);
                    if (j == 1)
                        eeprom.prof_utente[0].opzioni[3].SetAt(2, true);
                }
            }

            // Imposto i codici utente
            int numUtenti = GetIntValue(WixardMain.ValuesKey.UtentiNum);
            for (int j = 0; j < numUtenti; j++)
            {
                string codice = GetStringSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + j);

                // Codes, lengths, attributes, names and the three sector masks are written exactly
                // as on Capture.
                BITMAP8.SetCrossNibbleNumericString(eeprom.codice_utente.utente[j].cifre, codice);
                eeprom.codice_utente.utente[j].lungh.FromInt(codice.Length);


                eeprom.utente[j].attributi.SetAt(0, j == 0); // Installatore
                eeprom.utente[j].attributi.SetAt(5, true); // Amministratore

                if (j < eeprom.stringheEep.utente.Length)
                {
                    string utente = GetStringSubValue(WixardMain.ValuesKey.UtentiNomi, "user_" + j);
                    BITMAP8.SetAsciiString(eeprom.stringheEep.utente[j], utente);
                }

                if (numeroSettori > 1)
                {
                    eeprom.utente[j].settori.SetAt(0, false); // No settori universali
                    eeprom.utente[j].accen_ON.SetAt(0, false);
                    eeprom.utente[j].accen_OFF.SetAt(0, false);
                }
                for (int k = 0; k < numeroSettori; k++)
                {
                    string utente_settore = "s" + k + "_u" + j;
                    if (numeroSettori == 1 || GetBoolSubValue(WixardMain.ValuesKey.UtentiSettori, utente_settore))
                    {
                        eeprom.utente[j].settori.SetAt(k, true);
                        eeprom.utente[j].accen_ON.SetAt(k, true);
                        eeprom.utente[j].accen_OFF.SetAt(k, true);
                    }
                }
            }

            // Se ci sono tag associati inizializza gli utenti
            int numTag = GetIntValue(WixardMain.ValuesKey.ChiaviTagNumero);
            for (int j = 0; j < numTag; j++)
            {
                int codttag = GetIntSubValue(WixardMain.ValuesKey.ChiaviTagCodici, "tag" + j);
                for (int k = 0; k < numUtenti; k++)
                {
                    if (codttag == GetIntSubValue(WixardMain.ValuesKey.UtentiCodici, "code_" + k))
                    {
                        eeprom.attuat2user[j].IntValue = k;
                    }
                }
            }

            // Inizilizzo le OC
            int numOC = 0;
            if (GetBoolValue(WixardMain.ValuesKey.OCAbilitazione))
            {
                numOC = GetIntValue(WixardMain.ValuesKey.OCNum);
                for (int j = 0; j < numOC; j++)
                {
                    String nomeOC = GetStringSubValue(WixardMain.ValuesKey.OCName, "oc" + j);
                    BITMAP8.SetAsciiString(eeprom.stringhe.oc[j], nomeOC);

                    // The wizard oc entries follow the Capture pattern: param[4] bit 3 is cleared,
                    // then the mode sets bits in param bytes 3, 0, 1 or 2.
                    eeprom.oc[j].param[4].SetAt(3, false); // ripristino OC

                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 1) //Accensione parziale su prima zona
                    {
                        eeprom.oc[j].param[3].SetAt(0, true); // MODO_ON
                        eeprom.oc[j].param[3].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[j].param[3].SetAt(2, true); // MODO_T_TAMPER
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 2) // Accensione totale su prima zona
                    {
                        eeprom.oc[j].param[0].SetAt(0, true); // AllO_TOT
                        eeprom.oc[j].param[0].SetAt(5, true); // ContatoreGlobaleAccensioni
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 3) // Accensione su prima zona
                    {
                        eeprom.oc[j].param[1].SetAt(0, true); // MODO_ON
                        eeprom.oc[j].param[1].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[j].param[1].SetAt(2, true); // MODO_T_TAMPER 
                        eeprom.oc[j].param[1].SetAt(3, true); // MODO_RIP_ALLARME
                        eeprom.oc[j].param[1].SetAt(4, true); // MODO_RIP_TAMPER
                    }
                    else if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mode_" + j) == 4) // controllo
                    {
                        eeprom.oc[j].param[2].SetAt(0, true); // MODO_ON				
                    }

                    for (int k = 0; k < numeroSettori; k++) eeprom.oc[j].settori.SetAt(k, true); // Settori

                    if (GetIntSubValue(WixardMain.ValuesKey.OCTempi, "type_" + j) == 1) // Programmato in minuti secondi
                    {
                        int min = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "mm_" + j);
                        int sec = GetIntSubValue(WixardMain.ValuesKey.OCTempi, "ss_" + j);
                        if (min == 0 && sec == 0) sec = 2;
                        eeprom.oc[j].tempo.IntValue = GetQtimeValueMMSS(min, sec);
                    }
                    else eeprom.oc[j].tempo.IntValue = 1;
                }
            }


            // Cerchiamo la prima espansione TCM se esiste e mettiamo in una delle due
            // OC TCM
            for (int i = 0; i < numeroEspansioni; i++)
            {
                string sub = frmWix.GetSubValue(WixardMain.ValuesKey.NumeroEspansioniSub, "esp" + i);
                if (sub == "8" || sub == "9") // TCM
                {
                    // The TCM indexes follow the wizard oc count as on Capture, and the physical
                    // addresses use Pannello with the expansion position counted from 1 and the
                    // values 3 and 4.
                    int oc_tcm = numOC;
                    int oc_tcm1 = numOC + 1;
                    if (oc_tcm1 < eeprom.oc.Length)
                    {
                        eeprom.oc[oc_tcm].oc_fisico.IntValue = Raptor.Class.GestoreOc.GetIndirizzoFisico(Raptor.Class.GestoreOc.PosizioniOc.Pannello, i + 1, 3);

                        eeprom.oc[oc_tcm1].oc_fisico.IntValue = Raptor.Class.GestoreOc.GetIndirizzoFisico(Raptor.Class.GestoreOc.PosizioniOc.Pannello, i + 1, 4);

                        eeprom.oc[oc_tcm].param[3].SetAt(0, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(1, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(2, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(3, true);
                        eeprom.oc[oc_tcm].param[3].SetAt(4, false);

                        eeprom.oc[oc_tcm1].param[3].SetAt(0, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(1, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(2, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(3, false);
                        eeprom.oc[oc_tcm1].param[3].SetAt(4, true);

                        for (int k = 0; k < numeroSettori; k++)
                        {
                            eeprom.oc[oc_tcm].settori.SetAt(k, true); // Settori
                            eeprom.oc[oc_tcm1].settori.SetAt(k, true); // Settori
                        }
                        eeprom.oc[oc_tcm].tempo.IntValue = GetQtimeValueMMSS(0, 2);
                        eeprom.oc[oc_tcm1].tempo.IntValue = GetQtimeValueMMSS(0, 2);

                        // exp TCM occupa gia 2 OC
                        break;
                    }
                }
            }


            int numTel = 0;
            if (GetBoolValue(WixardMain.ValuesKey.TelefonicoEnable))
            {
                numTel = GetIntValue(WixardMain.ValuesKey.TelefonicoNum);
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                {
                    eeprom.param_gen.param[0].SetAt(0, true); // EnableComunicatore
                }
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) != 0)
                {
                    eeprom.param_gen.param[0].SetAt(1, true); // abilitaGSM
                }
                if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1 && GetIntValue(WixardMain.ValuesKey.TelefonicoGsmParam) == 0)
                {
                    eeprom.param_gen.bmp_kali.SetAt(2, true); // abilitaGSM                    
                }

                if (GetBoolValue(WixardMain.ValuesKey.TelefonicoRemoto))
                {
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1)
                    {
                        eeprom.parTelGlobali.squilli_entr.IntValue = 6; // risposta automatica
                    }
                    if (GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1)
                    {
                        eeprom.parTelGlobali.opzioni2.SetAt(1, true);   // parTelGlobali.opzioni2{risp.auto}
                        eeprom.parTelGlobali.squilli_xgsm485.IntValue = 2; // risposta automatica
                    }
                }
                // Same extra opzioni2 bit 6 rule as on Capture, with TelefonicoGsm tested as the
                // text "1".
                if (GetBoolValue(WixardMain.ValuesKey.TelefonicoGsm) && GetBoolValue(WixardMain.ValuesKey.SyvolorEnable) && !GetBoolValue(WixardMain.ValuesKey.SyvolorEweb))
                {
                    eeprom.parTelGlobali.opzioni2.SetAt(6, true);
                }

                for (int j = 0; j < numTel; j++)
                {
                    string num = GetStringSubValue(WixardMain.ValuesKey.TelParam, "num" + j);
                    BITMAP8.SetCrossNibbleNoPAdNumericString(eeprom.tel_numero[j], num);

                    // Only the account digits are written into each settore_account entry, as on
                    // Capture.
                    string account = GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j).PadLeft(6, '0');
                    if (GetStringSubValue(WixardMain.ValuesKey.TelParam, "account" + j) != "")
                        foreach (Raptor.EEprom.CustomBitmaps.Settore_account sa in eeprom.ntel[j].settore_account)
                            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(sa.account, account);


                    bool usePstn = GetIntValue(WixardMain.ValuesKey.TelefonicoPstn) == 1;
                    bool useGsm = GetIntValue(WixardMain.ValuesKey.TelefonicoGsm) == 1;
                    string proto = GetStringSubValue(WixardMain.ValuesKey.TelParam, "proto" + j);
                    if (usePstn & useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 54;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 50;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 53;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }
                    else if (usePstn)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 6;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 2;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 5;
                    }
                    else if (useGsm)
                    {
                        if (proto == "CID") eeprom.ntel[j].intf_prot.IntValue = 22;
                        if (proto == "SIA") eeprom.ntel[j].intf_prot.IntValue = 18;
                        if (proto == "VOC") eeprom.ntel[j].intf_prot.IntValue = 21;
                        if (proto == "SMS") eeprom.ntel[j].intf_prot.IntValue = 23;
                    }
                    // VOC and SMS set bit 0 of the first account byte in eight entries, as on
                    // Capture.
                    if (proto == "VOC" || proto == "SMS")
                    {
                        eeprom.ntel[j].settore_account[0].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[1].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[2].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[3].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[4].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[5].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[6].account[0].SetAt(0, true);
                        eeprom.ntel[j].settore_account[7].account[0].SetAt(0, true);
                    }

                    int ntel8 = j / 8;
                    int btel8 = j % 8;

                    // The four event bytes are zeroed before the answers, so they depend only on
                    // what follows.
                    eeprom.ntel[j].eventi[0].IntValue = 0;
                    eeprom.ntel[j].eventi[1].IntValue = 0;
                    eeprom.ntel[j].eventi[2].IntValue = 0;
                    eeprom.ntel[j].eventi[3].IntValue = 0;
                    foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                        zona.FromInt(0);
                    // Eventi Telefono
                    // Data e orario errato o mancante
                    // Processo com. a distanza
                    // chiamata effettuata senza riscontro di guasto
                    // Guasto connessione
                    // Tamper
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cal" + j))
                    {
                        eeprom.ntel[j].eventi[0].SetAt(1, true);  // allarme

                        foreach (BITMAP8 zona in eeprom.ntel[j].zone)
                            zona.FromInt(65535);
                    }
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cas" + j))
                    {
                        // Accensioni/Tacitazioni 
                        eeprom.ntel[j].eventi[1].SetAt(0, true);
                        eeprom.ntel[j].eventi[1].SetAt(1, true);
                        eeprom.ntel[j].eventi[1].SetAt(2, true);
                        eeprom.ntel[j].eventi[1].SetAt(3, true);
                        eeprom.ntel[j].eventi[1].SetAt(4, true);
                        eeprom.ntel[j].eventi[1].SetAt(5, true);
                        eeprom.ntel[j].eventi[1].SetAt(6, true);
                        eeprom.ntel[j].eventi[1].SetAt(7, true);
                    }
                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cgu" + j))
                        eeprom.ntel[j].eventi[0].SetAt(2, true);  // Fallimento Connetti

                    if (GetBoolSubValue(WixardMain.ValuesKey.TelParam, "cet" + j))
                    {
                        // Dev.Eventi + Satel
                        eeprom.ntel[j].eventi[3].SetAt(3, true);
                        eeprom.ntel[j].eventi[3].SetAt(4, true);

                    }
                }
            }

            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEweb))
            {
                eeprom.param_gen.bmp_kali.SetAt(4, true); // Abilitazione Eurleo747
                eeprom.xethernet.dhcp.IntValue = 1;
            }
            if (GetBoolValue(WixardMain.ValuesKey.SyvolorEnable))
            {
                eeprom.dramevan_manager.opzioni.SetAt(0, true); // Abilitazione Webserver ABILITA_WEB_SERVER=0,ABILITA_DRAMEVAN=1
            }

            if (GetBoolValue(WixardMain.ValuesKey.SyvolorWifi))
            {
                int auth = GetIntSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "auth");
                string ssid = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "ssid");
                string key = GetStringSubValue(WixardMain.ValuesKey.SyvolorWifiParam, "pw");

                eeprom.xethernet.dhcp.IntValue = 1;
                eeprom.xethernet.wifi_opzioni.IntValue = auth;
                BITMAP8.SetAsciiString(eeprom.xethernet.wifi_ssid, ssid);
                BITMAP8.SetAsciiString(eeprom.xethernet.wifi_key, key);
            }

            int numSirene = 0;

            if (GetBoolValue(WixardMain.ValuesKey.SireneEnable))
            {
                numSirene = GetIntValue(WixardMain.ValuesKey.SireneNum);
                bool sirenaAccesoSpento = GetBoolValue(WixardMain.ValuesKey.SireneAccesoSpento);
                bool sirenaEnableSound = GetBoolValue(WixardMain.ValuesKey.SireneEnableSound);

                for (int j = 0; j < numSirene; j++)
                {
                    eeprom.param_gen.bmp_sirene.SetAt(j, true);

                    if (sirenaAccesoSpento && GetBoolSubValue(WixardMain.ValuesKey.SireneAccesoSpentoParam, "sir" + j))
                    {
                        // The siren oc index counts down from RaptorEEprom.MAX_ZONE in steps of
                        // two, while the physical address counts down from MAX_OC_F. Siren 1
                        // therefore uses index MAX_ZONE - 3 and address MAX_OC_F - 3.
                        int oc = Raptor.EEprom.RaptorEEprom.MAX_ZONE;
                        int k_oc = oc - (j * 2) - 1;

                        eeprom.oc[k_oc].param[3].SetAt(0, true); // MODO_ON
                        eeprom.oc[k_oc].param[3].SetAt(1, true); // MODO_T_ALLARME
                        eeprom.oc[k_oc].param[3].SetAt(2, true); // MODO_T_TAMPER
                        eeprom.oc[k_oc].param[3].SetAt(3, true); // MODO_T_RADIO
                        eeprom.oc[k_oc].param[4].SetAt(3, true); //recupero guasto

                        eeprom.oc[k_oc].oc_fisico.IntValue = Raptor.EEprom.RaptorEEprom.MAX_OC_F - 1 - (j * 2);

                        BITMAP8.SetAsciiString(eeprom.stringhe.oc[k_oc], _TL("LED ROSSO Sirena") + " " + (j + 1));

                        for (int i = 0; i < numeroSettori; i++) eeprom.oc[k_oc].settori.SetAt(i, true); // Settori

                        eeprom.oc[k_oc].tempo.IntValue = 1;
                    }

                    if (sirenaEnableSound && GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j) > 0)
                    {
                        int suono = GetIntSubValue(WixardMain.ValuesKey.SireneSoundParam, "suono" + j);
                        // Sound choice n is stored as (n - 1) shifted left by 4, so choice 4 gives
                        // 0x30.
                        eeprom.param_sirene[j][1].IntValue = ((suono - 1) << 4);
                    }
                }
            }

            eeprom.InitDatiSensori();
            // One array serves all wireless sirens, and each change writes it back whole.
            byte[] datiSens = eeprom.GetDatiSensoriAsArray();

            int numSireneWL = GetIntValue(WixardMain.ValuesKey.NumeroSireneRadio);
            for (int j = 0; j < numSireneWL; j++)
            {
                // Wireless siren j is known to the form as number 128 + j. Siren 0 reads
                // "type_128" and "param_128_…", and its type byte is datiSens[128] directly, with
                // no 48-byte stride. sireneR, sirwl_settori and rip_sirR are indexed by j.
                int indexSat = j + 128;

                // Each wireless siren has its own sector mask, read from "s{i}_k{j}" under
                // SirenaRadioSettori; with a single sector, bit 0 is forced on.
                for (int i = 0; i < numeroSettori; i++)
                {
                    string s_i = "s" + i + "_k" + j;
                    eeprom.sirwl_settori[j].SetAt(i, numeroSettori == 1 ? true : GetBoolSubValue(WixardMain.ValuesKey.SirenaRadioSettori, s_i));
                }

                string prefix = "param_" + indexSat + "_";

                if (datiSens.Length > indexSat)
                {
                    int type_sens = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensType, "type_" + indexSat));
                    if (type_sens != datiSens[indexSat])
                    {
                        datiSens[indexSat] = (byte)type_sens;
                        eeprom.SetDatiSensoriAsArray(datiSens);
                    }
                }

                // Valutiamo il fatto che PARAM e PARAM1 siano stati inizializzati sempre
                eeprom.sireneR[j][0].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTempoSuonata")) & 0x40) > 0);

                eeprom.sireneR[j][0].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x20) > 0);
                eeprom.sireneR[j][0].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x10) > 0);
                eeprom.sireneR[j][0].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmdPSireneWIntensSuono")) & 0x08) > 0);

                eeprom.sireneR[j][0].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x4) > 0);
                eeprom.sireneR[j][0].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x2) > 0);
                eeprom.sireneR[j][0].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWTipoSuono")) & 0x1) > 0);

                eeprom.sireneR[j][1].SetAt(6, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x40) > 0);
                eeprom.sireneR[j][1].SetAt(5, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x20) > 0);
                eeprom.sireneR[j][1].SetAt(4, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWSensVibr")) & 0x10) > 0);

                eeprom.sireneR[j][1].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWAlimentazione")) & 0x04) > 0);

                eeprom.sireneR[j][2].SetAt(3, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x08) > 0);
                eeprom.sireneR[j][2].SetAt(2, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x04) > 0);
                eeprom.sireneR[j][2].SetAt(1, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x02) > 0);
                eeprom.sireneR[j][2].SetAt(0, (QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWNumImp")) & 0x01) > 0);

                // rip_sirR is written only while j is inside its length, so sirens past it still
                // get their sensor bits but no rip_sirR value.
                if (j < eeprom.rip_sirR.Length)
                    eeprom.rip_sirR[j].IntValue = QConvert.GetIntOrZero(GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "cmbPSireneWRip"));

                eeprom.sireneR[j][2].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAbilitaSensVibr") == "1");

                eeprom.sireneR[j][0].SetAt(7, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWAttivaAcc") == "1");
                eeprom.sireneR[j][1].SetAt(0, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWFlash") == "1");
                eeprom.sireneR[j][1].SetAt(1, GetStringSubValue(WixardMain.ValuesKey.SensParam, prefix + "chkParamSirWTamper") == "1");

            }

            // Gestione dei codici di servizio
            String code = GetStringValue(WixardMain.ValuesKey.Installatore).PadLeft(6, '0');
            // The installer code is padded to six digits and its length stored, as on Capture.
            BITMAP8.SetCrossNibbleNumericString(eeprom.codici_servizio.installatore1.cifre, code);
            eeprom.codici_servizio.installatore1.lungh.IntValue = code.Length;

            return eeprom;
        }
    }
}
