// Stand-in for a FOGGY unit (type 998) on the SD-SE bus: the panel stand-in started as
//   -tipo 998 -versione 0 -dimensione 129 -indirizzo 64 [-dispositivi 4,0,4]
// (address ProtocolloA4.FogSystemProtocol.INDIRIZZO_FOGGY + unit number; 129 bytes is the
// FoggyEEprom image). Besides the panel's commands it answers the FOGGY's own: IMPOSTA_ACCOUNT
// takes a new account (customer) code when the access and programming codes sent with it are
// right, even without a session; DISPOSITIVI gives the device type of each slot of the bus
// (-dispositivi, 4 = FOGGY; by default one FOGGY in slot 0).
using System.Linq;
using static CoreLib.Connections.ProtocolloA4;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CentraleSim
{
    public partial class Centrale
    {
        private byte[] RispondiFoggy(PacchettoA4 p)
        {
            byte[] d = p.Data;
            if (p.Cmd == FogSystemProtocol.IMPOSTA_ACCOUNT)
            {
                bool codiciGiusti = Numero(d, 4, 4) == accesso && Numero(d, 8, 4) == programmazione;
                if (codiciGiusti)
                    cliente = (int)Numero(d, 0, 4);
                return new byte[] { (byte)(codiciGiusti ? 1 : 0) };
            }
            if (!autenticato)
                return null;
            return Opzione("dispositivi", "4").Split(',').Select(byte.Parse).ToArray();
        }
    }
}
