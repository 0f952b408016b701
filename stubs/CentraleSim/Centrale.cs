// Stand-in for the device: a panel ("centrale") at the other end of a serial line. It answers
// protocol A4 (CoreLib.Connections.ProtocolloA4, whose frame codec it uses) as the panel given on
// its command line, keeping its EEPROM image and its event memory in files:
//   mono CentraleSim.exe -porta /dev/pts/N -tipo 160 -versione 256 -dimensione 16384 -cliente 123
//        [-segmento 64] [-accesso 0] [-programmazione 0] [-sw 16937267] [-indirizzo 1]
//        [-immagine centrale.bin] [-eventi eventi.txt] [-areautente 2208:1024,...]
//        [-modem 5551234 [-chiama 1|2|3]]
// With -modem it also plays the Hayes modem the panel sits behind: it answers AT commands,
// connects when its number is dialled (a call to another number gets no answer), and with
// -chiama rings the PC (RING every 2 s) and, once answered (ATA), sends CHIAMATA asking for that
// operation. "+++" drops back to commands.
// The image file is made (all zeros) when missing; the event file holds one event a line as
// EventoMemoria.SerializeToString writes it, first line first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CoreLib.Connections;
using static CoreLib.Connections.ProtocolloA4;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CentraleSim
{
    public partial class Centrale
    {
        private readonly Dictionary<string, string> opzioni = new Dictionary<string, string>();
        private readonly IConnectable linea;
        private readonly byte indirizzo;
        private readonly int tipo, versione, accesso, programmazione, segmento;
        private int cliente;
        private readonly long sw;
        private readonly string fileImmagine;
        private readonly byte[] immagine;
        private readonly List<EventoMemoria> eventi = new List<EventoMemoria>();
        private readonly List<int[]> areaUtente = new List<int[]>();
        private bool autenticato, soloLettura;
        private int chiama;

        public static void Main(string[] args)
        {
            new Centrale(args).Servi();
        }

        public Centrale(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
                opzioni[args[i].TrimStart('-')] = args[i + 1];
            tipo = Intero("tipo", 0);
            versione = Intero("versione", 0);
            cliente = Intero("cliente", 0);
            accesso = Intero("accesso", 0);
            programmazione = Intero("programmazione", 0);
            segmento = Intero("segmento", 64);
            sw = long.Parse(Opzione("sw", "16937267"));
            indirizzo = (byte)Intero("indirizzo", (int)A4_APP_ID.BIK_3_DEFAULT);
            fileImmagine = Opzione("immagine", "centrale.bin");
            immagine = new byte[Intero("dimensione", DimensioneImmagine(tipo, versione))];
            if (File.Exists(fileImmagine))
                Array.Copy(File.ReadAllBytes(fileImmagine), immagine, Math.Min(immagine.Length, new FileInfo(fileImmagine).Length));
            File.WriteAllBytes(fileImmagine, immagine);
            if (File.Exists(Opzione("eventi", "")))
                foreach (string riga in File.ReadAllLines(Opzione("eventi", "")))
                {
                    EventoMemoria e = new EventoMemoria();
                    if (e.DeserializeFromString(riga))
                        eventi.Add(e);
                }
            foreach (string area in Opzione("areautente", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                areaUtente.Add(area.Split(':').Select(int.Parse).ToArray());
            linea = new SerialConnection(Opzione("porta", ""), 9600);
            if (!linea.Connect())
                throw new IOException("Porta non apribile: " + Opzione("porta", ""));
        }

        private string Opzione(string nome, string predefinito)
        {
            return opzioni.TryGetValue(nome, out string v) ? v : predefinito;
        }

        private int Intero(string nome, int predefinito)
        {
            return int.Parse(Opzione(nome, predefinito.ToString()));
        }

        public void Servi()
        {
            Console.WriteLine("Centrale pronta");
            bool modem = opzioni.ContainsKey("modem"), online = !modem;
            chiama = Intero("chiama", 0);
            while (true)
            {
                if (!online)
                {
                    online = ComandoModem();
                    continue;
                }
                StringBuilder scartati = new StringBuilder();
                PacchettoA4 p = Leggi(linea, 1000, scartati);
                if (modem && scartati.ToString().Contains("+++"))
                    online = false;
                if (p == null || (p.Dst != indirizzo && Dispositivo(p) == null))
                    continue;
                byte[] risposta = Rispondi(p);
                if (risposta != null)
                    linea.Send(new PacchettoA4(p.Dst, p.Src, p.Cmd, risposta).ToByteArray());
            }
        }

        /// <summary>
        /// The modem in command mode: one AT command (or a RING to the PC); true once a call is up.
        /// </summary>
        private bool ComandoModem()
        {
            if (chiama > 0)
                Modem("RING");
            string riga = ModemConnection.LeggiRiga(linea, 2000);
            if (riga == null)
                return false;
            if (riga.StartsWith("ATD"))
            {
                if (riga.TrimStart('A', 'T', 'D', 'P') != Opzione("modem", ""))
                    return false;
                Modem("CONNECT 9600");
                return true;
            }
            if (riga.StartsWith("ATA") && chiama > 0)
            {
                Modem("CONNECT 9600");
                Thread.Sleep(500);
                linea.Send(new PacchettoA4(indirizzo, (byte)A4_APP_ID.PC, CmdCode.CHIAMATA,
                    Campi((tipo, 2), (cliente, 4), (sw, 4), (versione, 2), (chiama, 1))).ToByteArray());
                chiama = 0;
                return true;
            }
            if (riga.StartsWith("AT"))
                Modem(riga.StartsWith("ATA") ? "NO CARRIER" : "OK");
            return false;
        }

        private void Modem(string risposta)
        {
            linea.Send(Encoding.ASCII.GetBytes("\r\n" + risposta + "\r\n"));
        }

        /// <summary>
        /// The answer's data, or null for no answer (BYE, and anything before a session).
        /// </summary>
        private byte[] Rispondi(PacchettoA4 p)
        {
            byte[] d = p.Data;
            if (p.Cmd == FogSystemProtocol.IMPOSTA_ACCOUNT || p.Cmd == FogSystemProtocol.DISPOSITIVI)
                return RispondiFoggy(p);
            byte[] radio = RispondiAggiornamentoRadio(p);
            if (radio != null)
                return radio;
            if (p.Cmd == CmdCode.CONNESSIONE)
                return Connessione((int)Numero(d, 0, 4), (int)Numero(d, 4, 2), (int)Numero(d, 6, 2), (int)Numero(d, 8, 4), (int)Numero(d, 12, 4));
            if (!autenticato)
                return null;
            if (p.Cmd >= CmdCode.NORLENOR_READ_DEVICE_TYPE)
                return RispondiNorleNor(p);
            byte[] datiSensori = RispondiSensori(p);
            if (datiSensori != null)
                return datiSensori;
            switch (p.Cmd)
            {
                case CmdCode.BYE:
                    autenticato = false;
                    return null;
                case CmdCode.LISTA_CRC:
                    int primo = (int)Numero(d, 0, 2);
                    int segmenti = (immagine.Length + segmento - 1) / segmento;
                    List<byte> crc = Campi((primo, 2)).ToList();
                    for (int k = primo; k < segmenti && crc.Count < DIM_BLOCCO; k++)
                        crc.AddRange(Campi((CoreLib.EEProm.EEProm.CalcolaCRC16(immagine, k * segmento, Math.Min(segmento, immagine.Length - k * segmento)), 2)));
                    return crc.ToArray();
                case CmdCode.LEGGI:
                    long da = Numero(d, 0, 4), n = Numero(d, 4, 2);
                    return da + n <= immagine.Length ? d.Take(4).Concat(immagine.Skip((int)da).Take((int)n)).ToArray() : d.Take(4).ToArray();
                case CmdCode.SCRIVI:
                    long a = Numero(d, 0, 4);
                    bool scritto = !soloLettura && a + d.Length - 4 <= immagine.Length;
                    if (scritto)
                    {
                        Array.Copy(d, 4, immagine, a, d.Length - 4);
                        File.WriteAllBytes(fileImmagine, immagine);
                    }
                    return d.Take(4).Concat(new byte[] { (byte)(scritto ? 1 : 0) }).ToArray();
                case CmdCode.CRC_GLOBALE:
                    return Campi((CoreLib.EEProm.EEProm.CalcolaCRC16(immagine, 0, immagine.Length), 2));
                case CmdCode.AREA_UTENTE:
                    return areaUtente.SelectMany(r => Campi((r[0], 4), (r[1], 2))).ToArray();
                case CmdCode.EVENTI:
                    // a NorleNor device's request starts with its satellite
                    int inizio = p.Dst == indirizzo ? 0 : 1;
                    return eventi.Skip((int)Numero(d, inizio, 2)).Take(d[inizio + 2]).SelectMany(e => e.ToByteArray()).ToArray();
            }
            return null;
        }

        private byte[] Connessione(int codiceCliente, int codiceCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione)
        {
            int esito = codiceCentrale != tipo ? -1 : codiceCliente != cliente ? -2 : versioneEEprom != versione ? -3 : codiceAccesso != accesso ? -4 : 1;
            autenticato = esito == 1;
            soloLettura = codiceProgrammazione != programmazione;
            return new byte[] { (byte)(sbyte)esito }.Concat(Campi((sw, 4), (immagine.Length, 4), (segmento, 2), (soloLettura ? 1 : 0, 1))).ToArray();
        }
    }
}
