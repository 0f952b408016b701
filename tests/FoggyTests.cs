/*
 * Tests the FOGGY library against a panel reached through CentraleSuPty: the image file and its
 * segment CRCs, versions kept in the database, authentication, sending and receiving a programme,
 * and the event history. Each panel test builds its environment with Bik3Tests.Ambiente and starts
 * CentraleSuPty from the FOGGY arguments. It then calls Collega, which sets the static
 * FoggyClass.fsp that FoggyClass calls and the panels use afterwards. Dialoghi answers the modal
 * dialogs the tested code opens, from a WinForms timer. Campo and Invoca reach private controls
 * and handlers through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvaTix.QDB3;
using CoreLib.CentraleLIB;
using CoreLib.Connections;
using CoreLib.EEProm;
using Foggy;
using Foggy.EEprom;
using Foggy.Windows.Panels;
using Xunit;

namespace Tests
{
    public class FoggyTests
    {
        /// <summary>
        /// Tests append -cliente themselves, so they decide whether it matches the environment's
        /// customer. -accesso and -programmazione equal the codes Collega sets. eventi.txt is the
        /// file the history test writes into the folder.
        /// </summary>
        private const string FOGGY = "-tipo 998 -versione 0 -dimensione 129 -indirizzo 64 -accesso 1111 -programmazione 2222 -dispositivi 4,0,4 -eventi eventi.txt";

        /// <summary>
        /// Sets a few non-default fields (language, phone 5, one RTC event bit, one key bit), so a
        /// round trip compares more than an all-default image.
        /// </summary>
        static FoggyEEprom EEpromDiProva()
        {
            FoggyEEprom ee = new FoggyEEprom();
            ee.lingua.FromInt(2);
            BITMAP8.SetNibbleNumericString(ee.num_tel[5], "3331234567");
            ee.eventi_ntel.rtc.SetAt(5, true);
            ee.tcm.tasti[15].SetAt(3, true);
            return ee;
        }

        /// <summary>
        /// FoggyClass opened for the customer with the link to the stand-in as its current unit 0
        /// and the stand-in's codes.
        /// </summary>
        static SerialConnection Collega(CentraleSuPty c, MainParameters mp)
        {
            new FoggyClass().Init(mp);
            SerialConnection sc = new SerialConnection(c.Porta, 9600);
            // Fails the test at once if the port cannot be opened, before any protocol object is
            // built on it.
            Assert.True(sc.Connect());
            // fsp is static and shared by every FoggyClass call and panel, so each call to Collega
            // replaces the one set before.
            FoggyClass.fsp = new ProtocolloA4.FogSystemProtocol(new ProtocolloA4(sc), 0);
            // These are the same codes as -accesso and -programmazione in FOGGY, so authentication
            // passes unless a test changes them.
            FoggyClass.SetCodiciAccesso(1111, 2222);
            // Returned so the caller's using disposes the link before the CentraleSuPty declared
            // in the outer using.
            return sc;
        }

        /// <summary>
        /// Runs azione answering risposta to each dialog it opens; returns how many opened.
        /// </summary>
        static int Dialoghi(DialogResult risposta, Action azione)
        {
            int aperti = 0;
            // A WinForms timer ticks through the message loop, and a modal dialog runs its own
            // loop. So the handler still runs while azione is blocked inside ShowDialog.
            Timer t = new Timer() { Interval = 100 };
            t.Tick += delegate
            {
                // Only modal forms still without a result are handled. Setting DialogResult closes
                // the form on its next loop pass, and the filter keeps a form that is waiting to
                // close from being counted twice. ToList copies the list before forms leave it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.DialogResult == DialogResult.None).ToList())
                {
                    aperti++;
                    f.DialogResult = risposta;
                }
            };
            t.Start();
            azione();
            // Stopped once azione returns, so dialogs opened later are not answered.
            t.Stop();
            return aperti;
        }

        static object Campo(object o, string nome)
        {
            // Reads an instance field, public or private, declared on the runtime type. An unknown
            // name makes GetField return null and the call throw NullReferenceException.
            return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static void Invoca(object o, string metodo, params object[] argomenti)
        {
            // Finds only non-public instance methods, so a public name gives null and a
            // NullReferenceException. argomenti must match the handler's parameters, as (sender,
            // EventArgs).
            o.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, argomenti);
        }

        [Fact]
        public void Immagine_su_file_e_CRC_dei_segmenti_fino_all_ultimo_byte()
        {
            FoggyEEprom ee = EEpromDiProva();
            byte[] img = ee.ToByteArray();
            Assert.Equal(129, img.Length);
            string prg = Path.GetTempFileName();
            // Saving and then loading into a fresh object must give back the same 129 bytes.
            Assert.True(ee.SaveToFile(prg));
            FoggyEEprom letta = new FoggyEEprom();
            Assert.True(letta.LoadFromFile(prg));
            Assert.Equal(img, letta.ToByteArray());
            Assert.Equal("3331234567", BITMAP8.GetNibbleNumericString(letta.num_tel[5]).Trim());
            // A 10-byte file is too short for the image. LoadFromFile must return false and leave
            // the bytes loaded before untouched.
            File.WriteAllBytes(prg, new byte[10]);
            Assert.False(letta.LoadFromFile(prg));
            Assert.Equal(img, letta.ToByteArray());

            // 129 bytes in segments of 64: the last byte has a segment of its own
            var prima = ee.GetSegmentInfo(64);
            // Only filler changes. So segment 1's CRC must stay the same, and segment 2's must
            // become the CRC16 of that single byte. This holds only if filler is the 129th byte:
            // 64 + 64 bytes, then 1.
            ee.creditosim.filler.FromInt(0x55);
            var dopo = ee.GetSegmentInfo(64);
            Assert.Equal(3, dopo.Count);
            Assert.Equal(prima[1], dopo[1]);
            Assert.Equal((ushort)EEProm.CalcolaCRC16(new byte[] { 0x55 }, 0, 1), dopo[2]);
        }

        [Fact]
        public void Database_rilegge_la_piu_recente_del_cliente_e_della_versione()
        {
            MainParameters mp = Bik3Tests.Ambiente(998, 0);
            FoggyEEprom ee = EEpromDiProva();
            // Two saves for the same customer, type and version. Then one for customer + 1 and one
            // for version 1. LoadFromDB_Last must skip both of these and return "seconda", with
            // language 3.
            Assert.True(ee.SaveToDB(mp.CodiceCliente, 998, 0, "prima"));
            // Keeps the saves more than a second apart, so the later one is newer even when times
            // are stored to the second.
            System.Threading.Thread.Sleep(1100);
            ee.lingua.FromInt(3);
            Assert.True(ee.SaveToDB(mp.CodiceCliente, 998, 0, "seconda"));
            Assert.True(new FoggyEEprom().SaveToDB(mp.CodiceCliente + 1, 998, 0, "altro cliente"));
            System.Threading.Thread.Sleep(1100);
            Assert.True(new FoggyEEprom().SaveToDB(mp.CodiceCliente, 998, 1, "versione 1"));

            FoggyEEprom letta = new FoggyEEprom();
            Assert.True(letta.LoadFromDB_Last(mp.CodiceCliente, 998, 0));
            Assert.Equal(ee.ToByteArray(), letta.ToByteArray());
            Assert.Equal("seconda", letta.__DESCRIZIONE);
            // GetLastVersion takes only customer and type, so the version-1 save makes it 1.
            Assert.Equal(1, EEProm.GetLastVersion(mp.CodiceCliente, 998));
        }

        [Fact]
        public void Autenticazione_codice_account_errato_forzato_e_codici_ricordati()
        {
            MainParameters mp = Bik3Tests.Ambiente(998, 0);
            // -cliente 99 differs from the environment's customer, so the account check is
            // expected to fail.
            using (CentraleSuPty c = new CentraleSuPty(FOGGY + " -cliente 99"))
            using (SerialConnection sc = Collega(c, mp))
            {
                // Written by Init. The customer code is padded to six digits, e.g. 42 gives
                // 000042.
                Assert.Equal("FOGGY -  Codice cliente: " + mp.CodiceCliente.ToString("000000"), mp.LblTitleBar.Text);
                Assert.Equal(-2, FoggyClass.fsp.EffettuaAutenticazione(mp.CodiceCliente, 1111, 2222));
                // "Codice Account errato. Forzarlo?" Yes, then the confirmation
                Assert.Equal(2, Dialoghi(DialogResult.Yes, () => Assert.False(FoggyClass.EffettuaAutenticazione())));
                // Once the account has been forced, the same call succeeds with no dialog to
                // answer.
                Assert.True(FoggyClass.EffettuaAutenticazione());
                Assert.True(FoggyClass.EnsureConnection(0));
                // -4 comes from a wrong access code, 1112 against 1111, with the account now
                // accepted.
                Assert.Equal(-4, FoggyClass.fsp.EffettuaAutenticazione(mp.CodiceCliente, 1112, 2222));

                // the accepted codes are stored and the next FOGGY window proposes them
                FoggyClass.SetCodiciAccesso(0, 0);
                // The codes were cleared to 0 first. So 1111 and 2222 read after this Init must
                // come from storage, not from the earlier SetCodiciAccesso.
                FoggyClass foggy = new FoggyClass();
                foggy.Init(mp);
                Assert.Equal(1111, FoggyClass.GetCodiceAccesso());
                Assert.Equal(2222, FoggyClass.GetCodiceProgrammazine());
                Assert.True(foggy.Close());
                // Closing the window is expected to drop the serial link Collega opened.
                Assert.False(sc.IsConnected);
            }
        }

        [Fact]
        public void Programmazione_inviata_e_riletta_con_CRC_globale()
        {
            MainParameters mp = Bik3Tests.Ambiente(998, 0);
            using (CentraleSuPty c = new CentraleSuPty(FOGGY + " -cliente " + mp.CodiceCliente))
            using (Collega(c, mp))
            {
                Assert.True(FoggyClass.EffettuaAutenticazione());
                CtrlProgrammaEE ctrl = new CtrlProgrammaEE();
                // The control's own image is read by reflection, so the test sees what the UI
                // edits write into it.
                FoggyEEprom ee = (FoggyEEprom)Campo(ctrl, "eeprom");
                ComboBox lingua = (ComboBox)Campo(ctrl, "cmbLingua");
                Assert.Equal("FIAMMINGO", lingua.Items[2].ToString());
                lingua.SelectedIndex = 2;
                ((ListBox)Campo(ctrl, "lstNumTel")).SelectedIndex = 1;
                ((TextBox)Campo(ctrl, "txtNumTel")).Text = "0212345678";
                // Combo index 2 (FIAMMINGO) is stored as language 3, the index plus one.
                Assert.Equal(3, ee.lingua.IntValue);
                // Read with the cross-nibble form, unlike the plain nibble form used in the file
                // test.
                Assert.Equal("0212345678", BITMAP8.GetCrossNibbleNumericString(ee.num_tel[1]));
                byte[] inviata = ee.ToByteArray();

                // Sending answers one OK dialog. Afterwards centrale.bin in CentraleSuPty's folder
                // must equal the image, and the log table must hold exactly one row with it in
                // Base64.
                Assert.Equal(1, Dialoghi(DialogResult.OK, () => Invoca(ctrl, "btnSend_Click", null, EventArgs.Empty)));
                Assert.Equal(inviata, File.ReadAllBytes(Path.Combine(c.Cartella, "centrale.bin")));
                using (QDB db = new QDB())
                {
                    db.SetQuery("select EEprom from log_eeprom_centrali");
                    Assert.Single(db.GetDataTable().Rows);
                    Assert.Equal(Convert.ToBase64String(inviata), db.GetRecordString(0, "EEprom"));
                }

                // Changing the language after the send makes the receive visible. Reading back
                // must restore the sent bytes and move the combo back to index 2.
                ee.lingua.FromInt(1);
                Assert.Equal(1, Dialoghi(DialogResult.OK, () => Invoca(ctrl, "btnRecive_Click", null, EventArgs.Empty)));
                Assert.Equal(inviata, ee.ToByteArray());
                Assert.Equal(2, lingua.SelectedIndex);
            }
        }

        [Fact]
        public void Storico_scarica_N_eventi_e_li_descrive_dal_file_di_lingua()
        {
            MainParameters mp = Bik3Tests.Ambiente(998, 0);
            // TT selects the TT.foggy.eventi.lng file written next, in Languages under the current
            // directory.
            mp.GestoreLingua.language_id = "TT";
            string lingue = Path.Combine(Directory.GetCurrentDirectory(), "Languages");
            Directory.CreateDirectory(lingue);
            // The file defines ALLARME as 0x02 and has description lines for ALLARME and for 7;1.
            // There is no line for type 9.
            File.WriteAllText(Path.Combine(lingue, "TT.foggy.eventi.lng"),
                "#define ALLARME 0x02\n#ifdef JALRANEX\nALLARME;;;;;Allarme zona %zpu\n7;1;;;;Guasto %evCod2 aux %aux\n");
            // Four events. The last five fields of each show as date and time, e.g. 5;6;24;10;30
            // as "05/06/24  10 : 30".
            Action<string> eventi = cartella => File.WriteAllLines(Path.Combine(cartella, "eventi.txt"), new[]
            {
                "2;0;1;4;0;0;2;5;6;24;10;30", "7;1;0;0;9;0;0;5;6;24;10;31", "9;9;9;9;9;0;0;5;6;24;10;32", "2;0;0;0;0;0;0;5;6;24;10;33",
            });
            using (CentraleSuPty c = new CentraleSuPty(FOGGY + " -cliente " + mp.CodiceCliente, eventi))
            using (Collega(c, mp))
            {
                Assert.True(FoggyClass.EffettuaAutenticazione());
                pnlStoricoEventi pnl = new pnlStoricoEventi();
                Invoca(pnl, "LoadCmbPeriferiche");
                ComboBox cmb = (ComboBox)Campo(pnl, "cmbSensore");
                Assert.Equal(new[] { "FOGGY 1", "FOGGY 3" }, cmb.Items.Cast<object>().Select(i => i.ToString()));

                ((NumericUpDown)Campo(pnl, "numEventi")).Value = 3;
                // Asking for 3 of the 4 events must open no dialog and give 3 grid rows.
                Assert.Equal(0, Dialoghi(DialogResult.OK, () => Invoca(pnl, "btnDownloadEvent_Click", null, EventArgs.Empty)));
                DataGridView dg = (DataGridView)Campo(pnl, "dgEventi");
                Assert.Equal(3, dg.Rows.Count);
                Assert.Equal("05/06/24  10 : 30", dg["dg_eventi_data", 0].Value);
                Assert.Equal("Allarme zona 261", dg["dg_eventi_tipo", 0].Value);
                Assert.Equal("Guasto 002 aux 10", dg["dg_eventi_tipo", 1].Value);
                // Type 9 has no line in the language file, so a raw text starting "Evt1=9 ;" is
                // expected.
                Assert.StartsWith("Evt1=9 ;", (string)dg["dg_eventi_tipo", 2].Value);

                // the phone icon lists the numbers the event was reported to (tel bit 1)
                Invoca(pnl, "dgEventi_CellContentClick", dg, new DataGridViewCellEventArgs(dg.Columns["dg_eventi_tel"].Index, 0));
                // The form the click opened. It is closed here so it does not outlive the test.
                Form telefoni = (Form)Campo(pnl, "frmET");
                Assert.Equal(new[] { "Telefono 2" }, ((ListBox)telefoni.Controls["lstTelefoni"]).Items.Cast<string>());
                telefoni.Close();
            }
        }
    }
}
