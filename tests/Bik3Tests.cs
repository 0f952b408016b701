/*
 * These tests cover the Bik3 image classes and their database jobs. They check the layout sizes
 * and fixed addresses of four image types, byte and Base64 round trips, per-segment CRCs, saving
 * and loading, and Init and Close. They also cover V1↔V2 upgrade and downgrade, the DOM module and
 * rule-slot helpers, and a download then upload through ActiveForm against a simulated panel.
 * Ambiente creates a new SQLite database and registers it globally, so it runs before any database
 * call. Default stores a default image, and ConRisposta answers the modal box an action opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bik3;
using Bik3.EEprom;
using Bik3.Windows;
using Bik3.Windows.Panels;
using CalvaTix;
using CalvaTix.QDB3;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;
using QLog = CalvaTix.QLog;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    public class Bik3Tests
    {
        /// <summary>
        /// This is the customer code behind Ambiente's parameters and every database call in this
        /// class; the editor tests use 42 instead.
        /// </summary>
        private const int CLIENTE = 4321;

        /// <summary>
        /// A new SQLite database with the tables the image's DB jobs use, and the parameters a
        /// panel library gets.
        /// </summary>
        internal static MainParameters Ambiente(int idCentrale, int versione)
        {
            // A new file per call gives each test empty tables.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
            // ReadXML registers the database globally, which is what lets a bare new QDB() below
            // reach it.
            Assert.True(GlobalQDB.ReadXML(QDBTests.InitXml("SQLite", "<driver>SQLITE3</driver><dbname>" + file + "</dbname><password></password>"), "SQLite"));
            using (QDB db = new QDB())
            {
                Assert.True(db.ExecuteQuery("CREATE TABLE log_eeprom_centrali (id INTEGER PRIMARY KEY, CodiceCliente INTEGER, CodiceCentrale INTEGER, Versione INTEGER, DataOra TEXT, " +
                                            "TimestampSincronizzazione TEXT, Descrizione TEXT, EEprom TEXT, Type INTEGER, SensoriList TEXT, SensoriListRaptor TEXT, ExtraInfo TEXT)"));
                Assert.True(db.ExecuteQuery("CREATE TABLE centrali (codice INTEGER, versione INTEGER, descrizione TEXT, EEpromDefault TEXT)"));
            }
            QLog log = new QLog(Path.GetTempFileName(), QLog.LOG_ROTATE.NESSUNO);
            // The XML parameter is null here; Bik3EditorTests builds its own MainParameters with
            // one.
            return new MainParameters(CLIENTE, idCentrale, versione, log, new GestoreLingua(false), new GestoreSkin(log, ".\\Skins\\", "default"), null, new Label(), ".\\Config\\");
        }

        /// <summary>
        /// This inserts a row in centrali whose EEpromDefault holds the image as Base64, for
        /// LoadDefault and Init to find.
        /// </summary>
        private static void Default(int idCentrale, int versione, EEProm eeprom)
        {
            QParam p = new QParam();
            p.Add("codice", idCentrale);
            p.Add("versione", versione);
            p.Add("descrizione", "Centrale " + idCentrale);
            p.Add("EEpromDefault", eeprom.ToBase64String());
            using (QDB db = new QDB())
                Assert.True(db.Insert("centrali", p));
        }

        private static string Nome(EEProm eeprom)
        {
            // The name is trimmed because the string field keeps its padding.
            return BITMAP8.GetAsciiString(((Bik3EEprom)eeprom).stringhe.centrale).Trim();
        }

        /// <summary>
        /// Runs azione, answering risposta to the message box it opens; fails if none opens.
        /// </summary>
        internal static T ConRisposta<T>(DialogResult risposta, Func<T> azione)
        {
            bool chiesto = false;
            Timer t = new Timer() { Interval = 100 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    chiesto = true;
                    f.DialogResult = risposta;
                }
            };
            t.Start();
            T ret = azione();
            t.Stop();
            Assert.True(chiesto);
            return ret;
        }

        [Fact]
        public void Quattro_layout_con_le_dimensioni_e_gli_indirizzi_fissati()
        {
            // A V1 image is 16384 bytes. V2 puts 2048 bytes in front of the same layout, so the
            // key strings move from 0x2800 to 2048 + 0x2800.
            Bik3EEprom v1 = Bik3Class.GetEEpromCapture(160, 256);
            Assert.Equal(16384, v1.ByteCount);
            Assert.Equal(0x1800, v1.stringhe.tastiera[0][0].Address);
            Assert.Equal(0x2800, v1.stringhe_chiave[0][0].Address);

            Bik3EEpromV2 v2 = Assert.IsType<Bik3EEpromV2>(Bik3Class.GetEEpromCapture(161, 512));
            Assert.Equal(2048 + 16384, v2.ByteCount);
            Assert.Equal(2048 + 0x2800, v2.stringhe_chiave[0][0].Address);

            // A Capture image is 22528 bytes with 128 zones; its V2 form adds the same 2048-byte
            // prefix, in which the rule slots start at 0x600.
            Bik3EEprom c1 = Assert.IsType<CaptureEEprom>(Bik3Class.GetEEpromCapture(164, 256));
            Assert.Equal(22528, c1.ByteCount);
            Assert.Equal(128, c1.zona.Length);
            Assert.Equal(0x4000, c1.stringhe_chiave[0][0].Address);

            Bik3EEpromV2 c2 = Assert.IsType<CaptureEEpromV2>(Bik3Class.GetEEpromCapture(171, 512));
            Assert.Equal(2048 + 22528, c2.ByteCount);
            Assert.Equal(0x600, c2.slots[0].oplogic.Address);
        }

        [Fact]
        public void Immagine_Base64_CRC_dei_segmenti_e_lavori_sul_database()
        {
            Ambiente(160, 256);
            Bik3EEprom a = Bik3Class.GetEEpromCapture(160, 256);
            BITMAP8.SetAsciiString(a.stringhe.centrale, "Villa Rossi");
            a.sia_ip_receiver_link_test_tm4.IntValue = 0x1234;
            Bik3EEprom b = Bik3Class.GetEEpromCapture(160, 256);
            b.FromByteArray(a.ToByteArray(), 0);
            Assert.Equal(0x1234, b.sia_ip_receiver_link_test_tm4.IntValue);
            b = Bik3Class.GetEEpromCapture(160, 256);
            Assert.True(b.FromBase64String(a.ToBase64String()));
            Assert.Equal("Villa Rossi", Nome(b));
            // A 100-byte image is rejected.
            Assert.False(b.FromBase64String(Convert.ToBase64String(new byte[100])));

            byte[] img = a.ToByteArray();
            // With 64-byte segments, 16384 / 64 = 256 entries. Each entry is keyed by segment
            // index and holds the CRC16 of that block, so the centrale string lies in segment
            // address / 64, which starts at address / 64 * 64.
            var segmenti = a.GetSegmentInfo(64);
            Assert.Equal(256, segmenti.Count);
            Assert.Equal(EEProm.CalcolaCRC16(img, a.stringhe.centrale[0].Address / 64 * 64, 64), segmenti[(ushort)(a.stringhe.centrale[0].Address / 64)]);

            Bik3EEprom c = Bik3Class.GetEEpromCapture(160, 256);
            // With nothing saved the last version is 0; after saving version 256 it reports 256.
            Assert.Equal(0, EEProm.GetLastVersion(CLIENTE, 160));
            Assert.False(c.LoadFromDB_Last(CLIENTE, 160, 256));
            Assert.True(a.SaveToDB(CLIENTE, 160, 256, "prima"));
            Assert.Equal(256, EEProm.GetLastVersion(CLIENTE, 160));
            Assert.True(c.LoadFromDB_Last(CLIENTE, 160, 256));
            Assert.Equal(img, c.ToByteArray());
            Assert.Equal("prima", c.__DESCRIZIONE);

            Default(160, 256, b);
            c = Bik3Class.GetEEpromCapture(160, 256);
            // The third argument is a description; __DESCRIZIONE_CENTRALE is read from the
            // descrizione column that Default wrote.
            Assert.True(c.LoadDefault(160, 256, "default"));
            Assert.Equal("Villa Rossi", Nome(c));
            Assert.Equal("Centrale 160", c.__DESCRIZIONE_CENTRALE);
        }

        [Fact]
        public void Init_carica_l_ultima_programmazione_o_il_default_e_Close_chiede_solo_dopo_una_modifica()
        {
            MainParameters mp = Ambiente(162, 256);
            Bik3EEprom def = Bik3Class.GetEEpromCapture(162, 256);
            BITMAP8.SetAsciiString(def.stringhe.centrale, "DEFAULT");
            Default(162, 256, def);

            Bik3Class bik3 = new Bik3Class();
            // With no saved image, Init falls back to the default row, and Close returns true with
            // nothing changed.
            bik3.Init(mp);
            Assert.Equal("DEFAULT", Nome(bik3.Eeprom));
            Assert.IsType<ActiveForm>(bik3.GetActiveForm());
            Assert.True(bik3.Close());

            Bik3EEpromV2 v2 = (Bik3EEpromV2)Bik3Class.GetEEpromCapture(162, 512);
            BITMAP8.SetAsciiString(v2.stringhe.centrale, "SALVATA V2");
            Assert.True(v2.SaveToDB(CLIENTE, 162, 512, "salvata"));
            bik3 = new Bik3Class();
            bik3.Init(mp);
            // A saved V2 image takes precedence over the V1 default: Init builds a Bik3EEpromV2
            // and sets the static VersioneEE to 512.
            Assert.IsType<Bik3EEpromV2>(bik3.Eeprom);
            Assert.Equal("SALVATA V2", Nome(bik3.Eeprom));
            Assert.Equal(512, Bik3Class.VersioneEE);

            BITMAP8.SetAsciiString(((Bik3EEprom)bik3.Eeprom).stringhe.centrale, "MODIFICATA");
            // Once the image has changed, Close asks first: No keeps it open (false), Yes closes
            // it (true).
            Assert.False(ConRisposta(DialogResult.No, () => bik3.Close()));
            Assert.True(ConRisposta(DialogResult.Yes, () => bik3.Close()));
        }

        [Fact]
        public void Upgrade_e_downgrade_ridanno_l_immagine_v1_senza_le_uscite_DOM_e_lasciano_la_v2()
        {
            new Bik3Class().Init(Ambiente(162, 256));
            Bik3EEprom v1 = Bik3Class.GetEEpromCapture(162, 256);
            v1.versione_eep.major.IntValue = 1;
            BITMAP8.SetAsciiString(v1.stringhe.centrale, "IMPIANTO");
            Bik3EEpromV2 v2 = Bik3Class.UpgradeEEprom_BIK3_V1_V2(v1);
            Assert.Equal(512, v2.__VERSIONE_EEPROM);
            // After the 2048-byte prefix, the V2 bytes equal the V1 image, and each zone's timer
            // data comes from default_v2_crono.
            Assert.Equal(v1.ToByteArray(), v2.ToByteArray().Skip(2048));
            Assert.Equal(Bik3EEpromV2.default_v2_crono, v2.zone_cronoterm[2].ToByteArray());

            v2.oc[4].oc_fisico.IntValue = v2.getOcFisicoFromBancoModIndex(0, 2);
            // Output 4 is moved onto a DOM module, and the returned value 98 stays in v2. The
            // downgraded V1 has 0xFF in both that output's physical address and its sectors, as
            // set on v1 before the comparison.
            Bik3EEprom indietro = Bik3Class.Downgrade_BIK3_V2_V1(v2);
            Assert.Equal(98, v2.oc[4].oc_fisico.IntValue);
            v1.oc[4].oc_fisico.IntValue = 0xFF;
            v1.oc[4].settori.IntValue = 0xFF;
            Assert.Equal(v1.ToByteArray(), indietro.ToByteArray());

            new Bik3Class().Init(Ambiente(163, 256));
            CaptureEEprom c1 = (CaptureEEprom)Bik3Class.GetEEpromCapture(163, 256);
            c1.versione_eep.major.IntValue = 1;
            BITMAP8.SetAsciiString(c1.stringhe.zona[127], "ULTIMA");
            CaptureEEpromV2 c2 = Bik3Class.UpgradeEEprom_CAPTURE_V1_V2(c1);
            // The Capture pair round-trips unchanged, including the string of zone 127, the last
            // of 128.
            Assert.Equal(c1.ToByteArray(), Bik3Class.Downgrade_CAPTURE_V2_V1(c2).ToByteArray());
        }

        [Fact]
        public void Moduli_DOM_dei_banchi_e_blocchi_di_regole_nell_immagine_v2()
        {
            Bik3EEpromV2 e = (Bik3EEpromV2)Bik3Class.GetEEpromCapture(162, 512);
            e.DOM_banchi[1].IntValue = 3;
            e.oc[5].oc_fisico.IntValue = e.getOcFisicoFromBancoModIndex(1, 4);
            e.oc[6].oc_fisico.IntValue = 95;
            // Bank 1 holds satellite 3; satellite 0 is in no bank, so the result is -1.
            Assert.Equal(1, e.GetBancoIdFromSat(3));
            Assert.Equal(-1, e.GetBancoIdFromSat(0));
            // Output 6, at physical 95, is not on a DOM module, so only output 5 is listed.
            Assert.Equal(new[] { 5 }, e.getDomOcIndexArray());
            Assert.Equal(36, e.getDomOcIndex(5));
            // The module set with getOcFisicoFromBancoModIndex(1, 4) is found here as bank 2,
            // module 4.
            Assert.Equal(5, e.getDomOcByBancoModulo(2, 4));
            Assert.Equal(4, e.getModuloIndexFromOcFisico(e.oc[5].oc_fisico.IntValue));

            e.LoadInternalBSlotList();
            // A new image has 32 empty rule lists.
            Assert.Equal(32, e._internaBSlotList.Count);
            Assert.All(e._internaBSlotList, l => Assert.Empty(l));
            e._internaBSlotList[0].Add(new Bik3EEpromV2._InternalDomSlotObj() { oplogic = 1, sel = 0x01, obj = 4 });
            e._internaBSlotList[0].Add(new Bik3EEpromV2._InternalDomSlotObj());
            e._internaBSlotList[2].Add(new Bik3EEpromV2._InternalDomSlotObj() { sel = 0x12, obj = 0x071E });
            e.SaveInternalBSlotList();

            Bik3EEpromV2 f = (Bik3EEpromV2)Bik3Class.GetEEpromCapture(162, 512);
            f.FromByteArray(e.ToByteArray(), 0);
            f.LoadInternalBSlotList();
            // After saving and copying the bytes, list 0 comes back with one entry: the entry
            // added with default values is not read back.
            Assert.Equal(new[] { 1, 0, 1 }, f._internaBSlotList.Take(3).Select(l => l.Count));
            Assert.Equal(new[] { 1, 1, 4 }, new[] { f._internaBSlotList[0][0].oplogic, f._internaBSlotList[0][0].sel, f._internaBSlotList[0][0].obj });
            Assert.Equal(0x071E, f._internaBSlotList[2][0].obj);
        }

        private static bool Allinea(ActiveForm form, ctrlSyncEEprom.SyncOperations operazione, CentraleSuPty centrale)
        {
            bool? esito = null;
            // Each call gets its own SerialConnection to the pseudo-terminal; Terminato reports
            // the outcome.
            form.AvviaSync(operazione, new SerialConnection(centrale.Porta, 9600)).Terminato += r => esito = r;
            // The loop polls up to 1200 times at 50 ms, so about 60 seconds; a timeout leaves
            // esito null and returns false.
            for (int i = 0; i < 1200 && esito == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return esito == true;
        }

        [Fact]
        public void ActiveForm_invia_l_immagine_alla_centrale_e_la_rilegge_con_lo_stesso_CRC_globale()
        {
            Bik3Class bik3 = new Bik3Class();
            bik3.Init(Ambiente(162, 512));
            ActiveForm form = (ActiveForm)bik3.GetActiveForm();
            form.Show();
            Bik3EEpromV2 e = (Bik3EEpromV2)bik3.Eeprom;
            BITMAP8.SetAsciiString(e.stringhe.centrale, "DA INVIARE");
            e.DOM_banchi[0].IntValue = 2;
            byte[] inviata = e.ToByteArray();
            using (CentraleSuPty centrale = new CentraleSuPty("-tipo 162 -versione 512 -cliente " + CLIENTE))
            {
                Assert.True(Allinea(form, ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, centrale));
                // The download wrote exactly the local bytes into the panel's memory file.
                Assert.Equal(inviata, File.ReadAllBytes(Path.Combine(centrale.Cartella, "centrale.bin")));
                BITMAP8.SetAsciiString(e.stringhe.centrale, "CAMBIATA");
                e.DOM_banchi[0].IntValue = 0;
                Assert.True(Allinea(form, ctrlSyncEEprom.SyncOperations.SYNC_UPLOAD, centrale));
                // The upload reads the panel back, overwriting the local changes with the image
                // sent before.
                Assert.Equal(inviata, e.ToByteArray());
            }
            // After the sync, last_save_crc holds the image's global CRC, and Close returns true
            // without a box to answer.
            Assert.Equal(e.GetGCRC(), Bik3Class.last_save_crc);
            Assert.True(bik3.Close());
            form.Close();
        }
    }
}
