/*
 * Keeps an unsigned value of a fixed bit width, cuts it to that width on every write, and turns it
 * into or out of the low-byte-first bytes an EEPROM image stores. BITMAP16, BITMAP32 and BITMAP64
 * only fix the width, while the flag tables build one-byte or two-byte values with a single bit
 * set. The bit operations (GetAND, GetOR, GetNOT) leave the receiver alone and return a new
 * unnamed bitmap of the same width.
 */
using System;

namespace CoreLib.EEProm
{
    /// <summary>
    /// A value of n bits. Bit k weighs 2^k; in the image the bytes go low byte first (byte 0 holds
    /// bits 0..7). == compares values, while Equals and GetHashCode stay by reference so a bitmap
    /// can key a Dictionary.
    /// </summary>
#pragma warning disable CS0660, CS0661
    public class BITMAP_N : IByteArray
    {
        /// <summary>
        /// Fixed at construction; ByteCount and Maschera both derive from it.
        /// </summary>
        private readonly int bits;
        /// <summary>
        /// Held as ulong so a 64-bit width fits, and kept within Maschera by every setter.
        /// </summary>
        private ulong valore;

        public string Nome { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Byte offset inside the EEPROM image, set when the EEProm appends the field.
        /// </summary>
        public int Address { get; set; }

        public BITMAP_N(int bits)
            : this(bits, "", "")
        {
        }

        public BITMAP_N(int bits, string nome, string descrizione)
        {
            this.bits = bits;
            Nome = nome;
            Descrizione = descrizione;
        }

        public int ByteCount
        {
            // Rounds up to whole bytes: 12 bits give (12 + 7) / 8 = 2 bytes, 8 bits give 1.
            get { return (bits + 7) / 8; }
        }

        private ulong Maschera
        {
            // The 64-bit case needs its own branch because C# masks a ulong shift count to 6 bits,
            // so 1UL << 64 would equal 1 and the mask would come out 0; for 8 bits the mask is
            // 0xFF.
            get { return bits >= 64 ? ulong.MaxValue : (1UL << bits) - 1; }
        }

        private BITMAP_N Nuovo(ulong v)
        {
            // The result is a plain BITMAP_N with no name, description or Address, whatever
            // subclass the receiver is.
            BITMAP_N b = new BITMAP_N(bits);
            b.valore = v & b.Maschera;
            return b;
        }

        public int IntValue
        {
            // Only the low 32 bits come back, and a 32-bit value of 0xFFFFFFFF reads as -1.
            get { return (int)valore; }
            // Going through long sign-extends a negative int before masking, so -2 on 16 bits
            // stores 0xFFFE.
            set { valore = (ulong)(long)value & Maschera; }
        }

        public int ToInt()
        {
            return IntValue;
        }

        public BITMAP_N FromInt(int v)
        {
            IntValue = v;
            return this;
        }

        /// <summary>
        /// Two's complement inside the width: -1 on 8 bits gives 0xFF.
        /// </summary>
        public BITMAP_N FromSignedInt(int v)
        {
            return FromInt(v);
        }

        public bool GetAt(int bit)
        {
            return ((valore >> bit) & 1) == 1;
        }

        public void SetAt(int bit, bool val)
        {
            // The mask after the OR drops a bit outside the width, so SetAt(9, true) on 8 bits
            // leaves the value unchanged.
            if (val)
                valore = (valore | (1UL << bit)) & Maschera;
            else
                valore &= ~(1UL << bit);
        }

        public BITMAP_N GetAND(BITMAP_N b)
        {
            return Nuovo(valore & b.valore);
        }

        public BITMAP_N GetAND(int v)
        {
            // The int is sign-extended first, so GetAND(-1) returns a copy of the full value.
            return Nuovo(valore & (ulong)(long)v);
        }

        public BITMAP_N GetOR(BITMAP_N b)
        {
            return Nuovo(valore | b.valore);
        }

        public BITMAP_N GetNOT()
        {
            // Nuovo's mask removes the bits the complement sets above the width: ~0x0F on 8 bits
            // gives 0xF0.
            return Nuovo(~valore);
        }

        public void SetZERO()
        {
            valore = 0;
        }

        public void SetONE()
        {
            valore = Maschera;
        }

        /// <summary>
        /// Copies the value, cut to this bitmap's width.
        /// </summary>
        public void CopyFrom(BITMAP_N b)
        {
            valore = b.valore & Maschera;
        }

        /// <summary>
        /// Index of the lowest set bit, -1 when none is set.
        /// </summary>
        public int GetLSBLocation()
        {
            // Scans only the bits inside the width, from bit 0 upward.
            for (int i = 0; i < bits; i++)
                if (GetAt(i))
                    return i;
            return -1;
        }

        /// <summary>
        /// Index of the highest set bit, -1 when none is set.
        /// </summary>
        public int GetMSBLocation()
        {
            // Scans from the top bit of the width downward.
            for (int i = bits - 1; i >= 0; i--)
                if (GetAt(i))
                    return i;
            return -1;
        }

        public byte[] ToByteArray()
        {
            byte[] ret = new byte[ByteCount];
            // Byte i holds bits 8i..8i+7, so 0x1234 on 16 bits gives { 0x34, 0x12 }.
            for (int i = 0; i < ret.Length; i++)
                ret[i] = (byte)(valore >> (8 * i));
            return ret;
        }

        /// <summary>
        /// Reads ByteCount bytes from offset, so the caller must make sure offset + ByteCount fits
        /// in data; a partial top byte loses its bits above the width to the mask.
        /// </summary>
        public void FromByteArray(byte[] data, int offset)
        {
            ulong v = 0;
            for (int i = 0; i < ByteCount; i++)
                v |= (ulong)data[offset + i] << (8 * i);
            valore = v & Maschera;
        }

        public static bool operator ==(BITMAP_N a, BITMAP_N b)
        {
            // The reference check first makes two nulls equal and spares the value compare for the
            // same instance.
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.valore == b.valore;
        }

        public static bool operator !=(BITMAP_N a, BITMAP_N b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            // Shows the description, not the value, and gives an empty text for a bitmap made
            // without one.
            return Descrizione;
        }
    }
#pragma warning restore CS0660, CS0661

