using System.Collections.Generic;

namespace CoreLib.EEProm
{
    /// <summary>
    /// A block of the image: its bitmaps end to end in Add order, nested structs flattened,
    /// arrays element by element and matrices row by row, with no padding.
    /// </summary>
    public class GenericStruct : IByteArray
    {
        private readonly List<BITMAP_N> bitmaps = new List<BITMAP_N>();

        internal static void AggiungiFoglie(List<BITMAP_N> lista, IByteArray campo)
        {
            if (campo is GenericStruct)
                lista.AddRange(((GenericStruct)campo).bitmaps);
            else
                lista.Add((BITMAP_N)campo);
        }

        public void Add(params IByteArray[] campi)
        {
            foreach (IByteArray campo in campi)
                AggiungiFoglie(bitmaps, campo);
        }

        public void Add(IByteArray[][] matrice)
        {
            foreach (IByteArray[] riga in matrice)
                Add(riga);
        }

        /// <summary>
        /// Prepends prefix + "." to the names of the bitmaps added so far.
        /// </summary>
        public void SetPrefix(string prefix)
        {
            foreach (BITMAP_N b in bitmaps)
                b.Nome = prefix + "." + b.Nome;
        }

        /// <summary>
        /// Writes the index in place of "[n]" in the names of the bitmaps added so far.
        /// </summary>
        public void SetArrayIndexInName(int index)
        {
            foreach (BITMAP_N b in bitmaps)
                b.Nome = b.Nome.Replace("[n]", "[" + index + "]");
        }

        /// <summary>
        /// Writes r and c in place of "[r]" and "[c]" in the names of the bitmaps added so far.
        /// </summary>
        public void SetMatrixIndexInName(int r, int c)
        {
            foreach (BITMAP_N b in bitmaps)
                b.Nome = b.Nome.Replace("[r]", "[" + r + "]").Replace("[c]", "[" + c + "]");
        }

        public int ByteCount
        {
            get
            {
                int n = 0;
                foreach (BITMAP_N b in bitmaps)
                    n += b.ByteCount;
                return n;
            }
        }

        public byte[] ToByteArray()
        {
            List<byte> ret = new List<byte>();
            foreach (BITMAP_N b in bitmaps)
                ret.AddRange(b.ToByteArray());
            return ret.ToArray();
        }

        public void FromByteArray(byte[] data, int offset)
        {
            foreach (BITMAP_N b in bitmaps)
            {
                b.FromByteArray(data, offset);
                offset += b.ByteCount;
            }
        }
    }
}
