/*
 * Tests the NorleNor library through its ActiveForm: start-up values, the device synoptic, signal
 * recording and playback, a satellite device's event history, and the USB check of firmware
 * updates. Apri gives each test a new SQLite database with customer 42's codes and the tables read
 * at start-up, and returns the form Init builds. Panel tests start CentraleSuPty with NORLENOR and
 * a device file, connect through Connetti, and click buttons found with Trova. ConDialoghi answers
 * dialogs from a WinForms timer, and Attendi waits for asynchronous updates; both keep the message
 * loop running.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaTix;
using CalvaTix.QDB3;
using Bik3;
using Bik3.EEprom;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using CoreLib.Forms;
using NorleNor;
using NorleNor.Windows;
using NorleNor.Windows.Panels;
using Xunit;
using QLog = CalvaTix.QLog;

namespace Tests
{
    public class NorleNorTests
    {
        /// <summary>
        /// -cliente 42 and the two codes match the row Apri inserts into norlenor_auth.
        /// dispositivi.txt names the device file each test writes into the CentraleSuPty folder.
        /// </summary>
        private const string NORLENOR = "-tipo 999 -versione 0 -cliente 42 -accesso 1111 -programmazione 2222 -norlenor dispositivi.txt";
        /// <summary>
        /// The tests expect these two lines to appear as Dispositivo 1 and Dispositivo 3, the
        /// second one in alarm.
        /// </summary>
        private static readonly string[] DISPOSITIVI = { "0;0;1;Barriera IR;13.8 V;5.0 V;24 C;0;35", "0;2;2;Microonda;13.6 V;4.9 V;25 C;1;40" };

        /// <summary>
        /// A new database holding the customer's codes (and what prepara adds), and NorleNor
        /// opened for customer 42.
        /// </summary>
        private static ActiveForm Apri(string xml = "<config/>", Action prepara = null)
        {
            // A new file name on each call puts every test on an empty database.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sqlite");
            Assert.True(GlobalQDB.ReadXML(QDBTests.InitXml("SQLite", "<driver>SQLITE3</driver><dbname>" + file + "</dbname><password></password>"), "SQLite"));
            using (QDB db = new QDB())
            {
                // The codes are stored as TEXT. The form is expected to show them as six digits,
                // e.g. '1111' as 001111.
                db.ExecuteQuery("CREATE TABLE norlenor_auth (codiceCliente INTEGER NOT NULL PRIMARY KEY, codice_accesso TEXT, codice_programmazione TEXT)");
                db.ExecuteQuery("INSERT INTO norlenor_auth VALUES (42, '1111', '2222')");
                // Created empty so that prepara and the code under test can save and read images.
                db.ExecuteQuery("CREATE TABLE log_eeprom_centrali (CodiceCliente INTEGER, CodiceCentrale INTEGER, Versione INTEGER, DataOra TEXT, " +
                                "TimestampSincronizzazione TEXT, Descrizione TEXT, EEprom TEXT, Type INTEGER, SensoriList TEXT, SensoriListRaptor TEXT, ExtraInfo TEXT)");
            }
            // Runs after the tables exist, so it can save into them, and before Init, so Init
            // reads what it saved.
            prepara?.Invoke();
            string config = Path.GetTempFileName();
            File.WriteAllText(config, xml);
            NorlenorClass libreria = new NorlenorClass();
            // The configuration xml is read through QXml from a temp file. Customer 42 and type
            // 999 match NORLENOR.
            libreria.Init(new MainParameters(42, 999, 0, new QLog(Path.GetTempFileName(), QLog.LOG_ROTATE.NONE), new GestoreLingua(false),
                                             new GestoreSkin(null, Path.GetTempPath(), "nessuna"), new QXml(config), new Label(), ".\\Config\\"));
            return (ActiveForm)libreria.GetActiveForm();
        }

        private static T Trova<T>(Control radice, string nomeOTesto) where T : Control
        {
            // Searches depth-first in Controls order, so a child is searched before the next
            // sibling and the first match wins. Name or Text may match, so a button can be found
            // by its caption. An empty string finds the first T with an empty Name or Text.
            // Returns null when nothing matches.
            foreach (Control c in radice.Controls)
            {
                if (c is T t && (c.Name == nomeOTesto || c.Text == nomeOTesto))
                    return t;
                T r = Trova<T>(c, nomeOTesto);
                if (r != null)
                    return r;
            }
            return null;
        }

        private static bool Attendi(Func<bool> condizione, int ms)
        {
            // Checks every 50 ms until ms have passed, while DoEvents lets timers, handlers and
            // painting run. Returns false on timeout; with a condition that is never true it is a
            // pause that keeps the loop running.
            for (DateTime fine = DateTime.Now.AddMilliseconds(ms); DateTime.Now < fine; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (condizione())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs azione while a timer on this thread hands each form that opens meanwhile to
        /// rispondi.
        /// </summary>
        private static void ConDialoghi(Action<Form> rispondi, Action azione)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Unlike Dialoghi there is no DialogResult filter. rispondi gets every visible
                    // modal form on each tick, so it must close or answer it, or it is handed the
                    // same form again 100 ms later.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        rispondi(f);
                };
                timer.Start();
                // Leaving the using disposes the timer, which ends the answering.
                azione();
            }
        }

        /// <summary>
        /// Opens the link to the stand-in as the user does, in the dialog EnsureConnection shows.
        /// </summary>
        private static bool Connetti(CentraleSuPty centrale)
        {
            bool esito = false;
            ConDialoghi(f =>
            {
                // Types the CentraleSuPty port into the port combo and confirms, as a user would.
                // The method returns EnsureConnection's result.
                Trova<ComboBox>(f, "cmbPorta").Text = centrale.Porta;
                Trova<Button>(f, "btnOk").PerformClick();
            }, () => esito = NorlenorClass.EnsureConnection(0));
            return esito;
        }

        [Fact]
        public void Init_apre_il_form_con_i_codici_del_cliente_e_i_satelliti_della_sua_centrale()
        {
            // A Capture panel with a V2 (512) image, whose satellite 4 is an XHP (type 24).
            Action capture = () =>
            {
                Bik3EEprom ee = Bik3Class.GetEEpromCapture(164, 512);
                // Satellite index 3 gets type 24 and its bit in the bitmap. The combo lists
                // satellites from 1, so it shows as Satellite 4.
                ee.tipo_satelliti[3].FromInt(24);
                ee.param_gen.bmp_satelliti.SetAt(3, true);
                // Saved for customer 42 so Init can read the satellites of that customer's panel.
                Assert.True(ee.SaveToDB(42, 164, 512, "sincronizzata", true));
            };
            using (ActiveForm form = Apri(prepara: capture))
            {
                Assert.Equal("153.ActiveForm", form.Name);
                // Read from norlenor_auth and padded to six digits.
                Assert.Equal("001111", Trova<TextBox>(form, "txtCodiceAcc").Text);
                Assert.Equal("002222", Trova<TextBox>(form, "txtCodiceProg").Text);
                Assert.Equal(new[] { "Diretta", "Satellite 4" }, Trova<ComboBox>(form, "cmbSatellite").Items.Cast<object>().Select(i => i.ToString()));
                Assert.EndsWith("000042", NorlenorClass.mainP.LblTitleBar.Text);
            }
        }

        [Fact]
        public void Il_sinottico_legge_i_dispositivi_della_centrale_e_colora_quello_in_allarme()
        {
            using (CentraleSuPty centrale = new CentraleSuPty(NORLENOR, d => File.WriteAllLines(d + "/dispositivi.txt", DISPOSITIVI)))
            using (ActiveForm form = Apri())
            {
                Assert.True(Connetti(centrale));
                using (QDB db = new QDB())
                {
                    db.SetQuery("select codice_accesso from norlenor_auth where codiceCliente=42");
                    // Checks that connecting leaves the stored access code at 1111.
                    Assert.Equal(1111, db.GetRecordInteger(0, "codice_accesso"));
                }
                form.Show();
                Trova<Button>(form, "btnSinottico").PerformClick();
                DataGridView dg = Trova<DataGridView>(form, "dg");
                Func<string, DataGridViewCell> cella = testo => dg.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                                                                   .FirstOrDefault(c => (c.Value ?? "").ToString().StartsWith(testo));
                // The grid fills asynchronously, so the test polls for up to 15 s until both
                // devices show their values. cella returns the first cell whose text starts with
                // the label, and ?. covers cells not filled yet.
                Assert.True(Attendi(() => cella("Dispositivo 3")?.Value.ToString().Contains("Allarme") == true && cella("Dispositivo 1")?.Value.ToString().Contains("24 C") == true, 15000));
                Assert.Equal(Color.LightCoral, cella("Dispositivo 3").Style.BackColor);
                Assert.Equal(Color.White, cella("Dispositivo 1").Style.BackColor);
                Assert.Contains("Microonda", cella("Dispositivo 3").Value.ToString());
                // Only the two devices in the file fill cells; every other cell stays empty.
                Assert.Equal(2, dg.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Count(c => c.Value != null));
                // The panel is closed before the forced disconnect. Then the using blocks dispose
                // the form and CentraleSuPty.
                form.ClosePanel();
                NorlenorClass.ForceDisconnect();
            }
        }

        [Fact]
        public void Un_segnale_registrato_appare_nell_archivio_ed_e_disegnato()
        {
            using (CentraleSuPty centrale = new CentraleSuPty(NORLENOR, d => File.WriteAllLines(d + "/dispositivi.txt", DISPOSITIVI)))
            using (ActiveForm form = Apri())
            {
                Assert.True(Connetti(centrale));
                form.Show();
                Trova<Button>(form, "btnGestSensori").PerformClick();
                ComboBox sensori = Trova<ComboBox>(form, "cmbSensore");
                // Only devices from the file are offered, so index 1 selects Dispositivo 3.
                Assert.Equal(new[] { "Dispositivo 1", "Dispositivo 3" }, sensori.Items.Cast<object>().Select(i => i.ToString()));
                sensori.SelectedIndex = 1;
                Trova<TextBox>(form, "txtDescrizione").Text = "Prova corridoio";
                Trova<Button>(form, "btnAvvia").PerformClick();
                // The condition is never true, so this records for about 1.5 s while the message
                // loop runs.
                Attendi(() => false, 1500);
                Trova<Button>(form, "btnFerma").PerformClick();
                NorlenorClass.ForceDisconnect();

                // The archive opens after disconnecting, so the recording is read with no link
                // open.
                Trova<Button>(form, "button5").PerformClick();
                ListView lista = Trova<ListView>(form, "lstLog");
                Assert.Single(lista.Items);
                Assert.Equal("Prova corridoio", lista.Items[0].SubItems[1].Text);
                lista.Items[0].Selected = true;
                pnlShowWave onda = Trova<pnlShowWave>(form, "pnlShowWave");
                // Draws the wave panel to a bitmap and counts exactly blue and exactly red pixels.
                // More than 50 of each shows drawing in both colours, and the counts go into the
                // failure message.
                using (Bitmap b = new Bitmap(onda.Width, onda.Height))
                {
                    onda.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                    int blu = 0, rossi = 0;
                    for (int x = 0; x < b.Width; x++)
                        for (int y = 0; y < b.Height; y++)
                        {
                            blu += b.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb() ? 1 : 0;
                            rossi += b.GetPixel(x, y).ToArgb() == Color.Red.ToArgb() ? 1 : 0;
                        }
                    Assert.True(blu > 50 && rossi > 50, blu + " " + rossi);
                }
            }
        }

        [Fact]
        public void Lo_storico_eventi_di_un_dispositivo_su_un_satellite_si_scarica()
        {
            // The date fields are expected back as "14/12/24  10 : 30" and "15/12/24  11 : 45".
            string[] eventi = { "1;0;0;5;0;0;3;14;12;24;10;30", "2;0;0;0;1;0;1;15;12;24;11;45" };
            using (CentraleSuPty centrale = new CentraleSuPty(NORLENOR + " -eventi eventi.txt", d =>
            {
                // Adds a third device line. With Satellite 3 selected, the history panel is
                // expected to list only Dispositivo 5.
                File.WriteAllLines(d + "/dispositivi.txt", DISPOSITIVI.Concat(new[] { "3;4;1;Barriera IR;13.8 V;5.0 V;24 C;0;35" }));
                File.WriteAllLines(d + "/eventi.txt", eventi);
            }))
            using (ActiveForm form = Apri())
            {
                ComboBox satelliti = Trova<ComboBox>(form, "cmbSatellite");
                // The satellite is chosen before connecting.
                satelliti.SelectedItem = satelliti.Items.Cast<object>().Single(i => i.ToString() == "Satellite 3");
                Assert.True(Connetti(centrale));
                form.Show();
                Trova<Button>(form, "btnStorico").PerformClick();
                Control pannello = Trova<Control>(form, "pnlStoricoEventi");
                // The empty string finds the panel's first combo with an empty Name or Text.
                Assert.Equal(new[] { "Dispositivo 5" }, Trova<ComboBox>(pannello, "").Items.Cast<object>().Select(i => i.ToString()));
                string messaggio = null;
                // Any dialog's title is recorded and the dialog closed. messaggio still null
                // afterwards means the download opened no dialog.
                ConDialoghi(f => { messaggio = f.Text; f.Close(); }, Trova<Button>(pannello, "Scarica eventi").PerformClick);
                Assert.Null(messaggio);
                DataGridView dg = pannello.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "14/12/24  10 : 30", "15/12/24  11 : 45" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                form.ClosePanel();
                NorlenorClass.ForceDisconnect();
            }
        }

        [Fact]
        public void L_aggiornamento_firmware_non_trova_la_porta_usb_e_lo_dice()
        {
            // Gives the forms the USB_DRIVER ids; each upgrade button is then expected to report
            // Errore USB.
            using (ActiveForm form = Apri("<config><USB_DRIVER><NCU07>VID_0403_PID_6001</NCU07><NORLENOR>VID_0403_PID_6010</NORLENOR>" +
                                          "<CAPTURE>VID_0403_PID_6011</CAPTURE><RAPTOR>VID_0403_PID_6014</RAPTOR></USB_DRIVER></config>"))
            using (FrmChooseUpgradeFirmware scelta = new FrmChooseUpgradeFirmware())
            using (FrmUpdateFirmware aggiorna = new FrmUpdateFirmware())
            {
                scelta.Show();
                aggiorna.Show();
                Trova<ComboBox>(aggiorna, "cmbSensore").SelectedIndex = 4;
                // Both buttons are tried the same way. Each must open a dialog titled Errore USB,
                // which is then closed.
                foreach (Button b in new[] { Trova<Button>(scelta, "btnUpgradeSat"), Trova<Button>(aggiorna, "btnFirmUpgrade") })
                {
                    string titolo = null;
                    ConDialoghi(f => { titolo = f.Text; f.Close(); }, b.PerformClick);
                    Assert.Equal("Errore USB", titolo);
                }
            }
        }
    }
}
