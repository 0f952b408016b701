/*
 * Computes a moving average over a sliding window of the most recent values. Add and GetMedia both
 * lock the same queue, so one thread can add values while another reads the mean.
 */
using System;
using System.Collections.Generic;

namespace Foggy.Class
{
    /// <summary>
    /// Media mobile
    /// </summary>
    class MediaMobile
    {
        /// <summary>
        /// Window size: once the queue holds this many values, each Add drops the oldest before
        /// appending.
        /// </summary>
        private int numeroElementi;

        private Queue<double> elementi = new Queue<double>();

        public MediaMobile(int numeroElementi)
        {
            this.numeroElementi = numeroElementi;
        }

        /// <summary>
        /// Aggiunge un numero alla serie
        /// </summary>
        /// <param name="x"></param>
        public void Add(double x)
        {
            lock (elementi)
            {
                if (elementi.Count >= numeroElementi)
                {
                    elementi.Dequeue();
                }

                elementi.Enqueue(x);
            }
        }
        /// <summary>
        /// GEt media
        /// </summary>
        /// <returns></returns>
        public double GetMedia()
        {
            // Returns the mean of the values in the window, or 0 when it is empty. For example, a
            // window of 3 after adding 1, 2, 3 and 4 holds 2, 3 and 4, so the result is 3.
            double somma = 0;
            lock (elementi)
            {
                foreach (double a in elementi)
                {
                    Double b = (Double)a;
                    somma += b;
                }
                if (elementi.Count > 0)
                {
                    return somma / elementi.Count;
                }
                else
                {
                    return somma;
                }
            }

        }
    }
}
