using System;
using System.Collections.Generic;
using System.IO;
using CalvaTix.QDB3;

namespace CoreLib.EEProm
{
    /// <summary>
    /// The EEPROM image of a panel: the appended fields end to end (see GenericStruct), the
    /// side data read with it (sensors, touch), its metadata and its rows in log_eeprom_centrali.
    /// </summary>
    public class EEProm
    {
        private readonly List<BITMAP_N> bitmaps = new List<BITMAP_N>();
        private int byteCount = 0;

        private Dictionary<int, byte[]> datiSensori = new Dictionary<int, byte[]>();
        private Dictionary<int, byte[]> datiSensoriRaptor = new Dictionary<int, byte[]>();
        private Dictionary<int, byte[]> datiTouch = new Dictionary<int, byte[]>();

        public int __TIPO_CONTRALE;
        public int __VERSIONE_EEPROM;
        public string __DESCRIZIONE = "";
        public string __DESCRIZIONE_CENTRALE = "";
        public bool __IS_WIXARD;
        /// <summary>
        /// yyyyMMddHHmmss, or "" when unknown.
        /// </summary>
        public string __DATA_ULTIMA_MODIFICA = "";
        public string __DATA_ULTIMA_PROGRAMMAZIONE = "";

        public EEProm()
        {
        }

        #region Immagine
        /// <summary>
        /// Puts the fields at the end of the image; each bitmap gets its Address here.
        /// </summary>
        protected void Append(params IByteArray[] campi)
        {
            List<BITMAP_N> nuovi = new List<BITMAP_N>();
            foreach (IByteArray campo in campi)
                GenericStruct.AggiungiFoglie(nuovi, campo);
            foreach (BITMAP_N b in nuovi)
            {
                b.Address = byteCount;
                byteCount += b.ByteCount;
                bitmaps.Add(b);
            }
        }

        protected void Append(IByteArray[][] matrice)
        {
            foreach (IByteArray[] riga in matrice)
                Append(riga);
        }

        public int ByteCount
        {
            get { return byteCount; }
        }

        /// <summary>
        /// Every bitmap of the image in address order.
        /// </summary>
        public BITMAP_N[] ToBitMapArray()
        {
            return bitmaps.ToArray();
        }

        public byte[] ToByteArray()
        {
            byte[] ret = new byte[byteCount];
            foreach (BITMAP_N b in bitmaps)
                Array.Copy(b.ToByteArray(), 0, ret, b.Address, b.ByteCount);
            return ret;
        }

        /// <summary>
        /// Reads the image from data starting at offset; fields beyond the end of data keep
        /// their value.
        /// </summary>
        public void FromByteArray(byte[] data, int offset = 0)
        {
            foreach (BITMAP_N b in bitmaps)
                if (offset + b.Address + b.ByteCount <= data.Length)
                    b.FromByteArray(data, offset + b.Address);
        }

        public string ToBase64String()
        {
            return Convert.ToBase64String(ToByteArray());
        }

