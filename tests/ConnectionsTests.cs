/*
 * Runs ProtocolloA4 against a simulated alarm panel over a pseudo-terminal. CentraleSuPty starts
 * socat to make a pty pair and launches CentraleSim.exe under mono on one end, while each test
 * opens the other end through SerialConnection or ModemConnection. Connetti turns the asynchronous
 * handshake into a blocking call by polling a result code and pumping the WinForms message loop.
 * The tests cover authentication refusals, CRC lists, segmented reads and writes, event memory,
 * port choice in FrmChooseConnection, and modem calls in both directions. Each CentraleSuPty owns
 * a fresh temporary folder that Dispose removes along with both processes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalvaTix;
using CoreLib.CentraleLIB;
using CoreLib.Class;
using CoreLib.Connections;
using CoreLib.Forms;
using CoreLib.EEProm;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A pty pair made by socat with the panel stand-in (stubs/CentraleSim) on one end; the PC
    /// opens Porta, the other.
    /// </summary>
    public sealed class CentraleSuPty : IDisposable
    {
        /// <summary>
        /// A GUID per instance keeps port links, image and event files of concurrent tests apart.
        /// </summary>
        public readonly string Cartella = Path.Combine(Path.GetTempPath(), "centrale" + Guid.NewGuid().ToString("N"));
        private readonly Process socat, sim;
        public readonly string Porta;

        /// <summary>
        /// prepara, if any, gets the folder (where the image is centrale.bin) before the stand-in starts;
        /// porta, if given, names the PC's end (else pc in the folder).
        /// </summary>
        public CentraleSuPty(string argomenti, Action<string> prepara = null, string porta = null)
        {
            // The folder must exist before prepara writes files into it and before socat creates
            // its links there.
            Directory.CreateDirectory(Cartella);
            prepara?.Invoke(Cartella);
            // When porta is given the PC end lies outside Cartella, which is why Dispose deletes
            // Porta on its own before removing the folder.
            Porta = porta ?? Cartella + "/pc";
            // socat joins two raw, non-echoing pseudo-terminals: Porta for the PC side and
            // Cartella/centrale for the simulator.
            socat = Avvia("socat", $"pty,raw,echo=0,link={Porta} pty,raw,echo=0,link={Cartella}/centrale");
            // Waits up to 50 × 100 ms = 5 s for socat to create the simulator's link; if it never
            // appears the simulator starts anyway and the readiness check below fails.
            for (int i = 0; i < 50 && !File.Exists(Cartella + "/centrale"); i++)
                Thread.Sleep(100);
            // The simulator runs from the test output folder, keeps its memory image in
            // centrale.bin and receives the extra panel options in argomenti.
            sim = Avvia("mono", $"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CentraleSim.exe")} -porta {Cartella}/centrale -immagine {Cartella}/centrale.bin {argomenti}");
            // The first stdout line is the readiness handshake; ReadLine blocks until the
            // simulator prints it or exits.
            if (sim.StandardOutput.ReadLine() != "Centrale pronta")
            {
                // Cleanup runs here because a constructor that throws leaves no object for the
                // caller's using block to dispose.
                Dispose();
                throw new Exception("CentraleSim non partita: " + sim.StandardError.ReadToEnd());
            }
        }

        private Process Avvia(string programma, string argomenti)
        {
            // Output and error are redirected so the constructor can read the readiness line and,
            // on failure, the simulator's error text.
            return Process.Start(new ProcessStartInfo(programma, argomenti)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Cartella });
        }

        public void Dispose()
        {
            // The simulator is stopped before socat, and WaitForExit lets each process end before
            // its files are deleted.
            foreach (Process p in new[] { sim, socat })
                if (!p.HasExited)
                {
                    p.Kill();
                    p.WaitForExit();
                }
            File.Delete(Porta);
            Directory.Delete(Cartella, true);
        }
    }

    public class ConnectionsTests
    {
        /// <summary>
        /// Options for the simulated panel: type 160, version 256, a 1000-byte memory in 64-byte
        /// segments, customer 123, access code 1111 and programming code 2222, the values the tests
        /// pass to Connetti.
        /// </summary>
        private const string CENTRALE = "-tipo 160 -versione 256 -dimensione 1000 -segmento 64 -cliente 123 -accesso 1111 -programmazione 2222";

        /// <summary>
        /// An EEProm of n one-byte BITMAP8 cells, so its byte image, segment CRCs and global CRC
        /// can be compared with what the panel holds.
        /// </summary>
        private class Immagine : EEProm
        {
            public Immagine(int n)
            {
                for (int i = 0; i < n; i++)
                    Append(new BITMAP8());
            }
        }

        /// <summary>
        /// Returns 1 when connected, the code passed to the failure callback (negative in these
        /// tests) on refusal, or 2 if neither callback ran within the wait.
        /// </summary>
        internal static int Connetti(ProtocolloA4 pa4, int cliente, int centrale, int versione, int accesso, int programmazione)
        {
            int esito = 2;
            // The constructed object isn't kept; only the callbacks report the outcome.
            new ProtocolloA4.StabilisciConnessione_Async(cliente, centrale, versione, accesso, programmazione, pa4, 3000, () => esito = 1, e => esito = e);
            // Polls up to 100 × 50 ms = 5 s, with DoEvents keeping the test thread's message loop
            // running while it waits.
            for (int i = 0; i < 100 && esito == 2; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            return esito;
        }

        [Fact]
        public void Connessione_autenticata_e_rifiuti_della_centrale()
        {
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                // Each refusal changes one value from CENTRALE — panel type 161, customer 124,
                // version 512, access code 1112 — and they map to -1 through -4 in that order.
                Assert.Equal(-1, Connetti(pa4, 123, 161, 256, 1111, 2222));
                Assert.Equal(-2, Connetti(pa4, 124, 160, 256, 1111, 2222));
                Assert.Equal(-3, Connetti(pa4, 123, 160, 512, 1111, 2222));
                Assert.Equal(-4, Connetti(pa4, 123, 160, 256, 1112, 2222));
                // After four refusals the same protocol object is still usable and not connected.
                Assert.False(pa4.IamConnected);
                Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 2222));
                Assert.True(pa4.IamConnected);
                // With the matching programming code the session isn't limited to real time; the
                // send test connects with 9999 to get that limit.
                Assert.False(pa4.RealTimeOnly);
                Assert.Equal(1000, pa4.LunghezzaEEprom);
                Assert.Equal(64, pa4.DimensioneSegmento);
                // The panel's software version as reported at connect time; the remote-call test
                // expects the same value.
                Assert.Equal(16937267, pa4.VersioneSwCentrale);
                // BYE is sent before EndConnection, which returns true here and leaves isConnected
                // false.
                pa4.SendCmdBYE();
                Assert.True(pa4.EndConnection());
                Assert.False(pa4.isConnected());
            }
        }

        [Fact]
        public void Lista_CRC_poi_lettura_di_tutta_l_immagine_a_segmenti()
        {
            // Byte i is i*7 truncated to 8 bits, e.g. index 40 gives 280 − 256 = 24.
            byte[] img = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
            // The image is written before the simulator starts, so it loads these bytes as its
            // memory.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE, d => File.WriteAllBytes(d + "/centrale.bin", img)))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 2222));

                Dictionary<ushort, ushort> crc = null;
                // Called with true, unlike the false-plus-wait-handle form used later, so crc is
                // already filled when the next assertion runs.
                new ProtocolloA4.RequestCRCList(pa4, 3000, true, null, (r, s) => crc = r, null);
                Immagine atteso = new Immagine(1000);
                atteso.FromByteArray(img);
                // Segment CRCs computed locally with 64-byte segments must match the panel's list
                // key for key.
                Assert.Equal(atteso.GetSegmentInfo(64), crc);

                // Segment index k becomes start address k*64 and a length capped at the image end:
                // 16 segments, the last at 960 with min(64, 40) = 40 bytes.
                Dictionary<int, int> segmenti = crc.Keys.ToDictionary(k => k * 64, k => Math.Min(64, 1000 - k * 64));
                ProtocolloA4.ReciveData rd = new ProtocolloA4.ReciveData(pa4, 3000, true, segmenti, null, null, null);
                // The result is keyed by address; ordering by key and concatenating must rebuild
                // the whole image.
                rd.GetSyncResult(out Dictionary<int, byte[]> letti, out ReciveStatus stato);
                Assert.Equal(ReciveStatus.Completed, stato);
                Assert.Equal(img, letti.OrderBy(l => l.Key).SelectMany(l => l.Value));
            }
        }

        [Fact]
        public void Invio_dei_segmenti_cambiati_e_CRC_globale_uguale_all_immagine()
        {
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                // Three bytes are then changed, in segments 0, 10 and 15 (5/64 = 0, 700/64 = 10,
                // 999/64 = 15).
                Immagine eeprom = new Immagine(1000);
                byte[] img = eeprom.ToByteArray();
                img[5] = 1;
                img[700] = 2;
                img[999] = 3;
                eeprom.FromByteArray(img);

                // The wrong programming code 9999 still connects, but only in real-time mode.
                Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 9999));
                Assert.True(pa4.RealTimeOnly);
                Dictionary<int, int> rifiutati = null;
                // Sending the whole image from address 0 in real-time mode is refused; rifiutati
                // gets the refused addresses, every 128 bytes from 0 to 896, so this send goes out
                // in 128-byte blocks.
                new ProtocolloA4.SendData(pa4, 3000, true, 0, img, null, (n, s) => rifiutati = n, null);
                Assert.Equal(new[] { 0, 128, 256, 384, 512, 640, 768, 896 }, rifiutati.Keys);

                // Reconnecting with the right code lifts the real-time limit for the rest of the
                // test.
                Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 2222));
                ManualResetEvent fatto = new ManualResetEvent(false);
                Dictionary<ushort, ushort> crc = null;
                // Both the result and the error callback set fatto, so a failure ends the wait
                // early and a 5 s timeout fails the assertion.
                new ProtocolloA4.RequestCRCList(pa4, 3000, false, null, (r, s) => { crc = r; fatto.Set(); }, e => fatto.Set());
                Assert.True(fatto.WaitOne(5000));
                // Local segment CRCs, sized by the segment length the panel reported, compared
                // with the panel's to find what differs.
                Dictionary<ushort, ushort> nostri = eeprom.GetSegmentInfo(pa4.DimensioneSegmento);
                // Only segments 0, 10 and 15 differ, giving addresses 0, 640 and 960; Take yields
                // just 40 bytes for the last one.
                Dictionary<int, byte[]> cambiati = nostri.Keys.Where(k => crc[k] != nostri[k])
                    .ToDictionary(k => k * 64, k => img.Skip(k * 64).Take(64).ToArray());
                Assert.Equal(new[] { 0, 640, 960 }, cambiati.Keys);

                fatto.Reset();
                // Sends only the changed segments; an empty refusal set means all were accepted.
                new ProtocolloA4.SendData(pa4, 3000, false, cambiati, null, (n, s) => { rifiutati = n; fatto.Set(); }, e => fatto.Set());
                Assert.True(fatto.WaitOne(5000));
                Assert.Empty(rifiutati);
                // The panel's global CRC must equal the one computed over the local image, and the
                // simulator's image file must match it byte for byte.
                Assert.True(pa4.RequestGlobalCRC(out ushort globale));
                Assert.Equal(eeprom.GetGCRC(), globale);
                Assert.Equal(img, File.ReadAllBytes(c.Cartella + "/centrale.bin"));
            }
        }

        [Fact]
        public void Memoria_eventi_letta_e_EventoMemoria_serializzato_e_riletto()
        {
            // Each line is one event record in the same form SerializeToString produces; the
            // simulator loads them through -eventi.
            string[] righe = { "1;2;0;5;0;0;3;14;12;24;10;30", "2;128;1;2;3;1;0;15;12;24;11;45", "4;4;0;0;0;0;0;16;12;24;8;0" };
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -eventi eventi.txt", d => File.WriteAllLines(d + "/eventi.txt", righe)))
            using (SerialConnection sc = new SerialConnection(c.Porta, 9600))
            {
                ProtocolloA4 pa4 = new ProtocolloA4(sc);
                Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 2222));
                // Asking for up to 500 events returns the three stored ones; asking for 2 caps the
                // result at two.
                ProtocolloA4.EventoMemoria[] eventi = pa4.GetEventiMemoria(500, out bool errore);
                Assert.False(errore);
                Assert.Equal(righe, eventi.Select(e => e.SerializeToString()));
                // The seventh field of the first line reads back as tel = 3.
                Assert.Equal(3, eventi[0].tel);
                Assert.Equal(2, pa4.GetEventiMemoria(2, out errore).Length);

                ProtocolloA4.EventoMemoria copia = new ProtocolloA4.EventoMemoria();
                Assert.True(copia.DeserializeFromString(eventi[1].SerializeToString()));
                Assert.Equal(new object[] { 2, 128, 15, 12, 24, 11, 45, 256 },
                    new object[] { (int)copia.evCod1, (int)copia.evCod2, (int)copia.giorno, (int)copia.mese, (int)copia.anno, (int)copia.ora, (int)copia.minuti, (int)copia.tel });
                // A string with too few fields makes DeserializeFromString return false.
                Assert.False(copia.DeserializeFromString("1;2;3"));
            }
        }

        [Fact]
        public void FrmChooseConnection_ricorda_la_porta_e_GetUsbConnection_la_trova_finche_c_e()
        {
            // A fresh <config/> file keeps the form's saved settings apart from other tests.
            string xml = Path.GetTempFileName();
            File.WriteAllText(xml, "<config/>");
            MainParameters mainP = new MainParameters(0, 0, 0, null, new GestoreLingua(false), null, new QXml(xml), null, ".\\Config\\");
            string porta;
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE))
            {
                porta = c.Porta;
                using (FrmChooseConnection frm = new FrmChooseConnection(mainP))
                {
                    frm.Show();
                    // Controls are found by name and driven as a user would: port text, baud
                    // 19200, then OK.
                    frm.Controls.Find("cmbPorta", true)[0].Text = porta;
                    ((ComboBox)frm.Controls.Find("cmbBaud", true)[0]).SelectedItem = 19200;
                    ((Button)frm.Controls.Find("btnOk", true)[0]).PerformClick();
                    // premuto_ok and Connection are read after the click; the serial connection is
                    // disposed while the pty still exists.
                    Assert.True(frm.premuto_ok);
                    Assert.Equal(1, Connetti(new ProtocolloA4(frm.Connection), 123, 160, 256, 1111, 2222));
                    ((SerialConnection)frm.Connection).Dispose();
                }
                // While the pty exists GetUsbConnection finds a connectable port; once the using
                // block has removed it, the same call returns null.
                IConnectable usb = new FrmChooseConnection(mainP).GetUsbConnection();
                Assert.Equal(1, Connetti(new ProtocolloA4(usb), 123, 160, 256, 1111, 2222));
                usb.Disconnect();
            }
            Assert.Null(new FrmChooseConnection(mainP).GetUsbConnection());
            // The chosen baud was saved to the XML file as text under Connessione.Baud.
            Assert.Equal("19200", new QXml(xml).GetXmlValue("Connessione.Baud"));
        }

        [Fact]
        public void La_centrale_chiama_il_modem_risponde_e_chiede_il_download()
        {
            // -modem gives the panel a number and -chiama makes it call, so here the PC waits for
            // an incoming call.
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -modem 5551234 -chiama 2"))
            using (ModemConnection mc = new ModemConnection(c.Porta, 9600, ""))
            {
                List<IConnectable.TipoEvento> eventi = new List<IConnectable.TipoEvento>();
                int stat = 99, centrale = 0, cliente = 0, versione = 0;
                long sw = 0;
                ProtocolloA4 pa4 = null;
                ManualResetEvent fatto = new ManualResetEvent(false);
                // The handler runs for each connection event; only Connected starts the
                // remote-call handshake, on the handler's thread, and fatto then wakes the test.
                mc.SetEvent(t =>
                {
                    eventi.Add(t);
                    if (t != IConnectable.TipoEvento.Connected)
                        return;
                    pa4 = new ProtocolloA4(mc);
                    stat = pa4.StabilisciConnessioneRemoreCall(5000, out centrale, out cliente, out sw, out versione,
                        (int cli, int cen, out int acc, out int prog) => { acc = 1111; prog = cli == 123 && cen == 160 ? 2222 : 0; return true; });
                    fatto.Set();
                });
                mc.StartCallListener();
                Assert.True(fatto.WaitOne(15000));
                // The listener reports waiting for data, then the connection, and no other events.
                Assert.Equal(new[] { IConnectable.TipoEvento.InizioAttesaDati, IConnectable.TipoEvento.Connected }, eventi.ToArray());
                // The handshake returns 2 here, with panel type, customer, software version and
                // version filled in from the call.
                Assert.Equal(new long[] { 2, 160, 123, 16937267, 256 }, new long[] { stat, centrale, cliente, sw, versione });
                Assert.False(pa4.RealTimeOnly);
                Assert.True(pa4.RequestGlobalCRC(out ushort crc));
                pa4.SendCmdBYE();
                pa4.EndConnection();
                // EndWaitCall stops the listener started by StartCallListener.
                mc.EndWaitCall();
            }
        }

        [Fact]
        public void Modem_scelto_in_FrmChooseConnection_chiama_la_centrale_e_senza_risposta_fallisce_nel_suo_timeout()
        {
            string xml = Path.GetTempFileName();
            File.WriteAllText(xml, "<config/>");
            MainParameters mainP = new MainParameters(0, 0, 0, null, new GestoreLingua(false), null, new QXml(xml), null, ".\\Config\\");
            using (CentraleSuPty c = new CentraleSuPty(CENTRALE + " -modem 5551234"))
            {
                using (FrmChooseConnection frm = new FrmChooseConnection(mainP))
                {
                    frm.Show();
                    ((RadioButton)frm.Controls.Find("rdbModem", true)[0]).Checked = true;
                    frm.Controls.Find("cmbPorta", true)[0].Text = c.Porta;
                    frm.Controls.Find("txtNumero", true)[0].Text = "5551234";
                    ((Button)frm.Controls.Find("btnOk", true)[0]).PerformClick();
                    using (ModemConnection mc = (ModemConnection)frm.Connection)
                    {
                        // ShowDialog blocks while FormWaitConnect dials; operazione_ok reports
                        // that the call connected.
                        FormWaitConnect fwc = new FormWaitConnect(mainP, mc);
                        fwc.ShowDialog();
                        Assert.True(fwc.operazione_ok);
                        ProtocolloA4 pa4 = new ProtocolloA4(mc);
                        Assert.Equal(1, Connetti(pa4, 123, 160, 256, 1111, 2222));
                        pa4.EndConnection();
                    }
                }
                Assert.Null(new FrmChooseConnection(mainP).GetUsbConnection());

                // The panel doesn't answer this number, so with ReceiveTimeout at 1500 ms Connect
                // must fail after 1.5 s to 3.5 s and raise TimeOutComunicazione.
                using (ModemConnection mc = new ModemConnection(c.Porta, 9600, "5550000") { ReceiveTimeout = 1500 })
                {
                    IConnectable.TipoEvento? evento = null;
                    mc.SetEvent(t => evento = t);
                    Stopwatch sw = Stopwatch.StartNew();
                    Assert.False(mc.Connect());
                    Assert.InRange(sw.ElapsedMilliseconds, 1500, 3500);
                    Assert.Equal(IConnectable.TipoEvento.TimeOutComunicazione, evento);
                    Assert.False(mc.IsConnected);
                }
            }
        }
    }
}
