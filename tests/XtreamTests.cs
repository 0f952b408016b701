/*
 * Tests for the Xtream library covering four areas: saving an EEPROM image to the database and
 * loading it back, satellite terminal and zone address rules, and sending an image to a simulated
 * centrale and reading it back. `Programmata` builds the programmed image that the save and sync
 * tests share. `Attendi` pumps the Windows Forms message loop until a sync control reports its
 * result.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xtream;
using Xtream.Class;
using Xtream.EEprom;
using Xunit;

namespace Tests
{
    public class XtreamTests
    {
        /// <summary>
        /// The same customer code is used to save the image and to start the simulated centrale.
        /// </summary>
        private const int CLIENTE = 4321;

        /// <summary>
        /// A 640-zone image with its last zone, user and number programmed.
        /// </summary>
        private static XtreamEEprom Programmata(string nome)
        {
            // Each programmed value is later compared through the whole byte image and, for the
            // zone name and user code, decoded back field by field.
            XtreamEEprom e = XtreamClass.GetEEpromXtream(117, 512);
            e.dati_zona[639].zona_fisica.IntValue = GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Scheda, 32, 64, false);
            BITMAP8.SetAsciiString(e.stringhe_person.zona[639], nome);
            e.zone_settori[63][79].SetAt(7, true);
            BITMAP8.SetCrossNibbleNumericString(e.codici_utente.utente[511].cifre, "654321");
            e.parametriUtente[511].settori.SetAt(63, true);
            BITMAP8.SetCrossNibbleNoPAdNumericString(e.ntel[63].numero, "0123456789");
            e.eventi_ntel.eventi_gsm[7].SetAt(7, true);
            return e;
        }

        [Fact]
        public void Immagine_salvata_sul_database_e_caricata_da_Init_o_il_default()
        {
            // With no saved image, Init falls back to a default recognisable by its description.
            MainParameters mp = Bik3Tests.Ambiente(117, 512);
            XtreamClass xtream = new XtreamClass();
            xtream.Init(mp);
            Assert.Equal("PROGRAMMAZIONE NON PRESENTE", xtream.Eeprom.__DESCRIZIONE);

            XtreamEEprom e = Programmata("ULTIMA ZONA");
            Assert.True(e.SaveToDB(CLIENTE, 117, 512, "salvata"));
            // A new instance is needed so that Init reads the image just saved instead of reusing
            // the one already loaded.
            xtream = new XtreamClass();
            xtream.Init(mp);
            XtreamEEprom caricata = (XtreamEEprom)xtream.Eeprom;
            // The whole-image comparison is done first, then individual fields confirm that
            // decoding returns what was written.
            Assert.Equal(e.ToByteArray(), caricata.ToByteArray());
            Assert.Equal("ULTIMA ZONA", BITMAP8.GetAsciiString(caricata.stringhe_person.zona[639]).Trim());
            Assert.Equal("654321", BITMAP8.GetCrossNibbleNumericString(caricata.codici_utente.utente[511].cifre));
            Assert.Equal(512, caricata.__VERSIONE_EEPROM);
            Assert.IsType<Xtream.Windows.ActiveForm>(xtream.GetActiveForm());
            Assert.True(xtream.Close());

            // Changing a field after loading makes Close prompt. Answering No makes Close return
            // false.
            caricata.tempi_zone.entrata1.IntValue = 44;
            Assert.False(Bik3Tests.ConRisposta(DialogResult.No, () => xtream.Close()));
        }

        [Fact]
        public void I_morsetti_doppi_di_un_satellite_radio_sono_i_suoi_sensori_e_ogni_zona_ha_un_indirizzo_suo()
        {
            // Satellite type 9 enables 64 terminals, and its double terminal 33 maps to sensor 1.
            // Type 20 gives null.
            Satellite radio = Satellite.GetSatellite(9);
            Assert.Equal(64, radio.GetMorsettiAbilitati().Length);
            Assert.True(radio.IsDoppio(33));
            Assert.Equal(1, radio.GetNumeroSensore(33));
            Assert.Equal(0, Satellite.GetSatellite(1).GetNumeroSensore(3));
            Assert.Null(Satellite.GetSatellite(20));
            Assert.False(new TIPO_SAT_CENATRALE().IsBase(9));

            // Changing the position, the flag or the first number each gives a different address.
            int scheda = GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Scheda, 1, 1, false);
            Assert.NotEqual(scheda, GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Perif, 1, 1, false));
            Assert.NotEqual(scheda, GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Scheda, 1, 1, true));
            Assert.NotEqual(scheda, GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Scheda, 2, 1, false));
            Assert.NotEqual(65535, GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Wireless, 63, 64, true));
        }

        [Fact]
        public void ctrlSyncEEprom_invia_l_immagine_alla_centrale_con_lo_stesso_CRC_globale_e_ActiveForm_la_rilegge()
        {
            XtreamClass xtream = new XtreamClass();
            xtream.Init(Bik3Tests.Ambiente(117, 512));
            Xtream.Windows.ActiveForm form = (Xtream.Windows.ActiveForm)xtream.GetActiveForm();
            // The form must exist and be shown before `AvviaSync` is called on it later.
            form.Show();
            XtreamEEprom e = Programmata("DA INVIARE");
            // These bytes are captured before sending, then compared with both the centrale's
            // stored file and the uploaded image.
            byte[] inviata = e.ToByteArray();
            using (CentraleSuPty centrale = new CentraleSuPty("-tipo 117 -versione 512 -cliente " + CLIENTE))
            {
                bool? esito = null;
                Xtream.Windows.Panels.ctrlSyncEEprom sync = new Xtream.Windows.Panels.ctrlSyncEEprom(
                    Xtream.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, e, new ProtocolloA4(new SerialConnection(centrale.Porta, 9600)));
                // `esito` stays null until `Terminato` fires, which is what `Attendi` polls for.
                sync.Terminato += r => esito = r;
                Form host = new Form();
                host.Controls.Add(sync);
                host.Show();
                Attendi(() => esito != null);
                host.Close();
                Assert.True(esito);
                // The simulated centrale stores the received image as `centrale.bin` in its
                // folder.
                Assert.Equal(inviata, File.ReadAllBytes(Path.Combine(centrale.Cartella, "centrale.bin")));

                // Resetting `esito` keeps the second wait from seeing the download's result.
                esito = null;
                form.AvviaSync(Xtream.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_UPLOAD, new SerialConnection(centrale.Porta, 9600)).Terminato += r => esito = r;
                Attendi(() => esito != null);
                Assert.True(esito);
                // After the upload, the loaded image matches the bytes that were downloaded.
                Assert.Equal(inviata, xtream.Eeprom.ToByteArray());
            }
            // The static `last_save_crc` must match the global CRC of the image now held.
            Assert.Equal(xtream.Eeprom.GetGCRC(), XtreamClass.last_save_crc);
            Assert.True(xtream.Close());
            form.Close();
        }

        /// <summary>
        /// Polls up to 1200 times at 50 ms, about 60 seconds, pumping UI events so handlers can
        /// run. On timeout it returns silently and the caller's assertion on `esito` fails.
        /// </summary>
        internal static void Attendi(System.Func<bool> fatto)
        {
            for (int i = 0; i < 1200 && !fatto(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
