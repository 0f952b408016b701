using System;
using System.Text;

namespace CoreLib.EEProm
{
    /// <summary>
    /// One byte of the image, and the text codecs over BITMAP8 arrays.
    /// Nibble codes: two characters per byte, first character in the high nibble.
    /// Cross nibble codes: first character in the low nibble, second in the high one (the GSM
    /// semi-octet order); unused nibbles hold 0xF. Numeric readers stop at the first nibble
    /// that is not a digit.
    /// </summary>
    public class BITMAP8 : BITMAP_N
    {
        public BITMAP8() : base(8) { }
        public BITMAP8(string nome) : base(8, nome, "") { }
        public BITMAP8(string nome, string descrizione) : base(8, nome, descrizione) { }

        public new BITMAP8 FromInt(int v)
        {
            base.FromInt(v);
            return this;
        }

        #region Array e matrici
        /// <summary>
        /// len separate fields named nome + ".[i]".
        /// </summary>
        public static BITMAP8[] GetBitmap8Array(string nome, int len)
        {
            BITMAP8[] ret = new BITMAP8[len];
            for (int i = 0; i < len; i++)
                ret[i] = new BITMAP8(nome + ".[" + i + "]");
            return ret;
        }

        /// <summary>
        /// rows x cols fields, row by row, named nome + ".[r].[c]".
        /// </summary>
        public static BITMAP8[][] GetBitmap8Matrix(string nome, int rows, int cols)
        {
            BITMAP8[][] ret = new BITMAP8[rows][];
            for (int r = 0; r < rows; r++)
            {
                ret[r] = new BITMAP8[cols];
                for (int c = 0; c < cols; c++)
                    ret[r][c] = new BITMAP8(nome + ".[" + r + "].[" + c + "]");
            }
            return ret;
        }
        #endregion

        #region Stringhe ASCII
        public static string GetAsciiString(BITMAP8[] buff)
        {
            return GetAsciiString(buff, true, false);
        }

        public static string GetAsciiString(BITMAP8[] buff, bool onlyNumeric)
        {
            string s = GetAsciiString(buff);
            if (!onlyNumeric)
                return s;
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
                if (char.IsDigit(c))
                    sb.Append(c);
            return sb.ToString();
        }

        /// <summary>
        /// One character per byte. ignoreZero: zero bytes are skipped, otherwise the first zero
        /// ends the text. Without mapAllChar bytes outside 32..126 read as spaces.
        /// </summary>
        public static string GetAsciiString(BITMAP8[] buff, bool ignoreZero, bool mapAllChar)
        {
            StringBuilder sb = new StringBuilder();
            foreach (BITMAP8 b in buff)
            {
                int v = b.IntValue;
                if (v == 0)
                {
                    if (ignoreZero)
                        continue;
                    break;
                }
                sb.Append(mapAllChar || (v >= 32 && v <= 126) ? (char)v : ' ');
            }
            return sb.ToString();
        }

        public static void SetAsciiString(BITMAP8[] buff, string text)
        {
            SetAsciiString(buff, text, true, false);
        }

        /// <summary>
        /// Writes the text cut to the array length; the bytes after it are zero.
        /// </summary>
        public static void SetAsciiString(BITMAP8[] buff, string text, bool ignoreZero, bool mapAllChar)
        {
            for (int i = 0; i < buff.Length; i++)
            {
                int v = 0;
                if (text != null && i < text.Length)
                {
                    v = text[i] > 255 ? '?' : text[i];
                    if (!mapAllChar && (v < 32 || v > 126))
                        v = ' ';
                }
                buff[i].IntValue = v;
            }
        }
        #endregion

        #region Codici a nibble
        private static int[] GetNibbles(BITMAP8[] buff, bool cross)
        {
            int[] n = new int[buff.Length * 2];
            for (int i = 0; i < buff.Length; i++)
            {
                int hi = (buff[i].IntValue >> 4) & 0x0F;
                int lo = buff[i].IntValue & 0x0F;
                n[2 * i] = cross ? lo : hi;
                n[2 * i + 1] = cross ? hi : lo;
            }
            return n;
        }

