/*
 * Tests the Raptor library in two ways: an image saved to the database and loaded by Init, and the
 * sync control sending and reading that image and the radio sensor models with the panel.
 * Programmata builds the same image for both tests. It touches the last zone, sensor repeater,
 * siren sectors and model bytes, so a round trip reaches the far end of those arrays.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using CoreLib.EEProm;
using Raptor;
using Raptor.Class;
using Raptor.EEprom;
using Xunit;

namespace Tests
{
    public class RaptorTests
    {
        /// <summary>
        /// Used both for saving to the database and as the panel's -cliente.
        /// </summary>
        private const int CLIENTE = 4321;

        /// <summary>
        /// An image with its last wireless zone, sensor repeater, siren sectors and models programmed.
        /// </summary>
        private static RaptorEEprom Programmata(string nome)
        {
            RaptorEEprom e = RaptorClass.GetEEpromRaptor(177, 512);
            e.zona[124].zona_fisica.IntValue = GestoreZone.GetIndirizzoFisico(GestoreZone.PosizioniZona.Sensore, 0, 128, false);
            BITMAP8.SetAsciiString(e.stringhe.zona[124], nome);
            e.rip_sensoriR[127].IntValue = 2;
            e.sirwl_settori[1].SetAt(7, true);
            // InitDatiSensori runs before the model array is read. Bytes 127 and 129 are then
            // changed and the array written back.
            e.InitDatiSensori();
            byte[] modelli = e.GetDatiSensoriAsArray();
            modelli[127] = 5;
            modelli[129] = 193;
            e.SetDatiSensoriAsArray(modelli);
            return e;
        }

        [Fact]
        public void Immagine_salvata_sul_database_e_caricata_da_Init()
        {
            MainParameters mp = Bik3Tests.Ambiente(177, 512);
            RaptorEEprom e = Programmata("ULTIMA ZONA");
            Assert.Equal(128, e.zona.Length);
            // 22528 + 144 is the byte count expected for a 512 image.
            Assert.Equal(22528 + 144, e.ByteCount);
            Assert.True(e.SaveToDB(CLIENTE, 177, 512, "salvata"));

            RaptorClass raptor = new RaptorClass();
            raptor.Init(mp);
            RaptorEEprom caricata = (RaptorEEprom)raptor.Eeprom;
            Assert.Equal(e.ToByteArray(), caricata.ToByteArray());
            Assert.Equal("ULTIMA ZONA", BITMAP8.GetAsciiString(caricata.stringhe.zona[124]).Trim());
            Assert.Equal(e.GetDatiSensoriAsArray(), caricata.GetDatiSensoriAsArray());
            Assert.IsType<Raptor.Windows.ActiveForm>(raptor.GetActiveForm());
            // Closing right after loading, with no change, is expected to succeed without a
            // question.
            Assert.True(raptor.Close());

            caricata.sirwl_settori[0].SetAt(1, true);
            // After a change, Close asks a question. Answered No, it must return false.
            Assert.False(Bik3Tests.ConRisposta(DialogResult.No, () => raptor.Close()));
        }

        [Fact]
        public void ctrlSyncEEprom_invia_l_immagine_alla_centrale_con_lo_stesso_CRC_globale_e_i_modelli_radio_passano_dall_area_della_centrale()
        {
            RaptorClass raptor = new RaptorClass();
            raptor.Init(Bik3Tests.Ambiente(177, 512));
            Raptor.Windows.ActiveForm form = (Raptor.Windows.ActiveForm)raptor.GetActiveForm();
            form.Show();
            RaptorEEprom e = Programmata("DA INVIARE");
            byte[] inviata = e.ToByteArray();
            // 144 bytes repeating 0 to 6, written as the panel's sensori.bin. Data read from the
            // panel can then be told apart from the programmed models.
            byte[] inCentrale = Enumerable.Range(0, 144).Select(i => (byte)(i % 7)).ToArray();
            using (CentraleSuPty centrale = new CentraleSuPty("-tipo 177 -versione 512 -cliente " + CLIENTE, d => File.WriteAllBytes(d + "/sensori.bin", inCentrale)))
            {
                bool? esito = null;
                // The download control sends e over its own connection. It is hosted in a shown
                // form, and Terminato reports the result.
                Raptor.Windows.Panels.ctrlSyncEEprom sync = new Raptor.Windows.Panels.ctrlSyncEEprom(
                    Raptor.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_DOWNLOAD, e, new ProtocolloA4(new SerialConnection(centrale.Porta, 9600)));
                sync.Terminato += r => esito = r;
                Form host = new Form();
                host.Controls.Add(sync);
                host.Show();
                XtreamTests.Attendi(() => esito != null);
                host.Close();
                Assert.True(esito);
                Assert.Equal(inviata, File.ReadAllBytes(Path.Combine(centrale.Cartella, "centrale.bin")));

                esito = null;
                // The upload run through the form must fill raptor.Eeprom with the image just
                // sent.
                form.AvviaSync(Raptor.Windows.Panels.ctrlSyncEEprom.SyncOperations.SYNC_UPLOAD, new SerialConnection(centrale.Porta, 9600)).Terminato += r => esito = r;
                XtreamTests.Attendi(() => esito != null);
                Assert.True(esito);
                Assert.Equal(inviata, raptor.Eeprom.ToByteArray());

                using (SerialConnection sc = new SerialConnection(centrale.Porta, 9600))
                {
                    ProtocolloA4 pa4 = new ProtocolloA4(sc);
                    Assert.Equal(1, ConnectionsTests.Connetti(pa4, CLIENTE, 177, 512, 0, 0));
                    Assert.True(pa4.GetUserArea2(out Dictionary<int, int> aree, 8));
                    // The panel's sensor areas must have the same keys as the image's.
                    Assert.Equal(e.GetDatiSensori().Keys, aree.Keys);
                    // Reading those areas and storing them as Raptor data must give back
                    // inCentrale.
                    new ProtocolloA4.ReciveData(pa4, 3000, true, aree, null, null, null).GetSyncResult(out Dictionary<int, byte[]> letti, out ReciveStatus stato);
                    e.SetDatiSensoriRaptor(letti);
                    Assert.Equal(inCentrale, e.GetDatiSensoriRaptorAsArray());

                    Dictionary<int, int> rifiutati = null;
                    // Sends the image's models. The callback reports refused areas, expected none,
                    // and sensori.bin must then hold the models.
                    new ProtocolloA4.SendData(pa4, 3000, true, e.GetDatiSensori(), null, (n, s) => rifiutati = n, null);
                    Assert.Empty(rifiutati);
                    Assert.Equal(e.GetDatiSensoriAsArray(), File.ReadAllBytes(Path.Combine(centrale.Cartella, "sensori.bin")));
                }
            }
            // The CRC recorded at the last save must equal the current image's global CRC.
            Assert.Equal(raptor.Eeprom.GetGCRC(), RaptorClass.last_save_crc);
            Assert.True(raptor.Close());
            form.Close();
        }
    }
}
