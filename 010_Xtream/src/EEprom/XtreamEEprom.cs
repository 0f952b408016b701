/*
 * Builds the Xtream EEPROM image: the constructor sets the static per-model limits from
 * idCentrale, fills the arrays of per-slot records and appends every member with Append, whose
 * order gives each member its place in the image. Sensor data lives apart from the image as a
 * dictionary of 48-byte frames keyed by the address GetStartAddressSensori gives, created zeroed
 * by InitDatiSensori or cut from a flat byte array by DecodeDatiSensoriFromByteArray.
 */
using System.Collections.Generic;
using CoreLib.EEProm;

namespace Xtream.EEprom
{
    /// <summary>
    /// The Xtream image. One layout serves every model and both EEPROM versions; it is sized
    /// for the largest model (640 zones, 64 sectors, 32 satellites, 512 users, 64 numbers).
    /// MAX_SETTORI and MAX_OC are the limits of the model last built.
    /// </summary>
    public class XtreamEEprom : CoreLib.EEProm.EEProm
    {
        public const int DIM_ZONE = 640;
        /// <summary>
        /// 640 / 8 = 80 bytes, one bit per zone.
        /// </summary>
        public const int DIM_BITMAP_ZONE = DIM_ZONE / 8;
        public const int DIM_SETTORI = 64;
        public const int DIM_SATELLITI = 32;
        public const int DIM_TASTIERE = 32;
        public const int DIM_INSWCPU = 32;
        /// <summary>
        /// Eight outputs plus eight per satellite: 8 + 8 * 32 = 264 slots.
        /// </summary>
        public const int DIM_OC = 8 + 8 * DIM_SATELLITI;
        public const int DIM_PROFILI_UTENTE = 16;
        public const int DIM_UTENTI = 512;
        public const int DIM_NOMI_UTENTI = 128;
        public const int DIM_ATTUATORI = 512;
        public const int DIM_NTEL = 64;
        public const int DIM_SIRENE = 16;
        /// <summary>
        /// Sensor data: a 48-byte frame per satellite, wireless siren types at byte 32.
        /// </summary>
        public const int DIM_FRAME_SENSORI = 48;

        /// <summary>
        /// Static, so every instance and every reader sees the values set by the constructor that
        /// ran last.
        /// </summary>
        public static int MAX_SETTORI = DIM_SETTORI;
        public static int MAX_OC = DIM_OC;

        public readonly CustomBitmaps.Param_gen param_gen = new CustomBitmaps.Param_gen();
        public readonly BITMAP8[] tipo_satelliti = BITMAP8.GetBitmap8Array("tipo_satelliti", DIM_SATELLITI);
        public readonly BITMAP8[] sat_tcm = BITMAP8.GetBitmap8Array("sat_tcm", 2);
        public readonly Bik3.EEprom.CustomBitmaps.Tempi_zone tempi_zone = new Bik3.EEprom.CustomBitmaps.Tempi_zone();
        /// <summary>
        /// Record arrays start with null entries and are filled in the constructor before they are
        /// appended; the single members already exist, since field initializers run before the
        /// constructor body.
        /// </summary>
        public readonly CustomBitmaps.Dati_zona[] dati_zona = new CustomBitmaps.Dati_zona[DIM_ZONE];
        /// <summary>
        /// One 80-byte zone bitmap per sector.
        /// </summary>
        public readonly BITMAP8[][] zone_settori = BITMAP8.GetBitmap8Matrix("zone_settori", DIM_SETTORI, DIM_BITMAP_ZONE);
        /// <summary>
        /// Three bytes per zone.
        /// </summary>
        public readonly BITMAP8[][] _SENSORIR = BITMAP8.GetBitmap8Matrix("_SENSORIR", DIM_ZONE, 3);
        public readonly CustomBitmaps.Tastiere_lcd[] tastiere_lcd = new CustomBitmaps.Tastiere_lcd[DIM_TASTIERE];
        public readonly BITMAP64[] sett_inswcpu = new BITMAP64[DIM_INSWCPU];
        public readonly CustomBitmaps.Oc[] oc = new CustomBitmaps.Oc[DIM_OC];
        public readonly CustomBitmaps.ParametriProfiloUtente[] parametriProfiloUtente = new CustomBitmaps.ParametriProfiloUtente[DIM_PROFILI_UTENTE];
        public readonly CustomBitmaps.ParametriUtente[] parametriUtente = new CustomBitmaps.ParametriUtente[DIM_UTENTI];
        public readonly CustomBitmaps.Codici_utente codici_utente = new CustomBitmaps.Codici_utente();
        public readonly CustomBitmaps.Codici_servizio codici_servizio = new CustomBitmaps.Codici_servizio();
        public readonly BITMAP16[] attuat2user = BITMAP16.GetBitmap16Array("attuat2user", DIM_ATTUATORI);
        public readonly CustomBitmaps.Ntel[] ntel = new CustomBitmaps.Ntel[DIM_NTEL];
        public readonly CustomBitmaps.Eventi_ntel eventi_ntel = new CustomBitmaps.Eventi_ntel();
        public readonly Bik3.EEprom.CustomBitmaps.ParTelGlobali parTelGlobali = new Bik3.EEprom.CustomBitmaps.ParTelGlobali();
        public readonly BITMAP8[][] param_sirene = BITMAP8.GetBitmap8Matrix("param_sirene", DIM_SIRENE, 2);
        public readonly BITMAP8[][] pgmWL_sirene = BITMAP8.GetBitmap8Matrix("pgmWL_sirene", DIM_SATELLITI, 3);
        public readonly CustomBitmaps.Xethernet xethernet = new CustomBitmaps.Xethernet();
        public readonly BITMAP8 wifi_opzioni = new BITMAP8("wifi_opzioni");
        public readonly CustomBitmaps.Wifi wifi = new CustomBitmaps.Wifi();
        public readonly Bik3.EEprom.CustomBitmaps.DramevanManager dramevan_manager = new Bik3.EEprom.CustomBitmaps.DramevanManager();
        public readonly BITMAP8[][] stringhe_settori = BITMAP8.GetBitmap8Matrix("stringhe_settori", DIM_SETTORI, 16);
        public readonly CustomBitmaps.Stringhe_person stringhe_person = new CustomBitmaps.Stringhe_person();

