using System;
using System.Text;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// The NorleNor devices (up to 32) on a bus of the panel: the panel's own ("Diretta",
        /// satellite 0) or an XHP satellite's (1..32). The session is opened with the panel; a
        /// device answers at 0xC0 + its number, every request carrying the satellite (1 byte).
        /// Readings come back as text (e.g. "13.8 V"); the device list as one byte a device, its
        /// type or 0xFF when absent.
        /// </summary>
        public class NorleNorProtocol
        {
            public const byte INDIRIZZO_DISPOSITIVI = 0xC0;
            public const int MAX_DISPOSITIVI = 32;

            public delegate void OnData(PacchettoA4 pack);

            private readonly ProtocolloA4 pa4;
            private readonly ProtocolloA4 dispositivo;
            private readonly byte[] satellite;

            public NorleNorProtocol(ProtocolloA4 pa4, byte numeroDispositivo, byte numeroSatellite)
            {
                this.pa4 = pa4;
                NumeroDispositivo = numeroDispositivo;
                satellite = new byte[] { numeroSatellite };
                dispositivo = new ProtocolloA4(pa4.GetConnection()) { A4_Dest = (byte)(INDIRIZZO_DISPOSITIVI + numeroDispositivo) };
            }

            /// <summary>
            /// The session with the panel.
            /// </summary>
            public ProtocolloA4 GetPa4
            {
                get { return pa4; }
            }

            public byte NumeroDispositivo { get; }

            /// <summary>
            /// Opens the link and the session with the panel: 1, or the panel's refusal as
            /// ProtocolloA4.getErrorConnectionString tells it.
            /// </summary>
            public int EffettuaAutenticazione(int codiceCliente, int codiceCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione)
            {
                return pa4.Connessione(codiceCliente, codiceCentrale, versioneEEprom, codiceAccesso, codiceProgrammazione, pa4.GetConnection().ReceiveTimeout);
            }

            /// <summary>
            /// Asks the device for its type, supply and TP voltages, temperature and status; each
            /// answer goes to onData as it comes.
            /// </summary>
            public void AskStatus(OnData onData)
            {
                foreach (CmdCode cmd in new[] { CmdCode.NORLENOR_READ_DEVICE_TYPE, CmdCode.NORLENOR_READ_PWSP, CmdCode.NORLENOR_READ_TP,
                                               CmdCode.NORLENOR_READ_TEMPERATURE, CmdCode.NORLENOR_READ_FULL_STATUS })
                {
                    PacchettoA4 r = dispositivo.Richiesta(cmd, satellite, pa4.GetConnection().ReceiveTimeout);
                    if (r != null)
                        onData(r);
                }
            }

            /// <summary>
            /// The whole bus's current draw, or an unset value when the panel does not answer.
            /// </summary>
            public HpRet GetCurrent()
            {
                PacchettoA4 r = pa4.Richiesta(CmdCode.NORLENOR_READ_CURRENT, satellite, pa4.GetConnection().ReceiveTimeout);
                return r == null ? new HpRet() : HpRet.GetData(r.Data);
            }

            /// <summary>
            /// The type of each of the 32 devices on the satellite's bus, -1 where there is none
            /// (all -1 when the panel does not answer).
            /// </summary>
            public int[] GetDevices(byte numeroSatellite)
            {
                int[] tipi = new int[MAX_DISPOSITIVI];
                PacchettoA4 r = pa4.Richiesta(CmdCode.NORLENOR_GET_DEVICES, new byte[] { numeroSatellite }, pa4.GetConnection().ReceiveTimeout);
                for (int i = 0; i < MAX_DISPOSITIVI; i++)
                    tipi[i] = r == null || i >= r.Data.Length || r.Data[i] == 0xFF ? -1 : r.Data[i];
                return tipi;
            }

            /// <summary>
            /// The device's next signal sample: its sequence number (wrapping at 256) and one
            /// value (2 bytes, signed, high first) for each series it has. False when it does not
            /// answer.
            /// </summary>
            public bool LeggiSegnale(out byte seq, out int[] valori)
            {
                PacchettoA4 r = dispositivo.Richiesta(CmdCode.NORLENOR_READ_SIGNAL, satellite, pa4.GetConnection().ReceiveTimeout);
                seq = 0;
                valori = new int[0];
                if (r == null || r.Data.Length < 1)
                    return false;
                seq = r.Data[0];
                valori = new int[(r.Data.Length - 1) / 2];
                for (int i = 0; i < valori.Length; i++)
                    valori[i] = (short)Numero(r.Data, 1 + 2 * i, 2);
                return true;
            }

            /// <summary>
            /// The device's event memory, as ProtocolloA4.GetEventiMemoria reads a panel's, each
            /// request carrying the satellite first.
            /// </summary>
            public EventoMemoria[] GetEventiMemoria(int max, out bool errore)
            {
                return dispositivo.GetEventiMemoria(max, out errore, satellite);
            }

            /// <summary>
            /// A reading as the device gives it, ready to show.
            /// </summary>
            public class HpRet
            {
                public bool isSetted;
                public string StringValue = "";

                public static HpRet GetData(byte[] data)
                {
                    return new HpRet { isSetted = true, StringValue = Encoding.ASCII.GetString(data) };
                }
            }
        }
    }
}
