/*
 * Carries one progress message between threads. It holds a type tag, an arbitrary payload and two
 * independent progress counters, each with its own label. MessageQueue passes these values on
 * field by field with CopyValueFrom.
 */
using System;
using CalvaTix;

namespace Xuser.Class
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
        }
        public MESSAGE_TYPE tipo_messaggio;
        public object data;
        public string info = "";
        public long avanzamento;
        public long totale;
        
        public string info2 = "";
        public long avanzamento2;
        public long totale2;

        /// <summary>
        /// The data field is a reference, so both messages then point to the same payload object.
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
        /// Integer division truncates, so 37 done out of 120 gives 3700 / 120 = 30. Progress beyond
        /// the total returns 100. A zero total with negative progress throws DivideByZeroException,
        /// which is logged and leaves the result at 0 before the clamp.
        /// </summary>
        public int GetPercentualeAvanzamento()
        {
            if (avanzamento == 0) return 0;

            if (avanzamento > totale)
                return 100;

            int percentuale = 0;

            try
            {
                percentuale = Convert.ToInt32((avanzamento * 100) / totale);
            }
            catch (Exception ex)
            {
                Program.gestoreLog.WriteLine(ex.Message);
            }

            if (percentuale < 0) percentuale = 0;
            if (percentuale > 100) percentuale = 100;

            return percentuale;
        }

        /// <summary>
        /// Same calculation applied to the second counter.
        /// </summary>
        public int GetPercentualeAvanzamento2()
        {
            if (avanzamento2 == 0) return 0;

            if (avanzamento2 > totale2)
                return 100;

            int percentuale = 0;

            try
            {
                percentuale = Convert.ToInt32((avanzamento2 * 100) / totale2);
            }
            catch (Exception ex)
            {
                Program.gestoreLog.WriteLine(ex.Message);
            }

            if (percentuale < 0) percentuale = 0;
            if (percentuale > 100) percentuale = 100;

            return percentuale;
        }

        public override string ToString()
        {
            // Used in log text as the message type followed by the payload.
            return this.tipo_messaggio.ToString() + ": " + this.data;
        }
    }
}
