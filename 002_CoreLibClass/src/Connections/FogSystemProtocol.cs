using System;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// Protocol A4 toward a FOGGY unit (panel type 998, EEPROM version 0) of the SD-SE bus:
        /// unit n answers at INDIRIZZO_FOGGY + n, so building one points GetPa4 at that unit.
        /// Authentication is the session of ProtocolloA4 with the unit's type; two commands are
        /// the FOGGY's own: IMPOSTA_ACCOUNT (account code, access, programming: 4 bytes each;
        /// answer 1 written, 0 refused) and DISPOSITIVI (the unit asked; answer the device type of
        /// each slot of the bus, a byte each).
        /// </summary>
        public class FogSystemProtocol
        {
            public const int TIPO_CENTRALE = 998;
            public const byte INDIRIZZO_FOGGY = 0x40;
            public const CmdCode IMPOSTA_ACCOUNT = (CmdCode)0x40;
            public const CmdCode DISPOSITIVI = (CmdCode)0x41;

            private readonly ProtocolloA4 pa4;
            private readonly byte numeroPeriferica;
            private int codiceAccesso, codiceProgrammazione;

            public FogSystemProtocol(ProtocolloA4 pa4, byte numeroPeriferica)
            {
                this.pa4 = pa4;
                this.numeroPeriferica = numeroPeriferica;
                pa4.A4_Dest = (byte)(INDIRIZZO_FOGGY + numeroPeriferica);
            }

            public ProtocolloA4 GetPa4
            {
                get { return pa4; }
            }

            public byte NumeroPeriferica
            {
                get { return numeroPeriferica; }
            }

            /// <summary>
            /// 1 when the unit accepts; -2 when it holds another account (customer) code; else
            /// refused (-1 not a FOGGY, -4 wrong access code) or 0 with no answer.
            /// </summary>
            public int EffettuaAutenticazione(int codiceCliente, int codiceAccesso, int codiceProgrammazione)
            {
                this.codiceAccesso = codiceAccesso;
                this.codiceProgrammazione = codiceProgrammazione;
                return pa4.Connessione(codiceCliente, TIPO_CENTRALE, 0, codiceAccesso, codiceProgrammazione, pa4.connessione.ReceiveTimeout);
            }

            /// <summary>
            /// Writes the customer code into the unit as its account code; the unit takes it with
            /// the codes of the last authentication.
            /// </summary>
            public bool SetAccountCode(int codiceCliente)
            {
                PacchettoA4 r = pa4.Richiesta(IMPOSTA_ACCOUNT, Campi((codiceCliente, 4), (codiceAccesso, 4), (codiceProgrammazione, 4)), pa4.connessione.ReceiveTimeout);
                return r != null && r.Data.Length == 1 && r.Data[0] == 1;
            }

            /// <summary>
            /// The device type in each slot of the bus (4 for a FOGGY); empty without an answer.
            /// </summary>
            public int[] GetDevices(byte numeroPeriferica)
            {
                PacchettoA4 r = pa4.Richiesta(DISPOSITIVI, new byte[] { numeroPeriferica }, pa4.connessione.ReceiveTimeout);
                return r == null ? new int[0] : Array.ConvertAll(r.Data, b => (int)b);
            }
        }
    }
}
