/*
 * Builds and parses protocol A4 frames over an IConnectable. ToByteArray writes a frame. Leggi
 * scans incoming bytes for the start byte, reads the 6-byte header and then the rest of the frame
 * as sized by its length field, and keeps the frame only when the CRC matches. Campi, Numero and
 * Scrivi do the high-byte-first number packing that both directions share, and Leggi and
 * LeggiTutto share one deadline, so the timeout bounds the whole frame rather than each read.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// One frame of protocol A4:
        ///   0xA4 | Src | Dst | Cmd | length of Data (2 bytes) | Data | CRC (2 bytes)
        /// numbers high byte first; CRC = EEProm.CalcolaCRC16 over Src..Data.
        /// </summary>
        public class PacchettoA4
        {
            public const byte INIZIO = 0xA4;
            /// <summary>
            /// Most bytes of image or CRCs one frame carries.
            /// </summary>
            public const int DIM_BLOCCO = 128;

            public enum CmdCode : byte
            {
                CONNESSIONE = 0x01,
                BYE = 0x02,
                LISTA_CRC = 0x03,
                LEGGI = 0x04,
                SCRIVI = 0x05,
                CRC_GLOBALE = 0x06,
                AREA_UTENTE = 0x07,
                EVENTI = 0x08,
                CHIAMATA = 0x09,
                // NorleNor devices (ProtocolloA4.NorleNorProtocol; FogSystemProtocol has 0x40 and 0x41)
                NORLENOR_READ_DEVICE_TYPE = 0x50,
                NORLENOR_READ_PWSP = 0x51,
                NORLENOR_READ_TP = 0x52,
                NORLENOR_READ_TEMPERATURE = 0x53,
                NORLENOR_READ_FULL_STATUS = 0x54,
                NORLENOR_READ_CURRENT = 0x55,
                NORLENOR_GET_DEVICES = 0x56,
                NORLENOR_READ_SIGNAL = 0x57,
            }

            public byte Src;
            public byte Dst;
            public CmdCode Cmd;
            public byte[] Data;

            public PacchettoA4(byte src, byte dst, CmdCode cmd, byte[] data)
            {
                Src = src;
                Dst = dst;
                Cmd = cmd;
                Data = data;
            }

            public byte[] ToByteArray()
            {
                // The 8 extra bytes are the start byte, Src, Dst, Cmd, 2 for length and 2 for CRC,
                // so 3 bytes of Data make an 11-byte frame.
                byte[] ret = new byte[Data.Length + 8];
                ret[0] = INIZIO;
                ret[1] = Src;
                ret[2] = Dst;
                ret[3] = (byte)Cmd;
                Scrivi(ret, 4, Data.Length, 2);
                Array.Copy(Data, 0, ret, 6, Data.Length);
                // The CRC starts at index 1 and spans Data.Length + 5 bytes (Src, Dst, Cmd, length
                // and Data), leaving out the start byte and the CRC itself.
                Scrivi(ret, ret.Length - 2, EEProm.EEProm.CalcolaCRC16(ret, 1, Data.Length + 5), 2);
                return ret;
            }

            /// <summary>
            /// Waits up to timeout ms for the next whole frame with a good CRC and returns it, or
            /// null. Bytes outside frames are skipped (and added to scartati when given).
            /// </summary>
            public static PacchettoA4 Leggi(IConnectable c, int timeout, StringBuilder scartati = null)
            {
                DateTime fine = DateTime.Now.AddMilliseconds(timeout);
                byte[] testa = new byte[6];
                // One byte is read at a time until a start byte appears, so stray bytes before a
                // frame are dropped instead of being taken as a header.
                while (LeggiTutto(c, testa, 0, 1, fine))
                {
                    if (testa[0] != INIZIO)
                    {
                        if (scartati != null)
                            scartati.Append((char)testa[0]);
                        continue;
                    }
                    // A frame cut short by the deadline ends the search with null.
                    if (!LeggiTutto(c, testa, 1, 5, fine))
                        return null;
                    // For a length field of 3, this gives an 11-byte array whose first 6 bytes are
                    // the header already read.
                    byte[] frame = new byte[Numero(testa, 4, 2) + 8];
                    Array.Copy(testa, frame, 6);
                    if (!LeggiTutto(c, frame, 6, frame.Length - 6, fine))
                        return null;
                    // For an 11-byte frame, the check covers 8 bytes from index 1, the same span
                    // ToByteArray used. On a mismatch the frame is discarded and scanning resumes
                    // after it, within the same deadline.
                    if (Numero(frame, frame.Length - 2, 2) != EEProm.EEProm.CalcolaCRC16(frame, 1, frame.Length - 3))
                        continue;
                    byte[] data = new byte[frame.Length - 8];
                    Array.Copy(frame, 6, data, 0, data.Length);
                    return new PacchettoA4(frame[1], frame[2], (CmdCode)frame[3], data);
                }
                return null;
            }

            /// <summary>
            /// Receive may return fewer bytes than asked for, or 0, so this loop keeps asking with
            /// the time left until fine and returns false once the deadline has passed.
            /// </summary>
            private static bool LeggiTutto(IConnectable c, byte[] buffer, int offset, int count, DateTime fine)
            {
                while (count > 0)
                {
                    int attesa = (int)(fine - DateTime.Now).TotalMilliseconds;
                    if (attesa <= 0)
                        return false;
                    int n = c.Receive(buffer, offset, count, attesa);
                    offset += n;
                    count -= n;
                }
                return true;
            }

            /// <summary>
            /// Numbers one after the other, each in the given count of bytes, high byte first.
            /// </summary>
            public static byte[] Campi(params (long valore, int lunghezza)[] campi)
            {
                // For example, Campi((5, 2), (1, 1)) yields 00 05 01.
                List<byte> ret = new List<byte>();
                foreach (var campo in campi)
                {
                    byte[] b = new byte[campo.lunghezza];
                    Scrivi(b, 0, campo.valore, campo.lunghezza);
                    ret.AddRange(b);
                }
                return ret.ToArray();
            }

            /// <summary>
            /// Bytes 0x01 0x02 give 258.
            /// </summary>
            public static long Numero(byte[] dati, int offset, int lunghezza)
            {
                long ret = 0;
                for (int i = 0; i < lunghezza; i++)
                    ret = (ret << 8) | dati[offset + i];
                return ret;
            }

            /// <summary>
            /// Fills from the last byte backwards, shifting right 8 each step, so 258 in 2 bytes
            /// becomes 0x01 0x02 and any higher bytes are dropped.
            /// </summary>
            private static void Scrivi(byte[] dati, int offset, long valore, int lunghezza)
            {
                for (int i = lunghezza - 1; i >= 0; i--, valore >>= 8)
                    dati[offset + i] = (byte)valore;
            }
        }
    }
}
