using System.Threading;

namespace Xuser.Class
{
    /// <summary>
    /// A single-slot handoff. A push waits for the slot to free, then waits again until a pop takes
    /// the message.
    /// </summary>
    internal class MessageQueue
    {
        private ThreadMessage messaggio;   
        private bool empty;
        
        public MessageQueue()
        {
            messaggio = new ThreadMessage();
            empty = true;
        }

        public void Wait_Push(ThreadMessage thm)
        {
            lock (messaggio)
            {
                // Se la coda è non vuota attendi  
                while (!empty)
                {
                    Monitor.Wait(messaggio);
                }
                empty = false;
                messaggio.CopyValueFrom(thm);


                // Monitor.Wait releases the lock, letting Wait_Pop enter. The pop's PulseAll wakes
                // this thread.
                Monitor.Wait(messaggio); // attende il prelievo del messaggio
            }
        }   // end Wait_Push 

        // preleva un messaggio se la coda non è vuota 

        public ThreadMessage Wait_Pop()
        {
            // This never blocks on an empty slot: it returns null at once.
            lock (messaggio)
            {
                // se la coda è vuota, restituisci null  
                if (empty)
                {
                    return null;
                }
                // ...altrimenti invia un nuovo mes e segnala che la coda è vuota 
                ThreadMessage thm_out = new ThreadMessage();
                thm_out.CopyValueFrom(messaggio);
                Monitor.PulseAll(messaggio);
                empty = true;
                return thm_out;
            }
        }   // end Wait_Pop 
    }  
}
