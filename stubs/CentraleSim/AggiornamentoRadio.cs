// Stand-in additions for the radio firmware update (ProtocolloA4.AggiornatoreFWRadio), which the
// USB programmer answers without a session: it holds the firmware file named by -firmware; an
// update started with FW_AVVIO (both codes non-zero) advances a quarter at each FW_STATO.
using System;
using System.Linq;
using System.Text;
using static CoreLib.Connections.ProtocolloA4;

namespace CentraleSim
{
    public partial class Centrale
    {
        private int percentualeRadio = -1;

        private byte[] RispondiAggiornamentoRadio(PacchettoA4 p)
        {
            string firmware = Opzione("firmware", "");
            if (p.Cmd == AggiornatoreFWRadio.FW_INFO)
                return firmware == "" ? new byte[] { unchecked((byte)-1) } : new byte[] { 1 }.Concat(Encoding.ASCII.GetBytes(firmware)).ToArray();
            if (p.Cmd == AggiornatoreFWRadio.FW_AVVIO)
            {
                bool valido = firmware != "" && p.Data.Length == 8 && p.Data.Take(3).Any(b => b != 0) && p.Data.Skip(3).Take(3).Any(b => b != 0);
                percentualeRadio = valido ? 0 : -1;
                return new byte[] { valido ? (byte)1 : unchecked((byte)-2) };
            }
            if (p.Cmd == AggiornatoreFWRadio.FW_STATO)
            {
                if (percentualeRadio < 0)
                    return new byte[] { unchecked((byte)-3), 0 };
                percentualeRadio = Math.Min(100, percentualeRadio + 25);
                return new byte[] { (byte)(percentualeRadio == 100 ? 1 : 0), (byte)percentualeRadio };
            }
            return null;
        }
    }
}