        /// <summary>
        /// False (image unchanged) when the text is not Base64 or holds fewer bytes than the image.
        /// </summary>
        public bool FromBase64String(string base64)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(base64 ?? "");
            }
            catch (FormatException)
            {
                return false;
            }
            if (data.Length < byteCount || data.Length == 0)
                return false;
            FromByteArray(data, 0);
            return true;
        }

        /// <summary>
        /// A .prg file is the raw image.
        /// </summary>
        public bool LoadFromFile(string file)
        {
            try
            {
                byte[] data = File.ReadAllBytes(file);
                if (data.Length < byteCount)
                    return false;
                FromByteArray(data, 0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveToFile(string file)
        {
            try
            {
                File.WriteAllBytes(file, ToByteArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region CRC
        /// <summary>
        /// CRC-16/CCITT-FALSE: poly 0x1021, init 0xFFFF, no reflection, no final xor. The panel
        /// protocol uses the same function.
        /// </summary>
        public static int CalcolaCRC16(byte[] dati, int offset, int lunghezza)
        {
            int crc = 0xFFFF;
            for (int i = offset; i < offset + lunghezza; i++)
            {
                crc ^= dati[i] << 8;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
            }
            return crc;
        }

        public ushort GetGCRC()
        {
            byte[] img = ToByteArray();
            return (ushort)CalcolaCRC16(img, 0, img.Length);
        }

        public int NumeroSegmenti(int segSize)
        {
            return (byteCount + segSize - 1) / segSize;
        }

        /// <summary>
        /// Segment index to CRC; segment k covers bytes k*segSize up to the next segment or the
        /// end of the image.
        /// </summary>
        public Dictionary<ushort, ushort> GetSegmentInfo(int segSize)
        {
            byte[] img = ToByteArray();
            Dictionary<ushort, ushort> ret = new Dictionary<ushort, ushort>();
            for (int k = 0; k < NumeroSegmenti(segSize); k++)
            {
                int inizio = k * segSize;
                ret.Add((ushort)k, (ushort)CalcolaCRC16(img, inizio, Math.Min(segSize, img.Length - inizio)));
            }
            return ret;
        }
        #endregion

        #region Dati sensori e touch
        /// <summary>
        /// Fills the sensor data a new image starts with; panels that have some override it.
        /// </summary>
        public virtual void InitDatiSensori()
        {
        }

        /// <summary>
        /// Splits the flat sensor bytes into frames keyed by address; here one frame at 0.
        /// </summary>
        public virtual Dictionary<int, byte[]> DecodeDatiSensoriFromByteArray(byte[] data)
        {
            Dictionary<int, byte[]> ret = new Dictionary<int, byte[]>();
            if (data.Length > 0)
                ret.Add(0, data);
            return ret;
        }

        public Dictionary<int, byte[]> GetDatiSensori()
        {
            return datiSensori;
        }

        public void SetDatiSensori(Dictionary<int, byte[]> dati)
        {
            datiSensori = dati ?? new Dictionary<int, byte[]>();
        }

        public byte[] GetDatiSensoriAsArray()
        {
            return GetDatiSensoriAsArray(datiSensori);
        }

        /// <summary>
        /// The frames end to end in address order.
        /// </summary>
        public byte[] GetDatiSensoriAsArray(Dictionary<int, byte[]> dati)
        {
            List<byte> ret = new List<byte>();
            if (dati != null)
            {
                List<int> indirizzi = new List<int>(dati.Keys);
                indirizzi.Sort();
                foreach (int a in indirizzi)
                    ret.AddRange(dati[a]);
            }
            return ret.ToArray();
        }

        public void SetDatiSensoriAsArray(byte[] data)
        {
            SetDatiSensori(DecodeDatiSensoriFromByteArray(data));
        }

        public Dictionary<int, byte[]> GetDatiSensoriRaptor()
        {
            return datiSensoriRaptor;
        }

        public void SetDatiSensoriRaptor(Dictionary<int, byte[]> dati)
        {
            datiSensoriRaptor = dati ?? new Dictionary<int, byte[]>();
        }

        public byte[] GetDatiSensoriRaptorAsArray()
        {
            return GetDatiSensoriAsArray(datiSensoriRaptor);
        }

        public void SetDatiSensoriRaptorAsArray(byte[] data)
        {
            SetDatiSensoriRaptor(DecodeDatiSensoriFromByteArray(data));
        }

        public Dictionary<int, byte[]> GetDatiTouch()
        {
            return datiTouch;
        }

        public void SetDatiTouch(Dictionary<int, byte[]> dati)
        {
            datiTouch = dati ?? new Dictionary<int, byte[]>();
        }
        #endregion

        #region Database
        /// <summary>
        /// Adds a row to log_eeprom_centrali (Type 2, a final image); sincronizzazione also stamps
        /// TimestampSincronizzazione, for an image that is the same as the panel's.
        /// </summary>
        public bool SaveToDB(int codiceCliente, int idCentrale, int versione, string descrizione, bool sincronizzazione = false)
        {
            string ora = DateTime.Now.ToString("yyyyMMddHHmmss");
            QParam p = new QParam();
            p.Add("CodiceCliente", codiceCliente);
            p.Add("CodiceCentrale", idCentrale);
            p.Add("Versione", versione);
            p.Add("DataOra", ora);
            p.Add("TimestampSincronizzazione", sincronizzazione ? ora : "");
            p.Add("Descrizione", descrizione);
            p.Add("EEprom", ToBase64String());
            p.Add("Type", 2);
            p.Add("SensoriList", CoreLib.Class.Utils.DictIntByteArrayToString(GetDatiSensori()));
            p.Add("SensoriListRaptor", CoreLib.Class.Utils.DictIntByteArrayToString(GetDatiSensoriRaptor()));
            p.Add("ExtraInfo", "");
            using (QDB db = new QDB())
            {
                if (!db.Insert("log_eeprom_centrali", p))
                    return false;
            }
            __TIPO_CONTRALE = idCentrale;
            __VERSIONE_EEPROM = versione;
            __DESCRIZIONE = descrizione;
            __DATA_ULTIMA_MODIFICA = ora;
            if (sincronizzazione)
                __DATA_ULTIMA_PROGRAMMAZIONE = ora;
            return true;
        }

        /// <summary>
        /// Loads the newest saved image of this customer, panel and version; false when there is
        /// none (a draft without image does not count) or it does not decode.
        /// </summary>
        public bool LoadFromDB_Last(int codiceCliente, int idCentrale, int versione)
        {
            using (QDB db = new QDB())
            {
                QParam p = new QParam();
                p.Add("CodiceCliente", codiceCliente);
                p.Add("CodiceCentrale", idCentrale);
                p.Add("Versione", versione);
                db.SetQuery("select * from log_eeprom_centrali where CodiceCliente=@codicecliente and CodiceCentrale=@codicecentrale " +
                            "and Versione=@versione and EEprom<>'' order by DataOra desc limit 1", p);
                if (!FromBase64String(db.GetRecordString(0, "EEprom")))
                    return false;
                SetDatiSensori(CoreLib.Class.Utils.DictIntByteArrayFromString(db.GetRecordString(0, "SensoriList")));
                SetDatiSensoriRaptor(CoreLib.Class.Utils.DictIntByteArrayFromString(db.GetRecordString(0, "SensoriListRaptor")));
                __DESCRIZIONE = db.GetRecordString(0, "Descrizione");
                __DATA_ULTIMA_MODIFICA = db.GetRecordString(0, "DataOra");
                __DATA_ULTIMA_PROGRAMMAZIONE = db.GetRecordString(0, "TimestampSincronizzazione");
            }
            __TIPO_CONTRALE = idCentrale;
            __VERSIONE_EEPROM = versione;
            LeggiCentrale(idCentrale, versione, out string eepromDefault, out __DESCRIZIONE_CENTRALE);
            return true;
        }

        /// <summary>
        /// Loads the panel's default image (centrali.EEpromDefault); false when it does not decode.
        /// </summary>
        public bool LoadDefault(int idCentrale, int versione, string descrizione)
        {
            LeggiCentrale(idCentrale, versione, out string eepromDefault, out string descrizioneCentrale);
            if (!FromBase64String(eepromDefault))
                return false;
            __TIPO_CONTRALE = idCentrale;
            __VERSIONE_EEPROM = versione;
            __DESCRIZIONE = descrizione;
            __DESCRIZIONE_CENTRALE = descrizioneCentrale;
            __DATA_ULTIMA_MODIFICA = "";
            __DATA_ULTIMA_PROGRAMMAZIONE = "";
            return true;
        }

        /// <summary>
        /// The panel's row in centrali; empty texts when there is none.
        /// </summary>
        private static void LeggiCentrale(int idCentrale, int versione, out string eepromDefault, out string descrizione)
        {
            using (QDB db = new QDB())
            {
                QParam p = new QParam();
                p.Add("Codice", idCentrale);
                p.Add("Versione", versione);
                db.SetQuery("select EEpromDefault, descrizione from centrali where codice=@codice and versione=@versione", p);
                eepromDefault = db.GetRecordString(0, "EEpromDefault");
                descrizione = db.GetRecordString(0, "descrizione");
            }
        }

        /// <summary>
        /// The version of the newest row of this customer and panel, 0 when there is none.
        /// </summary>
        public static int GetLastVersion(int codiceCliente, int idCentrale)
        {
            using (QDB db = new QDB())
            {
                QParam p = new QParam();
                p.Add("CodiceCliente", codiceCliente);
                p.Add("CodiceCentrale", idCentrale);
                db.SetQuery("select Versione from log_eeprom_centrali where CodiceCliente=@codicecliente " +
                            "and CodiceCentrale=@codicecentrale order by DataOra desc limit 1", p);
                return db.GetRecordInteger(0, "Versione");
            }
        }
        #endregion
    }
}
