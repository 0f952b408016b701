/*
 * Runs the program against a simulated alarm panel that calls in through its modem on a
 * pseudo-terminal, and checks what FrmRemoteConnect does with each call. The panel is started with
 * `CentraleSuPty`, which gets its command-line switches, a setup action on its working folder and
 * the port path. The program is started with `Avvio`, logged in as ADMIN. `Programmazione` builds
 * the stored programming, `Chiamata` drives the form until the call has been handled, and the
 * tests then check the grid, the database logs, the stored images and the panel's `centrale.bin`.
 * The events test goes on through the history forms, the CSV export and the print preview.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CoreLib.EEProm;
using Jalranex.Class;
using Jalranex.Forms;
using Xtream;
using Xtream.EEprom;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The panel stand-in calls the program's FrmRemoteConnect through its modem, on a pty whose PC
    /// end is named like a serial port (/dev/ttyS*), so that SerialPort.GetPortNames lists it.
    /// </summary>
    public class RemoteConnectTests
    {
        // One name per test run: runs of other checkouts may share this machine's /dev.
        static readonly string PORTA = "/dev/ttyS" + (1000 + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Switches for the panel process: type 117, version 256, customer 123, the access and
        /// programming codes that `Programmazione` also writes, and a modem number. Tests append
        /// `-chiama N` to choose what the panel asks for on the call.
        /// </summary>
        const string CENTRALE = "-tipo 117 -versione 256 -cliente 123 -accesso 123456 -programmazione 654321 -modem 5551234";

        /// <summary>The programming stored for customer 123: its codes are the panel's.</summary>
        static XtreamEEprom Programmazione(byte riempimento)
        {
            // Every byte is set to `riempimento` before the two codes are written. Different fill
            // values therefore give images that differ, so a test can tell which image ended up
            // where. For example, 7 for the panel and 0 for the stored copy.
            XtreamEEprom eep = XtreamClass.GetEEpromXtream(117, 256);
            eep.FromByteArray(Enumerable.Repeat(riempimento, eep.ByteCount).ToArray());
            // The codes are written after the fill so that they survive it. They match the panel's
            // `-accesso` and `-programmazione` switches.
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(eep.codici_servizio.accesso.cifre, "123456");
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(eep.codici_servizio.programmazione.cifre, "654321");
            return eep;
        }

        /// <summary>
        /// Reads one column of every row of the named grid on the UI thread, turning each cell
        /// value into text. Column 0 by default.
        /// </summary>
        static string[] Testo(Control form, string griglia, int colonna = 0)
        {
            return Avvio.Leggi(() => ((DataGridView)Avvio.Trova(form, griglia)).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[colonna].Value.ToString()).ToArray());
        }

        /// <summary>
        /// Once the program is ready, stores the customer's programming (if any), opens
        /// FrmRemoteConnect from the home screen, lists every port, takes the pty and waits for the
        /// call until the form waits again; returns the grid's lines.
        /// </summary>
        static string[] Chiamata(Avvio a, EEProm memorizzata, int centrale = 117)
        {
            // Waits for the program to reach READY before storing anything or opening screens.
            a.Stato(GestioneStato.STATI.READY);
            // With null nothing is stored, which gives the case of a customer with no programming.
            // `centrale` lets a non-117 panel type be stored under its own type.
            memorizzata?.SaveToDB(123, centrale, 256, "prova");
            Avvio.Clic(a.Attendi<FrmReady>(), "btnRemoteRecall");
            Form frm = a.Attendi<FrmRemoteConnect>();
            // Ticking "all modems" must come before choosing the port, because the combo then has
            // to contain `PORTA` exactly once. `Single` throws if the pty is not listed or is
            // listed twice.
            Avvio.Fai(frm, () =>
            {
                ((CheckBox)Avvio.Trova(frm, "chkAllModem")).Checked = true;
                ComboBox porte = (ComboBox)Avvio.Trova(frm, "cmbOptModCOM");
                porte.SelectedItem = porte.Items.Cast<object>().Single(p => p.ToString() == PORTA);
            });
            // Starts listening. The loop then polls the log every 200 ms for at most 60 s, and
            // returns the grid even if it timed out, so a timeout shows up as a failed `Contains`.
            Avvio.Clic(frm, "btnStart");
            Stopwatch sw = Stopwatch.StartNew();
            // The row is logged after the grid is drawn: the form is idle again once the log has it twice.
            while (MainAppTests.Conta("select count(*) from log_remote_r where Descrizione='Attendo chiamata in ingresso...'") < 2 && sw.Elapsed.TotalSeconds < 60)
                Thread.Sleep(200);
            // The lines that `Chiamata` returns are the form's status messages, one per grid row.
            return Testo(frm, "dgSync");
        }

        /// <summary>
        /// `-chiama 2` makes the panel send its EEPROM. The program checks it and saves it as the
        /// customer's newest programming.
        /// </summary>
        [Fact]
        public void La_centrale_chiede_il_download_e_la_sua_eeprom_si_salva()
        {
            // The panel's image (fill 7) is written into its folder as `centrale.bin` before it
            // starts. The stored programming uses fill 0, so the last image in the DB can only
            // equal `img` if it came from the panel.
            byte[] img = Programmazione(7).ToByteArray();
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -chiama 2", d => File.WriteAllBytes(d + "/centrale.bin", img), PORTA))
            using (Avvio a = new Avvio(d => MainAppTests.Operatore(d, "ADMIN", "NOPASSWORD")))
            {
                Assert.Contains("Verifica dati letti dalla centrale...   OK", Chiamata(a, Programmazione(0)));
                XtreamEEprom letta = XtreamClass.GetEEpromXtream(117, 256);
                Assert.True(letta.LoadFromDB_Last(123, 117, 256));
                Assert.Equal(img, letta.ToByteArray());
                // Exactly one automatic save with a sync timestamp: a second save on the same call
                // would make the count 2.
                Assert.Equal(1, MainAppTests.Conta("select count(*) from log_eeprom_centrali where CodiceCliente=123 and TimestampSincronizzazione<>'' " +
                    "and Descrizione='Salvataggio automatico a seguito di lettura eeprom centrale'"));
                Assert.NotEqual(0, MainAppTests.Conta("select count(*) from log_remote_r where CodiceCliente=123 and CodiceCentrale=117 " +
                    "and Descrizione='Verifica dati letti dalla centrale...   OK'"));
            }
        }

        /// <summary>
        /// `-chiama 1` makes the panel ask for the stored programming. Afterwards its
        /// `centrale.bin` must hold the same bytes as the stored image.
        /// </summary>
        [Fact]
        public void La_centrale_chiede_l_upload_e_riceve_l_eeprom_memorizzata_con_CRC_globale_uguale()
        {
            XtreamEEprom memorizzata = Programmazione(5);
            // No setup action, so the panel starts without a `centrale.bin` of its own and the
            // file can only come from the upload.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -chiama 1", null, PORTA))
            using (Avvio a = new Avvio(d => MainAppTests.Operatore(d, "ADMIN", "NOPASSWORD")))
            {
                Assert.Contains("Verifica dati scritti sulla centrale...   OK", Chiamata(a, memorizzata));
                Assert.Equal(memorizzata.ToByteArray(), File.ReadAllBytes(c.Cartella + "/centrale.bin"));
            }
        }

        /// <summary>
        /// A type-160 panel with its own EEPROM class. Only the access code is set, and the panel
        /// gets no `-programmazione` switch, so the call is accepted on the access code alone.
        /// </summary>
        [Fact]
        public void Una_centrale_Bik3_chiede_l_upload_ed_e_accettata_col_codice_di_accesso_della_sua_eeprom()
        {
            Bik3.EEprom.Bik3EEprom memorizzata = Bik3.Bik3Class.GetEEpromCapture(160, 256);
            memorizzata.FromByteArray(Enumerable.Repeat((byte)5, memorizzata.ByteCount).ToArray());
            BITMAP8.SetCrossNibbleNumericAnd_A_F_String(memorizzata.codici_servizio.accesso.cifre, "123456");
            using (CentraleSuPty c = new CentraleSuPty("-tipo 160 -versione 256 -cliente 123 -accesso 123456 -modem 5551234 -chiama 1", null, PORTA))
            using (Avvio a = new Avvio(d => MainAppTests.Operatore(d, "ADMIN", "NOPASSWORD")))
            {
                // Passing 160 stores the programming under the panel's own type instead of the
                // default 117.
                Assert.Contains("Verifica dati scritti sulla centrale...   OK", Chiamata(a, memorizzata, 160));
                Assert.Equal(memorizzata.ToByteArray(), File.ReadAllBytes(c.Cartella + "/centrale.bin"));
            }
        }

        /// <summary>
        /// With null no programming is saved for customer 123, so the call is refused. The refusal
        /// appears both in the grid and in `log_remote_r`.
        /// </summary>
        [Fact]
        public void La_centrale_di_un_cliente_senza_programmazione_memorizzata_e_rifiutata()
        {
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -chiama 2", null, PORTA))
            using (Avvio a = new Avvio(d => MainAppTests.Operatore(d, "ADMIN", "NOPASSWORD")))
            {
                Assert.Contains("Connessione con la centrale in corso...Nessuna eeprom presente per cliente 123   NON OK", Chiamata(a, null));
                Assert.NotEqual(0, MainAppTests.Conta("select count(*) from log_remote_r where CodiceCliente=123 " +
                    "and Descrizione like '%Nessuna eeprom presente per cliente 123   NON OK'"));
            }
        }

        [Fact]
        public void La_memoria_eventi_scaricata_si_vede_nello_storico_descritta_e_si_esporta_in_CSV()
        {
            // Four events of twelve semicolon-separated fields. The last five are day, month,
            // year, hour and minute. For example, the first gives the CSV date "14/12/24  10 : 30"
            // checked further down.
            string[] eventi = { "1;0;0;5;0;0;3;14;12;24;10;30", "2;0;0;0;1;0;1;14;12;24;11;45", "6;1;0;0;0;0;0;15;12;24;8;5", "9;4;0;0;0;0;0;15;12;24;8;6" };
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -chiama 3 -eventi eventi.txt", d => File.WriteAllLines(d + "/eventi.txt", eventi), PORTA))
            using (Avvio a = new Avvio(d =>
            {
                MainAppTests.Operatore(d, "ADMIN", "NOPASSWORD");
                // Names zone 6 and sector 2 for panel type 117, customer 123. These names show up
                // in the first two event descriptions.
                File.WriteAllText(Path.Combine(d, "Languages", "IT.117.123.realtimeString.xml"),
                    "<NewDataSet><zone><numero>6</numero><nome>Ingresso</nome></zone><settori><numero>2</numero><nome>Garage</nome></settori></NewDataSet>");
            }))
            {
                Assert.Contains("Scarico memoria eventi avvenuto con successo   OK", Chiamata(a, Programmazione(0)));
                // The downloaded event memory is kept as one `.memdump` file somewhere under
                // `RemoteConnection`, holding the lines exactly as the panel sent them.
                string dump = Directory.GetFiles(Path.Combine(a.cartella, "RemoteConnection"), "*.memdump", SearchOption.AllDirectories).Single();
                Assert.Equal(eventi, File.ReadAllLines(dump));

                Form frm = a.Attendi<FrmRemoteConnect>();
                Avvio.Clic(frm, "btnStorico");
                Form storico = a.Attendi<FrmRemoteConnectStorico>();
                Avvio.Clic(storico, "btnSearch");
                // The history list fills in the background, so it is polled for up to 10 s for a
                // row whose third column starts with "@@". If none appears, `riga` stays null and
                // the next read throws.
                ListViewItem riga = null;
                Stopwatch sw = Stopwatch.StartNew();
                while (riga == null && sw.Elapsed.TotalSeconds < 10)
                    riga = Avvio.Leggi(() => ((ListView)Avvio.Trova(storico, "lstData")).Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[2].Text.StartsWith("@@")));
                Assert.Equal("123", Avvio.Leggi(() => riga.Text));
                // `BeginInvoke` queues the double click so the test thread can go on to wait for
                // the form it opens. `OnDoubleClick` is protected, hence the reflection on
                // `Control`.
                storico.BeginInvoke((Action)(() =>
                {
                    riga.Selected = true;
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(riga.ListView, new object[] { EventArgs.Empty });
                }));
                Form frmEventi = a.Attendi<FrmRemoteConnectStoricoEventi>();
                // The four descriptions follow the order of `eventi`. The last event has no known
                // description and is shown by its raw fields.
                Assert.Equal(new[] { "Allarme zona 6 Ingresso", "Inserimento settore 2 Garage, utente 1 ", "Programmazione modificata",
                    "Evt1=9 ; Evt2=4 ; Zpu_H=0 ; Zpu_L=0 ; Aux= 0" }, Testo(frmEventi, "dgEventi", 1));

                string csv = Path.Combine(a.cartella, "eventi.csv");
                // Export goes through a save dialog hosted in a form of type `DialogForm`.
                frmEventi.BeginInvoke((Action)(() => Campo<ToolStripMenuItem>(frmEventi, "esportaToolStripMenuItem").PerformClick()));
                Form salva = a.Attendi(f => f.GetType().Name == "DialogForm");
                salva.BeginInvoke((Action)(() =>
                {
                    // The dialog's file-name box and save button are private fields, reached
                    // through `Campo` on the dialog's own type chain.
                    SaveFileDialog dialogo = Campo<SaveFileDialog>(frmEventi, "saveFileDialog");
                    Campo<ComboBox>(dialogo, "fileNameComboBox").Text = csv;
                    Campo<Button>(dialogo, "openSaveButton").PerformClick();
                }));
                a.ChiudiMessaggio("File salvato con successo");
                // One line per event, with no header, so four events give four lines.
                Assert.Equal("14/12/24  10 : 30;Allarme zona 6 Ingresso", File.ReadAllLines(csv)[0]);
                Assert.Equal(4, File.ReadAllLines(csv).Length);

                // Printing all: the printer's dialog, then the preview, whose document (Mono prints it
                // as the preview opens) is rendered here on a page of 96 dpi: the event lines start
                // 30 mm down, below the header.
                frmEventi.BeginInvoke((Action)(() => Campo<ToolStripMenuItem>(frmEventi, "stampaTuttiGliEventiToolStripMenuItem").PerformClick()));
                // The printer dialog is found by its type name and the title "Print"; its accept
                // button starts the preview.
                Form stampante = a.Attendi(f => f.GetType().Name == "DialogForm" && f.Text == "Print");
                Avvio.Fai(stampante, () => stampante.AcceptButton.PerformClick());
                PrintPreviewDialog anteprima = (PrintPreviewDialog)a.Attendi(f => f is PrintPreviewDialog);
                // Runs on the preview's UI thread. It prints the document again into a
                // `PreviewPrintController` so the first page is available as a bitmap, then closes
                // the preview.
                Bitmap pagina = (Bitmap)anteprima.Invoke((Func<Bitmap>)(() =>
                {
                    PreviewPrintController pagine = new PreviewPrintController();
                    anteprima.Document.PrintController = pagine;
                    anteprima.Document.Print();
                    anteprima.Close();
                    return (Bitmap)pagine.GetPreviewPageInfo()[0].Image;
                }));
                int scuri = 0;
                // At 96 dpi, 30 mm is about 30 / 25.4 × 96 ≈ 113 px, so rows 110–179 take in the
                // first event lines below the header. More than 300 dark pixels there means text
                // was drawn.
                for (int y = 110; y < 180; y++)
                    for (int x = 0; x < pagina.Width; x++)
                        if (pagina.GetPixel(x, y).GetBrightness() < 0.5f) scuri++;
                Assert.True(scuri > 300, "pixel scuri: " + scuri);
                Avvio.Fai(frmEventi, () => frmEventi.Close());
                Avvio.Fai(storico, () => storico.Close());
                // Closed dialogs are not disposed by their callers: Mono's finalizers would run without a display.
                Avvio.Fai(frm, () => { anteprima.Dispose(); frmEventi.Dispose(); storico.Dispose(); });
            }
        }

        /// <summary>
        /// Reads a private instance field by name, walking up the base types until one of them
        /// declares it. If no type in the chain declares it, `t` becomes null and the next
        /// `GetField` throws.
        /// </summary>
        static T Campo<T>(object o, string nome)
        {
            Type t = o.GetType();
            while (t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                t = t.BaseType;
            return (T)t.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }
    }
}
