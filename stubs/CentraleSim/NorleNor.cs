// Stand-in for the NorleNor devices behind the panel (CoreLib ProtocolloA4.NorleNorProtocol):
// with -norlenor dispositivi.txt the panel has them on its own bus (satellite 0) and on its
// satellites' buses, one device a line:
//   satellite;device (0-31);type;type text;supply voltage;TP voltage;temperature;status;current mA
//   e.g. 0;2;1;Barriera IR;13.8 V;5.0 V;24 C;1;35
// (status bits: 0 alarm, 1 tamper, 2 disqualification, 3 aux input, 4 antimask, 5 low battery,
// 6 lens fault, 7 microwave alarm). The panel answers the device list and the bus's current draw
// (the devices' sum); a device answers at 0xC0 + its number with its readings, its signal (a
// sine of amplitude 1000 over 32 samples, and its current) and the panel's event memory. Every
// request carries the satellite as its first data byte.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CoreLib.Connections;
using static CoreLib.Connections.ProtocolloA4;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CentraleSim
{
    public partial class Centrale
    {
        private List<string[]> dispositivi;
        private readonly Dictionary<string[], byte> sequenze = new Dictionary<string[], byte>();

        private List<string[]> Dispositivi()
        {
            if (dispositivi == null)
                dispositivi = File.Exists(Opzione("norlenor", "")) ? File.ReadAllLines(Opzione("norlenor", "")).Select(r => r.Split(';')).Where(c => c.Length == 9).ToList() : new List<string[]>();
            return dispositivi;
        }

        private string[] Dispositivo(PacchettoA4 p)
        {
            int satellite = p.Data.Length > 0 ? p.Data[0] : 0;
            return Dispositivi().FirstOrDefault(c => int.Parse(c[0]) == satellite && int.Parse(c[1]) + NorleNorProtocol.INDIRIZZO_DISPOSITIVI == p.Dst);
        }

        private byte[] RispondiNorleNor(PacchettoA4 p)
        {
            int satellite = p.Data.Length > 0 ? p.Data[0] : 0;
            List<string[]> bus = Dispositivi().Where(c => int.Parse(c[0]) == satellite).ToList();
            if (p.Dst == indirizzo)
            {
                if (p.Cmd == CmdCode.NORLENOR_GET_DEVICES)
                    return Enumerable.Range(0, NorleNorProtocol.MAX_DISPOSITIVI).Select(n => bus.Where(c => int.Parse(c[1]) == n).Select(c => byte.Parse(c[2])).DefaultIfEmpty((byte)0xFF).First()).ToArray();
                if (p.Cmd == CmdCode.NORLENOR_READ_CURRENT)
                    return Encoding.ASCII.GetBytes(bus.Sum(c => int.Parse(c[8])) + " mA");
                return null;
            }
            string[] d = Dispositivo(p);
            switch (p.Cmd)
            {
                case CmdCode.NORLENOR_READ_DEVICE_TYPE: return Encoding.ASCII.GetBytes(d[3]);
                case CmdCode.NORLENOR_READ_PWSP: return Encoding.ASCII.GetBytes(d[4]);
                case CmdCode.NORLENOR_READ_TP: return Encoding.ASCII.GetBytes(d[5]);
                case CmdCode.NORLENOR_READ_TEMPERATURE: return Encoding.ASCII.GetBytes(d[6]);
                case CmdCode.NORLENOR_READ_FULL_STATUS: return new byte[] { byte.Parse(d[7]), 0xFF };
                case CmdCode.NORLENOR_READ_SIGNAL:
                    sequenze.TryGetValue(d, out byte seq);
                    sequenze[d] = (byte)(seq + 1);
                    return new byte[] { seq }.Concat(Campi(((short)Math.Round(1000 * Math.Sin(2 * Math.PI * seq / 32)), 2), (int.Parse(d[8]), 2))).ToArray();
            }
            return null;
        }
    }
}
