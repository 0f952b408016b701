using System;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// One event of the panel's memory. On the wire, and in SerializeToString as numbers
        /// joined by ';', it is 12 bytes: evCod1 evCod2 zpu_h zpu_l aux tel(2, high first)
        /// giorno mese anno ora minuti.
        /// </summary>
        public class EventoMemoria
        {
            public const int DIMENSIONE = 12;
            public const int PER_PACCHETTO = 10;

            public byte evCod1, evCod2, zpu_h, zpu_l, aux;
            /// <summary>
            /// The phone numbers the event was reported to, one bit each.
            /// </summary>
            public ushort tel;
            public byte giorno, mese, anno, ora, minuti;

            public EventoMemoria()
            {
            }

            public EventoMemoria(byte[] d, int i)
            {
                Carica(d, i);
            }

            private void Carica(byte[] d, int i)
            {
                evCod1 = d[i]; evCod2 = d[i + 1]; zpu_h = d[i + 2]; zpu_l = d[i + 3]; aux = d[i + 4];
                tel = (ushort)(d[i + 5] << 8 | d[i + 6]);
                giorno = d[i + 7]; mese = d[i + 8]; anno = d[i + 9]; ora = d[i + 10]; minuti = d[i + 11];
            }

            public byte[] ToByteArray()
            {
                return new byte[] { evCod1, evCod2, zpu_h, zpu_l, aux, (byte)(tel >> 8), (byte)tel, giorno, mese, anno, ora, minuti };
            }

            public string SerializeToString()
            {
                return string.Join(";", ToByteArray());
            }

            public bool DeserializeFromString(string s)
            {
                string[] campi = (s ?? "").Split(';');
                byte[] d = new byte[DIMENSIONE];
                if (campi.Length != DIMENSIONE)
                    return false;
                for (int i = 0; i < DIMENSIONE; i++)
                    if (!byte.TryParse(campi[i], out d[i]))
                        return false;
                Carica(d, 0);
                return true;
            }
        }
    }
}
