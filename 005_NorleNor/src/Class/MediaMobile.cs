using System.Collections.Generic;

namespace NorleNor.Class
{
    /// <summary>
    /// Average of the last numeroElementi values, with each access locked on the queue. With size
    /// 3, adding 1, 2, 3 and 4 keeps 2, 3, 4, giving an average of 3.
    /// </summary>
    class MediaMobile
    {
        //Dimensione dell'oggetto
        private int numeroElementi;
        //Coda elementi
        private Queue <double> elementi = new Queue<double>();
        
        //Costruttore
        public MediaMobile(int numeroElementi)
        {
            // Must be at least 1, otherwise Add dequeues from an empty queue.
            this.numeroElementi = numeroElementi;
        }

        //Aggiungi elemento alla coda
        public void Add(double x)
        {
            lock(elementi)
            {
                //Verifico che ci sia spazio
                if (elementi.Count >= numeroElementi)
                {
                    //Se non c'è spazio rimuovo l'elemento più vecchio
                    elementi.Dequeue();
                }
                //aggiungo nuovo elemento
                elementi.Enqueue(x);
            }
        }

        //Ottiene la media degli elmementi di coda
        public double GetMedia()
        {
            lock(elementi)
            {
                //Azzero media
                double media = 0;
                //Per ogni elemento nella coda
                foreach (double y in elementi)
                {
                    //sommo
                    media+=y;
                }
                // An empty queue returns 0 instead of dividing by zero.
                if(elementi.Count > 0)
                    return media / elementi.Count;
                return media;
            }
        }
    }
}
