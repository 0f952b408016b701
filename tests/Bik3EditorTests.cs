/*
 * These tests exercise the panel-162 programming editor from end to end. They cover the zone and
 * output address helpers, the online bitmap sync against a simulated panel on a pseudo-terminal,
 * the radio firmware update window, several dialogs, and the tabbed editor control. The tests
 * share a few helpers. Avvia builds a Bik3Class on a fresh database. ApriEditor opens the editor
 * the way ActiveForm does, and Scheda switches its tabs. Trova finds controls by name, and Attendi
 * pumps the message loop until a condition holds. Finestre answers modal windows from a UI timer,
 * so code that opens them does not block the test thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bik3;
using Bik3.Class;
using Bik3.EEprom;
using Bik3.Windows;
using Bik3.Windows.Panels;
using CalvaTix;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using CoreLib.Connections;
using CoreLib.EEProm;
using Xunit;
using PosizioniZona = Bik3.Class.GestoreZone.PosizioniZona;
using PosizioniOc = Bik3.Class.GestoreOc.PosizioniOc;

namespace Tests
{
    public class Bik3EditorTests
    {
        /// <summary>
        /// These are the arguments for CentraleSuPty, and some tests append their own options to
        /// them. The tipo, versione and cliente values match the 42/162/256 that the tests pass to
        /// Connetti, Avvia and the database calls, so every side names the same customer and panel.
        /// </summary>
        private const string CENTRALE = "-tipo 162 -versione 256 -dimensione 16384 -cliente 42";

        /// <summary>
        /// Bik3Class.Init for customer 42's panel 162 on a new database (so the default image);
        /// porta is the serial port init.xml names.
        /// </summary>
        private static Bik3Class Avvia(string porta = "")
        {
            // Only the database, log, language, skin and title label are reused from Ambiente;
            // customer 42 replaces Ambiente's own customer code.
            MainParameters a = Bik3Tests.Ambiente(162, 256);
            string xml = Path.GetTempFileName();
            // The temporary XML file holds only Connessione/Porta, so the port Init reads is
            // exactly porta, and the default leaves it empty.
            File.WriteAllText(xml, "<?xml version=\"1.0\"?><root><Connessione><Porta>" + porta + "</Porta></Connessione></root>");
            Bik3Class bik3 = new Bik3Class();
            bik3.Init(new MainParameters(42, 162, 256, a.GestoreLog, a.GestoreLingua, a.GestoreSkin, new QXml(xml), a.LblTitleBar, ".\\Config\\"));
            // as a panel's default image has it: the fire data count within its track bar's 5..35
            ((Bik3EEprom)bik3.Eeprom).fire.i_sensori.FromInt(5);
            return bik3;
        }

        /// <summary>
        /// Controls.Find with true searches every descendant, and Single throws when no control or
        /// more than one control has the name, so a renamed or duplicated control fails right here.
        /// </summary>
        private static T Trova<T>(Control dove, string nome) where T : Control
        {
            return (T)dove.Controls.Find(nome, true).Single();
        }

        /// <summary>
        /// The loop checks fatto, then pumps Windows messages and sleeps 50 ms, so timers, form
        /// events and calls marshalled to the UI thread can run. After secondi seconds (20 by
        /// default) it stops and asserts fatto one last time, so a timeout fails the test instead
        /// of hanging it.
        /// </summary>
        private static void Attendi(Func<bool> fatto, int secondi = 20)
        {
            for (DateTime fine = DateTime.Now.AddSeconds(secondi); !fatto() && DateTime.Now < fine;)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(fatto());
        }

        /// <summary>
        /// Answers the modal windows the code opens: message boxes are closed (their captions
        /// kept), FrmInsertCode gets codice twice and OK.
        /// </summary>
        private sealed class Finestre : IDisposable
        {
            /// <summary>
            /// This holds the captions of the closed message boxes, in the order the timer saw
            /// them.
            /// </summary>
            public readonly List<string> Messaggi = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread whenever a message loop runs, including
            /// the loop of a modal dialog. That is how it reaches windows opened while the test
            /// thread is blocked inside them.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public Finestre(string codice = "")
            {
                timer.Tick += delegate
                {
                    // OpenForms is copied to a list first, because closing a form changes that
                    // collection while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            Messaggi.Add(f.Text);
                            f.Close();
                        }
                        else if (f is FrmInsertCode)
                        {
                            ((FrmInsertCode)f).txtCode1.Text = codice;
                            ((FrmInsertCode)f).txtCode2.Text = codice;
                            ((FrmInsertCode)f).btnOk.PerformClick();
                        }
                };
                // The timer runs from construction until Dispose, so it covers the whole using
                // block.
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void GestoreZone_e_GestoreOc_portano_un_posto_all_indirizzo_e_ritorno()
        {
            // Worked cases: a satellite address is modulo*32 + morsetto - 1, so module 8 terminal
            // 17 gives 256 + 16 = 272. A keypad address is 288 + (modulo-1)*4 + morsetto - 1, so
            // keypad 8 terminal 4 gives 288 + 28 + 3 = 319. A panel input is morsetto - 1, so
            // terminal 5 gives 4. The doppia column is what ReverseSearch reports for each
            // address.
            var zone = new (PosizioniZona pos, int modulo, int morsetto, int indirizzo, bool doppia)[]
            {
                (PosizioniZona.CENTRALE, 0, 5, 4, false), (PosizioniZona.CENTRALE, 0, 32, 31, true),
                (PosizioniZona.SATELLITE, 1, 1, 32, false), (PosizioniZona.SATELLITE, 8, 17, 8 * 32 + 16, true),
                (PosizioniZona.TASTIERA, 1, 1, 288, false), (PosizioniZona.TASTIERA, 8, 4, 319, true),
            };
            foreach (var z in zone)
            {
                Assert.Equal(z.indirizzo, GestoreZone.GetIndirizzoFisico(z.pos, z.modulo, z.morsetto, false));
                Assert.True(GestoreZone.ReverseSearch(z.indirizzo, out PosizioniZona pos, out int modulo, out int morsetto, out bool doppia));
                Assert.Equal((z.pos, z.modulo, z.morsetto, z.doppia), (pos, modulo, morsetto, doppia));
            }
            // the doubled twin of a panel input; an incomplete place or "not assigned" is 0xFFFF
            Assert.Equal(20, GestoreZone.GetIndirizzoFisico(PosizioniZona.CENTRALE, 0, 5, true));
            Assert.Equal(0xFFFF, GestoreZone.GetIndirizzoFisico(PosizioniZona.SATELLITE, 0, 1, false));
            // Keypad terminal 5 is outside the four terminals per keypad that the range 288..319
            // gives for eight keypads.
            Assert.Equal(0xFFFF, GestoreZone.GetIndirizzoFisico(PosizioniZona.TASTIERA, 1, 5, false));
            Assert.Equal(0xFFFF, GestoreZone.GetIndirizzoFisico(PosizioniZona.NON_ASSEGNATO, 1, 1, false));
            // A failed reverse search still sets its position to NON_ASSEGNATO.
            Assert.False(GestoreZone.ReverseSearch(0xFFFF, out PosizioniZona nessuna, out _, out _, out _));
            Assert.Equal(PosizioniZona.NON_ASSEGNATO, nessuna);
            // 320 is one past the last keypad address, 319, so no place maps to it.
            Assert.False(GestoreZone.ReverseSearch(320, out _, out _, out _, out _));

            // Satellite outputs are 32 + (modulo-1)*8 + morsetto - 1, so module 8 terminal 8 gives
            // 32 + 56 + 7 = 95. A panel output is morsetto - 1, so terminal 7 gives 6.
            var uscite = new (PosizioniOc pos, int modulo, int morsetto, int indirizzo)[]
            {
                (PosizioniOc.CENTRALE, 0, 7, 6), (PosizioniOc.TASTIERA, 8, 2, 31), (PosizioniOc.SATELLITE, 1, 1, 32), (PosizioniOc.SATELLITE, 8, 8, 95),
            };
            foreach (var u in uscite)
            {
                Assert.Equal(u.indirizzo, GestoreOc.GetIndirizzoFisico(u.pos, u.modulo, u.morsetto));
                Assert.True(GestoreOc.ReverseSearch(u.indirizzo, out PosizioniOc pos, out int modulo, out int morsetto));
                Assert.Equal((u.pos, u.modulo, u.morsetto), (pos, modulo, morsetto));
            }
            // For outputs the unassigned value is 255, not 0xFFFF, and ReverseSearch rejects it.
            Assert.Equal(255, GestoreOc.GetIndirizzoFisico(PosizioniOc.TASTIERA, 1, 3));
            Assert.False(GestoreOc.ReverseSearch(255, out PosizioniOc nessuno, out _, out _));
            // an XGSM485 has two outputs: its third terminal is not offered
            Assert.Equal("-", GestoreOc.GetDescrizioneMorsetto(PosizioniOc.SATELLITE, 3, 13));
            Assert.NotEqual("-", GestoreOc.GetDescrizioneMorsetto(PosizioniOc.SATELLITE, 2, 13));

            // a wired satellite offers its inputs and their doubles, reading the same sensor (of the open panel's family)
            Avvia();
            Satellite c8 = Satellite.GetSatellite(20);
            // The enabled terminals are inputs 1..8 plus their doubles 17..24, each double being
            // 16 above its input.
            Assert.Equal(Enumerable.Range(1, 8).Concat(Enumerable.Range(17, 8)), c8.GetMorsettiAbilitati());
            // Terminal 19 is the double of input 3, so it reads sensor 19 - 16 = 3.
            Assert.Equal(3, c8.GetNumeroSensore(19));
            // Terminal 9 is in neither range above, so it is not available.
            Assert.False(c8.IsDisponibile(9));
            Assert.True(Satellite.GetSatellite(9).isWireless());
            Assert.Null(Satellite.GetSatellite(0));
        }

        [Fact]
        public void OnLineConnections_scrive_sulla_centrale_i_bitmap_cambiati()
        {
            // This image is independent of the simulated panel; only the bitmaps queued below are
            // sent to it.
            Bik3EEprom ee = new Bik3EEprom(162);
            // The simulated panel gets programming code 7, which the first Connetti passes as its
            // last argument.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -programmazione 7"))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                Assert.Equal(1, ConnectionsTests.Connetti(pa4, 42, 162, 256, 0, 7));
                List<int> rimanenti = new List<int>();
                bool finito = false;
                BITMAP_N errore = null;
                // The callbacks report completion, the bitmap whose write failed, and the number
                // of queued items left after each write.
                ProtocolloA4.OnLineConnections spot = new ProtocolloA4.OnLineConnections(pa4, 3000, () => finito = true, b => errore = b, (n, b) => rimanenti.Add(n));
                ee.zona[1].tipo.FromInt(7);
                BITMAP8.SetAsciiString(ee.stringhe.zona[1], "INGRESSO");
                spot.AddToSync(ee.zona[1].tipo);
                // Only the first byte of the zone string is queued, so only 'I' is checked in the
                // panel image.
                spot.AddToSync(ee.stringhe.zona[1][0]);
                Attendi(() => finito);
                // CentraleSuPty keeps the panel's memory in centrale.bin inside its folder, so the
                // test reads what was actually written.
                byte[] immagine = File.ReadAllBytes(c.Cartella + "/centrale.bin");
                Assert.Equal(7, immagine[ee.zona[1].tipo.Address]);
                Assert.Equal((byte)'I', immagine[ee.stringhe.zona[1][0].Address]);
                // With two items queued, progress reports 1 and then 0.
                Assert.Equal(new[] { 1, 0 }, rimanenti);
                Assert.Null(errore);

                // a session without the programming code may read but not write: the bitmap comes back
                Assert.Equal(1, ConnectionsTests.Connetti(pa4, 42, 162, 256, 0, 8));
                spot.AddToSync(ee.zona[2].tipo);
                Attendi(() => errore != null);
                // Assert.Same checks that the error callback receives the queued bitmap object
                // itself.
                Assert.Same(ee.zona[2].tipo, errore);
                // The worker is stopped and its end awaited before the using blocks dispose the
                // serial connection it writes on.
                spot.FINE_THREAD = true;
                Attendi(() => spot.THREAD_ENDED);
            }
        }

        [Fact]
        public void Aggiornamento_firmware_radio_di_un_sensore_arriva_in_fondo()
        {
            // The firmware option names the file the form must show in lblNomeFile.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -firmware XSATHP_2_1.hex"))
            using (Finestre finestre = new Finestre())
            {
                // Passing the pseudo-terminal's port puts it in init.xml, so the form's connection
                // reaches the simulated panel.
                Bik3EEprom ee = (Bik3EEprom)Avvia(c.Porta).Eeprom;
                // satellite 1 is a radio one; zone 1 is its sensor 1, of an updatable type
                ee.param_gen.bmp_satelliti.SetAt(0, true);
                // Type 9 is the satellite type that the first test shows to be wireless.
                ee.tipo_satelliti[0].FromInt(9);
                ee.zona[0].zona_fisica.IntValue = GestoreZone.GetIndirizzoFisico(PosizioniZona.SATELLITE, 1, 1, false);
                // InitDatiSensori runs before the array is read, so that sensori[0] exists to be
                // overwritten.
                ee.InitDatiSensori();
                byte[] sensori = ee.GetDatiSensoriAsArray();
                sensori[0] = 25;
                ee.SetDatiSensoriAsArray(sensori);
                // Each key is an address holding a 24-byte block: one block at 0x201A0 and four
                // consecutive blocks at 0x20000, 0x20018, 0x20030 and 0x20048.
                Dictionary<int, byte[]> touch = new Dictionary<int, byte[]> { { 0x201A0, new byte[24] } };
                touch[0x201A0][0] = 0x11;
                for (int i = 0; i < 4; i++)
                    touch[0x20000 + i * 24] = new byte[24];
                touch[0x20000][0] = 0xAA;
                ee.SetDatiTouch(touch);

                using (FrmAggiornaFWRadio frm = new FrmAggiornaFWRadio(ee))
                {
                    // Show, not ShowDialog, keeps the test thread free to drive the form.
                    frm.Show();
                    // The file name appears only once the form has read it from the panel, so this
                    // wait marks the end of that exchange.
                    Attendi(() => Trova<Label>(frm, "lblNomeFile").Text == "XSATHP_2_1.hex");
                    ComboBox cmbTipoSat = Trova<ComboBox>(frm, "cmbTipoSat"), cmbDispo = Trova<ComboBox>(frm, "cmbDispo");
                    cmbTipoSat.SelectedIndex = 0;
                    cmbDispo.SelectedIndex = 0;
                    Trova<Button>(frm, "btnGo").PerformClick();
                    Attendi(() => finestre.Messaggi.Count > 0);
                    // "Esito OK" must be the one and only message box opened during the whole
                    // update.
                    Assert.Equal(new[] { "Esito OK" }, finestre.Messaggi);
                    Assert.Equal(100, Trova<ProgressBar>(frm, "pbUpdating").Value);
                }
            }
        }

        [Fact]
        public void FrmCopyProg_copia_la_programmazione_di_una_zona_e_FrmPropietaZone_scrive_le_spunte()
        {
            Bik3EEprom ee = (Bik3EEprom)Avvia().Eeprom;
            // Zone 0 is the copy source, and zone 2 starts with its own physical address, 9.
            ee.zona[0].tipo.FromInt(5);
            ee.zona[0].accensioni.FromInt(0x0F);
            ee.zona[0].zona_fisica.IntValue = 3;
            ee.zona[2].zona_fisica.IntValue = 9;
            using (FrmCopyProg frm = new FrmCopyProg(ee, 0, ee.zona[0]))
            {
                // zone 1 itself is not offered
                Assert.Equal(Bik3EEprom.MAX_ZONE - 1, frm.chkLstDestinazioni.Items.Count);
                frm.Show();
                frm.chkLstDestinazioni.SetItemChecked(1, true);
                frm.btnOk.PerformClick();
                Assert.True(frm.premuto_ok);
            }
            // Checking item 1 copies zone 0's type and switch-ons into zona[2], keeps its physical
            // address 9 instead of 3, and leaves zona[1] untouched.
            Assert.Equal(5, ee.zona[2].tipo.ToInt());
            Assert.Equal(0x0F, ee.zona[2].accensioni.ToInt());
            Assert.Equal(9, ee.zona[2].zona_fisica.ToInt());
            Assert.Equal(0, ee.zona[1].tipo.ToInt());

            bool[] spunte = { true, false, false };
            // The form writes the checks back into the array it was given, and labels its items
            // with the prefix and a 1-based number.
            using (FrmPropietaZone frm = new FrmPropietaZone("Proprietà ZONE", "descrizione", spunte, "Settore"))
            {
                Assert.Equal("Settore 2", frm.chkLista.Items[1]);
                frm.Show();
                frm.chkLista.SetItemChecked(0, false);
                frm.chkLista.SetItemChecked(2, true);
                frm.btnOk.PerformClick();
                Assert.True(frm.premuto_ok);
            }
            Assert.Equal(new[] { false, false, true }, spunte);
        }

        [Fact]
        public void FrmInsertCode_vuole_due_volte_lo_stesso_codice_e_FrmConfLedSirena_prepara_l_uscita_del_led()
        {
            // With false, OK needs two equal codes made of digits only; "12A4" keeps it disabled.
            using (FrmInsertCode frm = new FrmInsertCode(false))
            {
                frm.txtCode1.Text = "1234";
                frm.txtCode2.Text = "1235";
                Assert.False(frm.btnOk.Enabled);
                frm.txtCode2.Text = "1234";
                Assert.True(frm.btnOk.Enabled);
                frm.txtCode1.Text = frm.txtCode2.Text = "12A4";
                Assert.False(frm.btnOk.Enabled);
            }
            // With true, the same "12A4" is accepted.
            using (FrmInsertCode frm = new FrmInsertCode(true))
            {
                frm.txtCode1.Text = frm.txtCode2.Text = "12A4";
                Assert.True(frm.btnOk.Enabled);
            }

            Bik3EEprom ee = (Bik3EEprom)Avvia().Eeprom;
            using (FrmConfLedSirena frm = new FrmConfLedSirena(ee, 1, FrmConfLedSirena.TipoLedSirena.GREEN))
            {
                // Siren 1's green LED maps to output index MAX_OC - 4.
                int n = frm.GetNumeroOcFromNumeroSierna(1, FrmConfLedSirena.TipoLedSirena.GREEN);
                Assert.Equal(Bik3EEprom.MAX_OC - 4, n);
                frm.Show();
                frm.chkLstEventi.SetItemChecked(0, true);
                frm.chkLstSettori.SetItemChecked(1, true);
                frm.btnOk.PerformClick();
                // Checking event 0 sets bit 0 of param[3], and checking sector item 1 sets bit 1
                // of settori. OK also sets bit 3 of param[4], the physical output MAX_OC_F - 4,
                // and the name, which shows siren index 1 as "SIR 2".
                Assert.True(ee.oc[n].param[3].GetAt(0));
                Assert.True(ee.oc[n].settori.GetAt(1));
                Assert.True(ee.oc[n].param[4].GetAt(3));
                Assert.Equal(Bik3EEprom.MAX_OC_F - 4, ee.oc[n].oc_fisico.ToInt());
                Assert.Equal("LED VERDE SIR 2", BITMAP8.GetAsciiString(ee.stringhe.oc[n]).Trim());
            }
        }

        /// <summary>The editor on the loaded image, opened as ActiveForm's button does.</summary>
        private static ctrlProgrammaEE ApriEditor(Bik3Class bik3, out ActiveForm af)
        {
            af = (ActiveForm)bik3.GetActiveForm();
            // A fixed position at the screen origin and a fixed size give the capture and bounds
            // checks of the Xvfb test a known window.
            af.StartPosition = FormStartPosition.Manual;
            af.Location = Point.Empty;
            af.Size = new Size(1200, 760);
            af.Show();
            // The button's handler is called directly, with a null sender.
            af.btnManageEE_Click(null, EventArgs.Empty);
            // DoEvents lets the editor finish loading and laying out before it is searched.
            Application.DoEvents();
            return Trova<ctrlProgrammaEE>(af, "ctrlProgrammaEE");
        }

        /// <summary>
        /// The tab is selected by its page's Name key, and pumping messages lets its selection
        /// handlers fill the page.
        /// </summary>
        private static void Scheda(ctrlProgrammaEE editor, string nome)
        {
            TabControl tab = Trova<TabControl>(editor, "tabControlMain");
            tab.SelectedTab = tab.TabPages[nome];
            Application.DoEvents();
        }

        [Fact]
        public void L_editor_riempie_ogni_scheda_dalla_sua_eeprom()
        {
            Bik3Class bik3 = Avvia();
            Bik3EEprom ee = (Bik3EEprom)bik3.Eeprom;
            BITMAP8.SetAsciiString(ee.stringhe.centrale, "CASA ROSSI");
            BITMAP8.SetAsciiString(ee.stringhe.zona[1], "INGRESSO");
            BITMAP8.SetCrossNibbleNumericString(ee.tel_numero[0], "0612345678");
            // Keypad bit 1 enables keypad 2, which zone 1 is then wired to (terminal 1).
            ee.param_gen.bmp_tastiere.SetAt(1, true);
            ee.zona[1].zona_fisica.IntValue = GestoreZone.GetIndirizzoFisico(PosizioniZona.TASTIERA, 2, 1, false);
            ctrlProgrammaEE editor = ApriEditor(bik3, out ActiveForm af);
            using (af)
            {
                Assert.Equal("CASA ROSSI", Trova<TextBox>(editor, "txtStrCentrale").Text.Trim());
                // Visiting every tab once runs each page's fill code, so an exception on any page
                // fails the test.
                foreach (TabPage pagina in Trova<TabControl>(editor, "tabControlMain").TabPages.Cast<TabPage>().ToList())
                    Scheda(editor, pagina.Name);

                Scheda(editor, "tabPageZone");
                ListBox zone = Trova<ListBox>(editor, "lstZoneLogiche");
                Assert.Equal(Bik3EEprom.MAX_ZONE, zone.Items.Count);
                Assert.Contains("INGRESSO", zone.Items[1].ToString());
                zone.SelectedIndex = 1;
                // The position combo's index is read as the PosizioniZona value.
                Assert.Equal(PosizioniZona.TASTIERA, (PosizioniZona)Trova<ComboBox>(editor, "cmbPosizioneZona").SelectedIndex);
                Assert.Equal("Tastiera 2", Trova<ComboBox>(editor, "cmbNumeroSat").Text);

                Scheda(editor, "tabPageTelefonico");
                Assert.Equal(16, Trova<ListBox>(editor, "lstNTel").Items.Count);
                // StartsWith is used because the shown number may be padded after its digits.
                Assert.StartsWith("0612345678", Trova<TextBox>(editor, "txtNumTelNTel").Text);
            }
        }

        [Fact]
        public void Tipo_di_zona_codice_utente_e_numero_di_telefono_cambiati_nell_editor_vanno_in_eeprom_e_nel_database()
        {
            Bik3Class bik3 = Avvia();
            Bik3EEprom ee = (Bik3EEprom)bik3.Eeprom;
            ctrlProgrammaEE editor = ApriEditor(bik3, out ActiveForm af);
            using (af)
            using (new Finestre("4321"))
            {
                Scheda(editor, "tabPageZone");
                Trova<ListBox>(editor, "lstZoneLogiche").SelectedIndex = 2;
                ComboBox tipo = Trova<ComboBox>(editor, "cmbZoneTipo");
                tipo.SelectedIndex = tipo.Items.Count - 1;
                // The expected value is the flag of the selected FlagContainer. Asserting it right
                // after selection shows that the editor writes to the image immediately.
                int atteso = ((CoreLib.Class.Utils.FlagContainer)tipo.SelectedItem).flag.ToInt();
                Assert.NotEqual(0, atteso);
                Assert.Equal(atteso, ee.zona[2].tipo.ToInt());

                Scheda(editor, "tabPageCodici");
                Trova<ListBox>(editor, "lstNumCodiceCliente").SelectedIndex = 0;
                Trova<Button>(editor, "btnSetCodeCliente").PerformClick();
                Assert.StartsWith("4321", BITMAP8.GetCrossNibbleNumericString(ee.codice_utente.utente[0].cifre));
                // The stored length equals the four digits entered.
                Assert.Equal(4, ee.codice_utente.utente[0].lungh.ToInt());

                Scheda(editor, "tabPageTelefonico");
                Trova<ListBox>(editor, "lstNTel").SelectedIndex = 3;
                Trova<TextBox>(editor, "txtNumTelNTel").Text = "0698765432";
                Assert.StartsWith("0698765432", BITMAP8.GetCrossNibbleNumericString(ee.tel_numero[3]));

                // This is a round trip through the database: the latest image saved for customer
                // 42 must equal the edited one byte for byte.
                Assert.True(ee.SaveToDB(42, 162, 256, "prova"));
                Bik3EEprom letta = new Bik3EEprom(162);
                Assert.True(letta.LoadFromDB_Last(42, 162, 256));
                Assert.Equal(ee.ToByteArray(), letta.ToByteArray());
            }
        }

        [Fact]
        public void In_modalita_SPOT_una_modifica_arriva_alla_centrale()
        {
            Bik3Class bik3 = Avvia();
            Bik3EEprom ee = (Bik3EEprom)bik3.Eeprom;
            // The callback gets the panel's folder and seeds centrale.bin with the editor's image,
            // so panel and editor start out identical.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE, d => File.WriteAllBytes(d + "/centrale.bin", ee.ToByteArray())))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            using (Finestre finestre = new Finestre())
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                Assert.Equal(1, ConnectionsTests.Connetti(pa4, 42, 162, 256, 0, 0));
                ActiveForm af = (ActiveForm)bik3.GetActiveForm();
                Form finestra = new Form { Size = new Size(1200, 760) };
                // Unlike ApriEditor, the editor is built directly with the connected ProtocolloA4.
                ctrlProgrammaEE editor = new ctrlProgrammaEE(ee, pa4, af);
                finestra.Controls.Add(editor);
                finestra.Show();
                Scheda(editor, "tabPageZone");
                Trova<ListBox>(editor, "lstZoneLogiche").SelectedIndex = 4;
                Trova<ComboBox>(editor, "cmbZoneTipo").SelectedIndex = 1;
                Assert.NotEqual(0, ee.zona[4].tipo.ToInt());
                // SyncNow sends the pending change; the wait ends once the panel's byte at that
                // address equals the new type.
                editor.SyncNow();
                Attendi(() => File.ReadAllBytes(c.Cartella + "/centrale.bin")[ee.zona[4].tipo.Address] == ee.zona[4].tipo.ToInt());
                // The window is disposed only after tabControlMain is enabled.
                Attendi(() => Trova<TabControl>(editor, "tabControlMain").Enabled);

                // leaving SPOT compares the panel's CRC with the image's and, equal, saves it
                finestra.Dispose();
                Assert.Contains("Programmazione SPOT conclusa", finestre.Messaggi);
                Bik3EEprom salvata = new Bik3EEprom(162);
                Assert.True(salvata.LoadFromDB_Last(42, 162, 256));
                Assert.Equal(ee.ToByteArray(), salvata.ToByteArray());
            }
        }

        [Fact]
        public void La_prima_riga_delle_liste_di_utenti_profili_e_festivita_non_e_coperta()
        {
            // chkLstFestivita is found as a ListBox, because a CheckedListBox derives from
            // ListBox.
            ctrlProgrammaEE editor = ApriEditor(Avvia(), out ActiveForm af);
            using (af)
                foreach (ListBox lista in new[] { "lstNumCodiceCliente", "lstProfiloUtente", "chkLstFestivita" }.Select(n => Trova<ListBox>(editor, n)))
                    // a click on the first row, at its top and at its middle, reaches the list itself on its page
                    foreach (int y in new[] { 3, lista.ItemHeight / 2 })
                        Assert.Same(lista, lista.Parent.GetChildAtPoint(new Point(lista.Left + 20, lista.Top + y)));
        }

        [Fact]
        public void La_scheda_delle_zone_sotto_Xvfb_mostra_i_suoi_controlli()
        {
            ctrlProgrammaEE editor = ApriEditor(Avvia(), out ActiveForm af);
            using (af)
            {
                Scheda(editor, "tabPageZone");
                // Activating, refreshing, and pumping messages around a pause give the window time
                // to paint before the screen is copied.
                af.Activate();
                af.Refresh();
                Application.DoEvents();
                Thread.Sleep(500);
                Application.DoEvents();
                using (Bitmap schermata = new Bitmap(af.Width, af.Height))
                {
                    using (Graphics g = Graphics.FromImage(schermata))
                        g.CopyFromScreen(af.Location, Point.Empty, af.Size);
                    schermata.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bik3_zone.png"));
                    // the zone list, the zone's groups and their controls: many colours, not a blank page
                    HashSet<int> colori = new HashSet<int>();
                    // Every third pixel in each direction is sampled, and more than 8 distinct
                    // colours counts as drawn content. The count appears in the failure message.
                    for (int x = 0; x < schermata.Width; x += 3)
                        for (int y = 0; y < schermata.Height; y += 3)
                            colori.Add(schermata.GetPixel(x, y).ToArgb());
                    Assert.True(colori.Count > 8, colori.Count.ToString());
                }
                foreach (string nome in new[] { "lstZoneLogiche", "cmbZoneTipo", "cmbPosizioneZona", "numZoneOc1" })
                {
                    Control c = Trova<Control>(editor, nome);
                    Assert.True(c.Visible && c.Width > 0, nome);
                    Rectangle r = c.RectangleToScreen(c.ClientRectangle);
                    // With the form at the origin, af.Right and af.Bottom equal its width and
                    // height in screen coordinates, so each control must lie inside the window.
                    Assert.True(r.Right <= af.Right && r.Bottom <= af.Bottom, nome + " " + r);
                }
            }
        }
    }
}