        /// <summary>
        /// 111/117 are the 640-zone models (64 sectors, 32 satellites), 110/116 and 109/115 the
        /// 64 and 32-zone ones, 108/114 the 6-zone one with a single satellite.
        /// </summary>
        public XtreamEEprom(int idCentrale)
        {
            // The layout always uses the DIM_ sizes; only MAX_SETTORI and MAX_OC follow the model,
            // and MAX_SETTORI is reset first so a smaller model built earlier does not leave its
            // limit behind.
            int satelliti = DIM_SATELLITI;
            MAX_SETTORI = DIM_SETTORI;
            if (idCentrale == 110 || idCentrale == 116 || idCentrale == 109 || idCentrale == 115)
            {
                MAX_SETTORI = 8;
                satelliti = 8;
            }
            if (idCentrale == 108 || idCentrale == 114)
            {
                MAX_SETTORI = 8;
                satelliti = 1;
            }
            // A 64-zone model (8 satellites) gives 8 + 64 = 72 outputs, the 6-zone model 8 + 8 =
            // 16, any other id 264.
            MAX_OC = 8 + 8 * satelliti;

            // Changing this order or inserting a member moves the offset of every member appended
            // after it.
            Append(param_gen);
            Append(tipo_satelliti);
            Append(sat_tcm);
            Append(tempi_zone);
            // Each zone slot receives its index so its member names carry it.
            for (int i = 0; i < DIM_ZONE; i++)
                dati_zona[i] = new CustomBitmaps.Dati_zona(i);
            Append(dati_zona);
            Append(zone_settori);
            Append(_SENSORIR);
            for (int i = 0; i < DIM_TASTIERE; i++)
                tastiere_lcd[i] = new CustomBitmaps.Tastiere_lcd(i);
            Append(tastiere_lcd);
            for (int i = 0; i < DIM_INSWCPU; i++)
                sett_inswcpu[i] = new BITMAP64("sett_inswcpu.[" + i + "]");
            Append(sett_inswcpu);
            for (int i = 0; i < DIM_OC; i++)
                oc[i] = new CustomBitmaps.Oc(i);
            Append(oc);
            for (int i = 0; i < DIM_PROFILI_UTENTE; i++)
                parametriProfiloUtente[i] = new CustomBitmaps.ParametriProfiloUtente(i);
            Append(parametriProfiloUtente);
            for (int i = 0; i < DIM_UTENTI; i++)
                parametriUtente[i] = new CustomBitmaps.ParametriUtente(i);
            Append(parametriUtente);
            Append(codici_utente);
            Append(codici_servizio);
            Append(attuat2user);
            for (int i = 0; i < DIM_NTEL; i++)
                ntel[i] = new CustomBitmaps.Ntel(i);
            Append(ntel);
            Append(eventi_ntel);
            Append(parTelGlobali);
            Append(param_sirene);
            Append(pgmWL_sirene);
            Append(xethernet);
            Append(wifi_opzioni);
            Append(wifi);
            Append(dramevan_manager);
            Append(stringhe_settori);
            Append(stringhe_person);
        }

        /// <summary>
        /// One zeroed frame per satellite, only while there is no sensor data yet.
        /// </summary>
        public override void InitDatiSensori()
        {
            // The new set has 32 frames of 48 bytes, each keyed by its satellite's start address.
            if (GetDatiSensori().Count == 0)
            {
                Dictionary<int, byte[]> diz = new Dictionary<int, byte[]>();
                for (int i = 0; i < DIM_SATELLITI; i++)
                    diz.Add(GetStartAddressSensori(i), new byte[DIM_FRAME_SENSORI]);
                SetDatiSensori(diz);
            }
        }

        public override Dictionary<int, byte[]> DecodeDatiSensoriFromByteArray(byte[] data)
        {
            Dictionary<int, byte[]> ret = new Dictionary<int, byte[]>();
            // The i-th 48-byte chunk becomes satellite i's frame; the loop stops after 32 frames
            // or at the end of the data, and a short last chunk is zero-padded. With 100 bytes,
            // frames 0 and 1 are full, frame 2 holds 4 bytes and 44 zeros, and no frame 3 is made.
            for (int i = 0; i < DIM_SATELLITI && i * DIM_FRAME_SENSORI < data.Length; i++)
            {
                byte[] frame = new byte[DIM_FRAME_SENSORI];
                System.Array.Copy(data, i * DIM_FRAME_SENSORI, frame, 0, System.Math.Min(DIM_FRAME_SENSORI, data.Length - i * DIM_FRAME_SENSORI));
                ret.Add(GetStartAddressSensori(i), frame);
            }
            return ret;
        }

        /// <summary>
        /// The panel keeps satellite nSat's sensor frame at 0x20000 + nSat * 512, outside the image.
        /// </summary>
        public static int GetStartAddressSensori(int nSat)
        {
            // Satellite 3 starts at 0x20000 + 1536 = 0x20600; frames are 512 bytes apart though
            // each holds only 48 bytes.
            return 0x20000 + nSat * 512;
        }
    }
}