    public class BITMAP16 : BITMAP_N
    {
        public BITMAP16() : base(16) { }
        public BITMAP16(string nome) : base(16, nome, "") { }
        public BITMAP16(string nome, string descrizione) : base(16, nome, descrizione) { }

        /// <summary>
        /// len separate fields named nome + ".[i]".
        /// </summary>
        public static BITMAP16[] GetBitmap16Array(string nome, int len)
        {
            BITMAP16[] ret = new BITMAP16[len];
            for (int i = 0; i < len; i++)
                ret[i] = new BITMAP16(nome + ".[" + i + "]");
            return ret;
        }
    }

    public class BITMAP32 : BITMAP_N
    {
        public BITMAP32() : base(32) { }
        public BITMAP32(string nome) : base(32, nome, "") { }
        public BITMAP32(string nome, string descrizione) : base(32, nome, descrizione) { }
    }

    /// <summary>
    /// IntValue only exposes the low 32 bits of this width, while ToByteArray and FromByteArray
    /// carry all 8 bytes.
    /// </summary>
    public class BITMAP64 : BITMAP_N
    {
        public BITMAP64() : base(64) { }
        public BITMAP64(string nome) : base(64, nome, "") { }
        public BITMAP64(string nome, string descrizione) : base(64, nome, descrizione) { }
    }

    /// <summary>
    /// One-byte flag tables: a BITMAP8 with only the named bit set (ZERO: none).
    /// </summary>
    public static class BITMAP8_FLAGS
    {
        /// <summary>
        /// Every call makes a new instance, so a caller can change one flag value without touching
        /// any other table entry.
        /// </summary>
        private static BITMAP8 Bit(int n, string nome, string descrizione)
        {
            BITMAP8 b = new BITMAP8(nome, descrizione);
            b.SetAt(n, true);
            return b;
        }

        public static BITMAP8 ZERO(string nome, string descrizione) { return new BITMAP8(nome, descrizione); }
        public static BITMAP8 BIT0(string nome, string descrizione) { return Bit(0, nome, descrizione); }
        public static BITMAP8 BIT1(string nome, string descrizione) { return Bit(1, nome, descrizione); }
        public static BITMAP8 BIT2(string nome, string descrizione) { return Bit(2, nome, descrizione); }
        public static BITMAP8 BIT3(string nome, string descrizione) { return Bit(3, nome, descrizione); }
        public static BITMAP8 BIT4(string nome, string descrizione) { return Bit(4, nome, descrizione); }
        public static BITMAP8 BIT5(string nome, string descrizione) { return Bit(5, nome, descrizione); }
        public static BITMAP8 BIT6(string nome, string descrizione) { return Bit(6, nome, descrizione); }
        public static BITMAP8 BIT7(string nome, string descrizione) { return Bit(7, nome, descrizione); }
    }

    /// <summary>
    /// Two-byte flag tables: a BITMAP16 with only the named bit set.
    /// </summary>
    public static class BITMAP16_FLAGS
    {
        private static BITMAP16 Bit(int n, string nome, string descrizione)
        {
            BITMAP16 b = new BITMAP16(nome, descrizione);
            b.SetAt(n, true);
            return b;
        }

        public static BITMAP16 BIT0(string nome, string descrizione) { return Bit(0, nome, descrizione); }
        public static BITMAP16 BIT1(string nome, string descrizione) { return Bit(1, nome, descrizione); }
        public static BITMAP16 BIT2(string nome, string descrizione) { return Bit(2, nome, descrizione); }
        public static BITMAP16 BIT3(string nome, string descrizione) { return Bit(3, nome, descrizione); }
        public static BITMAP16 BIT4(string nome, string descrizione) { return Bit(4, nome, descrizione); }
        public static BITMAP16 BIT5(string nome, string descrizione) { return Bit(5, nome, descrizione); }
        public static BITMAP16 BIT6(string nome, string descrizione) { return Bit(6, nome, descrizione); }
        public static BITMAP16 BIT8(string nome, string descrizione) { return Bit(8, nome, descrizione); }
        public static BITMAP16 BIT9(string nome, string descrizione) { return Bit(9, nome, descrizione); }
        public static BITMAP16 BIT10(string nome, string descrizione) { return Bit(10, nome, descrizione); }
    }
}
