using System.Collections.Generic;
using System.Threading;
using CoreLib.EEProm;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// The editor's live ("SPOT") mode: a worker thread writes each bitmap queued with AddToSync
        /// to the panel (SendData at the bitmap's Address). After each one OnProgress gets how many
        /// are left; when the queue is empty OnEndedBitmaps; when one is refused OnError gets it,
        /// and when the panel stops answering OnError gets null. The callbacks run on the creator's
        /// UI thread. FINE_THREAD stops the worker; THREAD_ENDED tells it has stopped.
        /// </summary>
        public class OnLineConnections
        {
            public delegate void OnEndedBitmaps();
            public delegate void OnError(BITMAP_N bitmap);
            public delegate void OnProgress(int bitmapRimanenti, BITMAP_N bitmapInviato);

            private readonly Queue<BITMAP_N> coda = new Queue<BITMAP_N>();

            public bool FINE_THREAD { get; set; }
            public bool THREAD_ENDED { get; private set; }

            public OnLineConnections(ProtocolloA4 pa4, int timeout, OnEndedBitmaps onEnded, OnError onError, OnProgress onProgress)
            {
                SynchronizationContext ctx = SynchronizationContext.Current;
                new Thread(() =>
                {
                    while (!FINE_THREAD)
                    {
                        BITMAP_N bitmap;
                        int rimanenti;
                        lock (coda)
                        {
                            if (coda.Count == 0)
                                Monitor.Wait(coda, 100);
                            if (coda.Count == 0)
                                continue;
                            bitmap = coda.Dequeue();
                            rimanenti = coda.Count;
                        }
                        bool inviato = false, risposta = false;
                        new SendData(pa4, timeout, true, bitmap.Address, bitmap.ToByteArray(), null,
                            (nonScritti, stato) => { risposta = true; inviato = nonScritti.Count == 0; }, errore => { });
                        if (!inviato)
                        {
                            lock (coda)
                                coda.Clear();
                            Avvisa(ctx, onError, risposta ? bitmap : null);
                            continue;
                        }
                        Avvisa(ctx, onProgress, rimanenti, bitmap);
                        if (rimanenti == 0)
                            Avvisa(ctx, onEnded);
                    }
                    THREAD_ENDED = true;
                }) { IsBackground = true }.Start();
            }

            public void AddToSync(BITMAP_N bitmap)
            {
                lock (coda)
                {
                    coda.Enqueue(bitmap);
                    Monitor.Pulse(coda);
                }
            }
        }
    }
}
