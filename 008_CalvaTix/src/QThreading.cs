using System;
using System.Collections;

namespace CalvaTix
{
	/// <summary>
	/// Summary description for QThreading.
	/// </summary>
	public class QThreading
	{
		public QThreading()
		{
		}

        /// <summary>
        /// Praticamente una wrapper della classe System.Object
        /// </summary>
        public class Semaforo
        {
            /// <summary>
            /// Shared by all instances and used only to build display names. Locking uses the
            /// object itself.
            /// </summary>
            static int numero_semafori;//x nominare in ordine crescente anche i semafori
            public string nome = "";
            public Semaforo()
            {
                numero_semafori++;
                nome = "semaforo " + numero_semafori;
            }
            public Semaforo(string nome)
            {
                numero_semafori++;
                this.nome = nome + "(" + numero_semafori + ")";
            }
            public override string ToString()
            {
                return nome;
            }

        }
	    /// <summary>
	    /// La classe in questione permette di creare links tra 2 threads, tramite un buffer in memoria 
	    /// da cui formare dei messaggi da inviare o da ricevere
	    /// e' uno share memory limitato in dimensione
	    /// </summary>
	    public class MemoryLink
	    {
            
		    /// <summary>
		    /// FIFO queue bounded by MAX_MESSAGES. The ArrayList capacity is only its starting
		    /// size.
		    /// </summary>
		    ArrayList coda;
		    int MAX_MESSAGES = 1024;
	    
		    public MemoryLink()
		    {
                coda = new ArrayList(MAX_MESSAGES);
		    }
            /// <summary>
            /// With lenMaxCoda at 0 or below, a non-blocking Push always fails and a blocking one
            /// waits indefinitely.
            /// </summary>
            public MemoryLink(int lenMaxCoda)
            {
                this.MAX_MESSAGES = lenMaxCoda;
                coda = new ArrayList(MAX_MESSAGES);
            }
            public int Count
            {
                get
                {
                    // Uses the same monitor as Push and Pop, so the count is never read
                    // mid-update.
                    lock (this)
                    {
                        return coda.Count;
                    }
                }
            }

            public bool Push(object obj, bool bloccante)
            {
                lock (this)
                {
                    //Non riesco a pushare l'oggetto
                    if(coda.Count >= MAX_MESSAGES && !bloccante)
                        return false;
                    //attendo fino a che nn si libera spazio
                    while (coda.Count >= MAX_MESSAGES)
                    {
                        // Wait releases the lock while sleeping. The loop re-checks because
                        // PulseAll wakes every waiter, and another thread may take the freed slot
                        // first.
                        if (bloccante)
                            System.Threading.Monitor.Wait(this);
                    }
                    coda.Add(obj);
                    // Producers and consumers wait on the same monitor, so PulseAll is used. A
                    // single Pulse could wake only a waiter of the same kind.
                    System.Threading.Monitor.PulseAll(this);
                    return true;
                }
            }

            public bool Pop(out object obj, bool bloccante)
            {
                lock (this)
                {
                    
                    obj = null;

                    //Non riesco a estrarre l'oggetto
                    if (coda.Count <= 0 && !bloccante)
                        return false;
                    
                    //attendo fino a che nn esiste un pacchetto
                    while (coda.Count <= 0)
                    {
                        if (bloccante)
                            System.Threading.Monitor.Wait(this);
                    }
                    // Taking from index 0 keeps FIFO order. RemoveAt(0) shifts every remaining
                    // item.
                    obj = coda[0];
                    coda.RemoveAt(0);
                    System.Threading.Monitor.PulseAll(this);
                    return true;
                }
            }
	    }
	}
}
