/*
 * Passes one message at a time between threads. ThreadMessage holds a type, a payload and two
 * progress pairs with their percentages, and MessageQueue keeps a single slot guarded by a Monitor
 * on its own ThreadMessage. Wait_Push copies a message into the slot and blocks until Wait_Pop
 * copies it out and pulses; Wait_Pop never waits for data and returns null on an empty slot.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Jalranex.Forms;

namespace Jalranex.Class
{
    class ThreadMessage
    {
        public enum MESSAGE_TYPE
        {
            START_SYNC,
            END_SYNC,
            SHOW_LABEL,
            DO_SETP1,
            DO_SETP2,
            CLOSE_FORSALE,
        };

        public MESSAGE_TYPE tipo_messaggio;
        public object data;
        public String info = "";
        public long avanzamento = 0;
        public long totale = 0;
        public String info2 = "";
        public long avanzamento2 = 0;
        public long totale2 = 0;
        
        /// <summary>
        /// Copies field by field; data is shared by reference, not cloned.
        /// </summary>
        public void CopyValueFrom(ThreadMessage thm)
        {
            this.tipo_messaggio = thm.tipo_messaggio;
            this.data = thm.data;
            this.info = thm.info;
            this.avanzamento = thm.avanzamento;
            this.totale = thm.totale;
            this.info2 = thm.info2;
            this.avanzamento2 = thm.avanzamento2;
            this.totale2 = thm.totale2;
        }

        /// <summary>
        /// Integer percentage clamped to 0..100, e.g. 37 of 200 gives 3700/200 = 18; any exception
        /// is logged and yields 0.
        /// </summary>
        public Int32 GetPercentualeAvanzamento()
        {
            if (avanzamento == 0)
                return 0;
            if (avanzamento > totale)
                return 100;

            Int32 ris = 0;
            try
            {
                ris = Convert.ToInt32((avanzamento * 100) / totale);
            }
            catch (Exception e)
            {
                Program.gestoreLog.WriteLine(e.Message);
            }
            if (ris < 0)
                ris = 0;
            if (ris > 100)
                ris = 100;
            return ris;
        }

        public Int32 GetPercentualeAvanzamento2()
        {
            if (avanzamento2 == 0)
                return 0;
            if (avanzamento2 > totale2)
                return 100;

            Int32 ris = 0;
            try
            {
                ris = Convert.ToInt32((avanzamento2 * 100) / totale2);
            }
            catch (Exception e)
            {
                Program.gestoreLog.WriteLine(e.Message);
            }
            if (ris < 0)
                ris = 0;
            if (ris > 100)
                ris = 100;
            return ris;
        }

        public override string ToString()
        {
            return tipo_messaggio.ToString() + ": " + data.ToString();
        }
    };
    
    class MessageQueue
    {
        private ThreadMessage messaggio;
        /// <summary>
        /// True when the slot holds no unread message; read and written only under the lock on
        /// messaggio.
        /// </summary>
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
                // With a full slot the caller waits once for a pulse from Wait_Pop; Monitor.Wait
                // releases the lock while waiting.
                if (!empty)
                    Monitor.Wait(messaggio);
                
		        empty = false;
		        messaggio.CopyValueFrom(thm);
		        
                Monitor.Wait(messaggio);  //Serve per far fare il LOCK
            }
        }
        
        ///Se riresce a ottenre il lock sulla queue, preleva il contenuto senza aspettare
        public ThreadMessage Wait_Pop() 
        {
            lock (messaggio)
            {
                if (empty)
                    return null;
                ThreadMessage msg = new ThreadMessage();
                msg.CopyValueFrom(messaggio);
                
                // Wakes every waiting pusher; they resume only once this method leaves the lock.
                Monitor.PulseAll(messaggio);
                empty = true;
                return msg;
            }
        }
    }
}
