// Stand-in for a Raptor panel (types 176-180) or an Esprit (156-157): without -dimensione its image
// has the size of the Raptor layout (Raptor.RaptorClass.GetEEpromRaptor), the same for both
// versions. It also keeps the wireless sensor data that the wizard compares before a transfer: the
// model of each wireless sensor and siren, at RaptorEEprom.INDIRIZZO_DATI_SENSORI outside the image,
// in the file given by -sensori (sensori.bin, made all zeros when missing). AREA_UTENTE of type 8
// gives that range; LEGGI and SCRIVI reach it.
using System;
using System.IO;
using System.Linq;
using Raptor.EEprom;
using static CoreLib.Connections.ProtocolloA4;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CentraleSim
{
    public partial class Centrale
    {
        private byte[] sensori;

        private static bool IsRaptor(int tipo)
        {
            return (tipo >= 176 && tipo <= 180) || tipo == 156 || tipo == 157;
        }

        private static int? DimensioneRaptor(int tipo, int versione)
        {
            if (IsRaptor(tipo))
                return Raptor.RaptorClass.GetEEpromRaptor(tipo, versione).ByteCount;
            return null;
        }

        /// <summary>
        /// The answer to a request on the wireless sensor data, or null when it is about the image.
        /// </summary>
        private byte[] RispondiSensori(PacchettoA4 p)
        {
            if (!IsRaptor(tipo))
                return null;
            string file = Opzione("sensori", "sensori.bin");
            if (sensori == null)
            {
                sensori = new byte[RaptorEEprom.DIM_SENSORI_RADIO + RaptorEEprom.DIM_SIRENE_RADIO];
                if (File.Exists(file))
                    Array.Copy(File.ReadAllBytes(file), sensori, Math.Min(sensori.Length, new FileInfo(file).Length));
            }
            byte[] d = p.Data;
            const int inizio = RaptorEEprom.INDIRIZZO_DATI_SENSORI;
            if (p.Cmd == CmdCode.AREA_UTENTE)
                return d.Length == 1 && d[0] == 8 ? Campi((inizio, 4), (sensori.Length, 2)) : null;
            if ((p.Cmd != CmdCode.LEGGI && p.Cmd != CmdCode.SCRIVI) || Numero(d, 0, 4) < inizio)
                return null;
            int da = (int)Numero(d, 0, 4) - inizio;
            if (p.Cmd == CmdCode.LEGGI)
            {
                int n = (int)Numero(d, 4, 2);
                return da + n <= sensori.Length ? d.Take(4).Concat(sensori.Skip(da).Take(n)).ToArray() : d.Take(4).ToArray();
            }
            bool scritto = !soloLettura && da + d.Length - 4 <= sensori.Length;
            if (scritto)
            {
                Array.Copy(d, 4, sensori, da, d.Length - 4);
                File.WriteAllBytes(file, sensori);
            }
            return d.Take(4).Concat(new byte[] { (byte)(scritto ? 1 : 0) }).ToArray();
        }
    }
}
