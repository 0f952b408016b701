using System;
using System.IO;
using CalvaTix.QDB3;
using CoreLib.EEProm;
using Foggy.EEprom;
using Xunit;

namespace Tests
{
    public class FoggyTests
    {
        static FoggyEEprom EEpromDiProva()
        {
            FoggyEEprom ee = new FoggyEEprom();
            ee.lingua.FromInt(2);
            ee.modoErogazione.FromInt(5);
            ee.sogliaCreditoSim.FromInt(13);
            BITMAP8.SetNibbleNumericString(ee.num_tel[5], "3331234567");
            ee.eventi_ntel.rtc.SetAt(5, true);
            ee.tcm.tasti[15].SetAt(3, true);
            BITMAP8.SetAsciiString(ee.creditosim.stringa_credito, "CREDITO");
            return ee;
        }

        static void NuovoDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
            Assert.True(GlobalQDB.ReadXML(QDBTests.InitXml("SQLite", "<driver>SQLITE3</driver><dbname>" + file + "</dbname><password></password>"), "SQLite"));
            using (QDB db = new QDB())
            {
                db.ExecuteQuery("CREATE TABLE log_eeprom_centrali (CodiceCliente INTEGER, CodiceCentrale INTEGER, Versione INTEGER, DataOra TEXT, " +
                                "TimestampSincronizzazione TEXT, Descrizione TEXT, EEprom TEXT, Type INTEGER, SensoriList TEXT, SensoriListRaptor TEXT, ExtraInfo TEXT)");
                db.ExecuteQuery("CREATE TABLE centrali (codice INTEGER, versione INTEGER, descrizione TEXT, EEpromDefault TEXT)");
            }
        }

        [Fact]
        public void Immagine_scritta_e_riletta_da_byte_e_da_file()
        {
            FoggyEEprom ee = EEpromDiProva();
            byte[] img = ee.ToByteArray();
            Assert.Equal(129, ee.ByteCount);
            Assert.Equal(img.Length, ee.ByteCount);

            FoggyEEprom letta = new FoggyEEprom();
            letta.FromByteArray(img, 0);
            Assert.Equal(img, letta.ToByteArray());
            Assert.Equal("3331234567", BITMAP8.GetNibbleNumericString(letta.num_tel[5]).Trim());
            Assert.True(letta.eventi_ntel.rtc.GetAt(5));

            string prg = Path.GetTempFileName();
            Assert.True(ee.SaveToFile(prg));
            FoggyEEprom daFile = new FoggyEEprom();
            Assert.True(daFile.LoadFromFile(prg));
            Assert.Equal(img, daFile.ToByteArray());
            File.WriteAllBytes(prg, new byte[10]);
            Assert.False(daFile.LoadFromFile(prg));
            Assert.Equal(img, daFile.ToByteArray());
        }

        [Fact]
        public void Base64_andata_e_ritorno_e_testo_corto_rifiutato()
        {
            FoggyEEprom ee = EEpromDiProva();
            FoggyEEprom letta = new FoggyEEprom();
            Assert.True(letta.FromBase64String(ee.ToBase64String()));
            Assert.Equal(ee.ToByteArray(), letta.ToByteArray());

            FoggyEEprom vuota = new FoggyEEprom();
            Assert.False(vuota.FromBase64String(Convert.ToBase64String(new byte[64])));
            Assert.False(vuota.FromBase64String("non base64!"));
            Assert.Equal(new byte[vuota.ByteCount], vuota.ToByteArray());
        }

        [Fact]
        public void CRC_dei_segmenti_cambiano_solo_dove_cambia_l_immagine()
        {
            FoggyEEprom ee = EEpromDiProva();
            var prima = ee.GetSegmentInfo(64);
            ushort gcrc = ee.GetGCRC();
            Assert.Equal(3, ee.NumeroSegmenti(64));
            Assert.Equal(3, prima.Count);

            // l'ultimo byte dell'immagine sta da solo nel terzo segmento
            ee.creditosim.filler.FromInt(0x55);
            var dopo = ee.GetSegmentInfo(64);
            Assert.Equal(prima[0], dopo[0]);
            Assert.Equal(prima[1], dopo[1]);
            Assert.NotEqual(prima[2], dopo[2]);
            Assert.Equal((ushort)EEProm.CalcolaCRC16(new byte[] { 0x55 }, 0, 1), dopo[2]);
            Assert.NotEqual(gcrc, ee.GetGCRC());
            Assert.Equal((ushort)EEProm.CalcolaCRC16(ee.ToByteArray(), 0, ee.ByteCount), ee.GetGCRC());
        }

        [Fact]
        public void Database_ultima_programmazione_versione_e_default()
        {
            NuovoDatabase();
            FoggyEEprom ee = EEpromDiProva();
            Assert.True(ee.SaveToDB(42, 998, 0, "prima"));
            System.Threading.Thread.Sleep(1100);
            ee.lingua.FromInt(3);
            Assert.True(ee.SaveToDB(42, 998, 0, "seconda"));
            Assert.True(new FoggyEEprom().SaveToDB(43, 998, 0, "altro cliente"));
            System.Threading.Thread.Sleep(1100);
            Assert.True(new FoggyEEprom().SaveToDB(42, 998, 1, "versione 1"));

            FoggyEEprom letta = new FoggyEEprom();
            Assert.True(letta.LoadFromDB_Last(42, 998, 0));
            Assert.Equal(ee.ToByteArray(), letta.ToByteArray());
            Assert.Equal("seconda", letta.__DESCRIZIONE);
            Assert.Equal(1, EEProm.GetLastVersion(42, 998));
            Assert.False(new FoggyEEprom().LoadFromDB_Last(44, 998, 0));

            using (QDB db = new QDB())
            {
                QParam qp = new QParam();
                qp.Add("codice", 998);
                qp.Add("versione", 0);
                qp.Add("descrizione", "FOGGY");
                qp.Add("EEpromDefault", EEpromDiProva().ToBase64String());
                Assert.True(db.Insert("centrali", qp));
            }
            FoggyEEprom def = new FoggyEEprom();
            Assert.True(def.LoadDefault(998, 0, "PROGRAMMAZIONE DI DEFAULT"));
            Assert.Equal(EEpromDiProva().ToByteArray(), def.ToByteArray());
            Assert.Equal("FOGGY", def.__DESCRIZIONE_CENTRALE);
            Assert.False(new FoggyEEprom().LoadDefault(998, 1, ""));
        }
    }
}
