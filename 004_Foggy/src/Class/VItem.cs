/*
 * Holds one sample: a byte sequence number, its creation time and integer values keyed by series
 * number.
 */
using System;
using System.Collections.Generic;



namespace Foggy.Class
{
    public class VItem
    {

        /// <summary>
        /// Marker that GetDrawData returns for a series an item does not hold, which includes every
        /// gap-filling placeholder.
        /// </summary>
        public const int NULL_VALUE = -999999;

        /// <summary>
        /// Wraps from 255 to 0, and VData's gap filling depends on that.
        /// </summary>
        public byte seq;

        DateTime dt_make;

        public Dictionary<int, int> ht_serie;

        public bool marked;


        public VItem(byte seq)
        {
            this.seq = seq;
            ht_serie = new Dictionary<int, int>();
            dt_make = DateTime.Now;
        }

        public void AddValue(int serie, int valore)
        {
            // Inserts the series, or overwrites its existing value.
            if (!ht_serie.ContainsKey(serie))
            {
                ht_serie.Add(serie, valore);
            }
            else
            {
                ht_serie[serie] = valore;
            }
        }


        public bool ContainsSeries(int n)
        {
            return ht_serie.ContainsKey(n);
        }

        public string GetTimeStamp()
        {
            // Creation time to ten-thousandths of a second; VData writes it as ts_pacchetto.
            return dt_make.ToString("yyyyMMddHHmmssffff");
           
        }


        public override string ToString()
        {
            return string.Format("vitem[{0}]={1}", seq, ht_serie.ToString());
        }



    }
}