        private static void SetNibbles(BITMAP8[] buff, int[] n, bool cross)
        {
            for (int i = 0; i < buff.Length; i++)
            {
                int first = n[2 * i], second = n[2 * i + 1];
                buff[i].IntValue = cross ? (second << 4) | first : (first << 4) | second;
            }
        }

        private static string NumericFromNibbles(int[] n)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int v in n)
            {
                if (v > 9)
                    break;
                sb.Append((char)('0' + v));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The characters of text that are hex digits (only 0-9 and F unless allowAF), as nibbles,
        /// cut to the capacity; the rest is filled with fill, after one 0xF when terminate.
        /// </summary>
        private static int[] NibblesFromText(string text, int capacity, bool allowAF, int fill, bool terminate)
        {
            int[] n = new int[capacity];
            int k = 0;
            foreach (char c in text ?? "")
            {
                if (k >= capacity)
                    break;
                int v = Uri.IsHexDigit(c) ? Convert.ToInt32(c.ToString(), 16) : -1;
                if (v < 0 || (!allowAF && v > 9 && v != 0xF))
                    continue;
                n[k++] = v;
            }
            if (terminate && k < capacity)
                n[k++] = 0xF;
            while (k < capacity)
                n[k++] = fill;
            return n;
        }

        public static string GetNibbleNumericString(BITMAP8[] buff)
        {
            return NumericFromNibbles(GetNibbles(buff, false));
        }

        public static void SetNibbleNumericString(BITMAP8[] buff, string text)
        {
            SetNibbles(buff, NibblesFromText(text, buff.Length * 2, false, 0xF, false), false);
        }

        public static string GetCrossNibbleNumericString(BITMAP8[] buff)
        {
            return NumericFromNibbles(GetNibbles(buff, true));
        }

        /// <summary>
        /// Digits (and F) in cross order, the unused nibbles filled with 0xF.
        /// </summary>
        public static void SetCrossNibbleNumericString(BITMAP8[] buff, string text)
        {
            SetNibbles(buff, NibblesFromText(text, buff.Length * 2, false, 0xF, false), true);
        }

        /// <summary>
        /// Digits in cross order ended by one 0xF nibble; the nibbles after it are zero.
        /// </summary>
        public static void SetCrossNibbleNoPAdNumericString(BITMAP8[] buff, string text)
        {
            SetNibbles(buff, NibblesFromText(text, buff.Length * 2, false, 0, true), true);
        }

        /// <summary>
        /// Every nibble as a hex digit 0-9, A-F, in cross order.
        /// </summary>
        public static string GetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff)
        {
            StringBuilder sb = new StringBuilder();
            foreach (int v in GetNibbles(buff, true))
                sb.Append(v.ToString("X"));
            return sb.ToString();
        }

        public static void SetCrossNibbleNumericAnd_A_F_String(BITMAP8[] buff, string text)
        {
            SetNibbles(buff, NibblesFromText(text, buff.Length * 2, true, 0xF, false), true);
        }

        public static string GetNibbleNumericStringExt(BITMAP8[] buff)
        {
            return GetNibbleNumericString(buff);
        }

        public static string GetCrossNibbleNumericStringExt(BITMAP8[] buff)
        {
            return GetCrossNibbleNumericString(buff);
        }

        public static void SetCrossNibbleNoPAdNumericStringExt(BITMAP8[] buff, string text)
        {
            SetCrossNibbleNoPAdNumericString(buff, text);
        }
        #endregion

        #region Indirizzi IP
        public static string GetIP4AddressString(BITMAP8[] buff)
        {
            return buff[0].IntValue + "." + buff[1].IntValue + "." + buff[2].IntValue + "." + buff[3].IntValue;
        }

        /// <summary>
        /// A text that is not four dotted numbers 0..255 leaves the address as it was.
        /// </summary>
        public static void SetIP4AddressString(BITMAP8[] buff, string text)
        {
            string[] parti = (text ?? "").Trim().Split('.');
            byte[] v = new byte[4];
            if (parti.Length != 4)
                return;
            for (int i = 0; i < 4; i++)
                if (!byte.TryParse(parti[i], out v[i]))
                    return;
            for (int i = 0; i < 4; i++)
                buff[i].IntValue = v[i];
        }
        #endregion
    }
}
