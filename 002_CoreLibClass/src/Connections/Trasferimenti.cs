using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// Reads the CRC of every segment (DimensioneSegmento bytes) of the panel's image:
        /// LISTA_CRC asks from segment n (2 bytes), the answer is n and the CRCs that follow.
        /// sync runs here, else on a thread with the callbacks on the caller's UI thread.
        /// </summary>
        public class RequestCRCList
        {
            public delegate void OnProgress(int segmentiRicevuti);
            public delegate void OnEnded(Dictionary<ushort, ushort> crc, ReciveStatus stato);
            public delegate void OnError(string errore);

            public RequestCRCList(ProtocolloA4 pa4, int timeout, bool sync, OnProgress onProgress, OnEnded onEnded, OnError onError)
            {
                SynchronizationContext ctx = sync ? null : SynchronizationContext.Current;
                Esegui(sync, () =>
                {
                    Dictionary<ushort, ushort> crc = new Dictionary<ushort, ushort>();
                    int segmenti = (pa4.LunghezzaEEprom + pa4.DimensioneSegmento - 1) / pa4.DimensioneSegmento;
                    while (crc.Count < segmenti)
                    {
                        PacchettoA4 r = pa4.Richiesta(CmdCode.LISTA_CRC, Campi((crc.Count, 2)), timeout);
                        if (r == null || r.Data.Length < 4 || Numero(r.Data, 0, 2) != crc.Count)
                        {
                            Avvisa(ctx, onError, "La centrale non risponde");
                            return;
                        }
                        for (int i = 2; i + 2 <= r.Data.Length; i += 2)
                            crc.Add((ushort)crc.Count, (ushort)Numero(r.Data, i, 2));
                        Avvisa(ctx, onProgress, crc.Count);
                    }
                    Avvisa(ctx, onEnded, crc, ReciveStatus.Completed);
                }, e => Avvisa(ctx, onError, e));
            }
        }

        /// <summary>
        /// Reads ranges (address, length) of the panel's image: LEGGI asks address (4) and length
        /// (2, at most DIM_BLOCCO), the answer is the address and the bytes. The result is keyed
        /// by the ranges' addresses.
        /// </summary>
        public class ReciveData
        {
            public delegate void OnProgress(int percentuale);
            public delegate void OnEndedBytes(Dictionary<int, byte[]> dati, ReciveStatus stato);
            public delegate void OnError(string errore);

            private readonly Dictionary<int, byte[]> letti = new Dictionary<int, byte[]>();
            private ReciveStatus stato = ReciveStatus.Errore;

            public ReciveData(ProtocolloA4 pa4, int timeout, bool sync, int indirizzo, byte[] buffer, OnProgress onProgress, OnEndedBytes onEnded, OnError onError)
                : this(pa4, timeout, sync, new Dictionary<int, int> { { indirizzo, buffer.Length } }, onProgress, onEnded, onError)
            {
            }

            public ReciveData(ProtocolloA4 pa4, int timeout, bool sync, Dictionary<int, int> aree, OnProgress onProgress, OnEndedBytes onEnded, OnError onError)
            {
                SynchronizationContext ctx = sync ? null : SynchronizationContext.Current;
                Esegui(sync, () =>
                {
                    int totale = aree.Values.Sum(), fatti = 0;
                    foreach (KeyValuePair<int, int> area in aree)
                    {
                        byte[] dati = new byte[area.Value];
                        for (int i = 0; i < dati.Length; i += DIM_BLOCCO)
                        {
                            int n = Math.Min(DIM_BLOCCO, dati.Length - i);
                            PacchettoA4 r = pa4.Richiesta(CmdCode.LEGGI, Campi((area.Key + i, 4), (n, 2)), timeout);
                            if (r == null || r.Data.Length != n + 4 || Numero(r.Data, 0, 4) != area.Key + i)
                            {
                                Avvisa(ctx, onError, "Errore lettura indirizzo " + (area.Key + i));
                                return;
                            }
                            Array.Copy(r.Data, 4, dati, i, n);
                            fatti += n;
                            Avvisa(ctx, onProgress, 100 * fatti / totale);
                        }
                        letti[area.Key] = dati;
                    }
                    stato = ReciveStatus.Completed;
                    Avvisa(ctx, onEnded, letti, stato);
                }, e => Avvisa(ctx, onError, e));
            }

            /// <summary>
            /// What a sync read got: every range and Completed, or what came before an error and Errore.
            /// </summary>
            public void GetSyncResult(out Dictionary<int, byte[]> dati, out ReciveStatus stato)
            {
                dati = letti;
                stato = this.stato;
            }
        }

        /// <summary>
        /// Writes bytes at addresses of the panel's image: SCRIVI carries the address (4) and up
        /// to DIM_BLOCCO bytes, the answer is the address and 1 (written) or 0 (refused). OnEndedBytes
        /// gets the refused blocks (address, length).
        /// </summary>
        public class SendData
        {
            public delegate void OnProgress(int percentuale);
            public delegate void OnEndedBytes(Dictionary<int, int> nonScritti, ReciveStatus stato);
            public delegate void OnError(string errore);

            public SendData(ProtocolloA4 pa4, int timeout, bool sync, int indirizzo, byte[] dati, OnProgress onProgress, OnEndedBytes onEnded, OnError onError)
                : this(pa4, timeout, sync, new Dictionary<int, byte[]> { { indirizzo, dati } }, onProgress, onEnded, onError)
            {
            }

            public SendData(ProtocolloA4 pa4, int timeout, bool sync, Dictionary<int, byte[]> blocchi, OnProgress onProgress, OnEndedBytes onEnded, OnError onError)
            {
                SynchronizationContext ctx = sync ? null : SynchronizationContext.Current;
                Esegui(sync, () =>
                {
                    Dictionary<int, int> nonScritti = new Dictionary<int, int>();
                    int totale = blocchi.Values.Sum(b => b.Length), fatti = 0;
                    foreach (KeyValuePair<int, byte[]> blocco in blocchi)
                    {
                        for (int i = 0; i < blocco.Value.Length; i += DIM_BLOCCO)
                        {
                            int n = Math.Min(DIM_BLOCCO, blocco.Value.Length - i);
                            byte[] richiesta = Campi((blocco.Key + i, 4)).Concat(blocco.Value.Skip(i).Take(n)).ToArray();
                            PacchettoA4 r = pa4.Richiesta(CmdCode.SCRIVI, richiesta, timeout);
                            if (r == null || r.Data.Length != 5 || Numero(r.Data, 0, 4) != blocco.Key + i)
                            {
                                Avvisa(ctx, onError, "Errore scrittura indirizzo " + (blocco.Key + i));
                                return;
                            }
                            if (r.Data[4] != 1)
                                nonScritti.Add(blocco.Key + i, n);
                            fatti += n;
                            Avvisa(ctx, onProgress, 100 * fatti / totale);
                        }
                    }
                    Avvisa(ctx, onEnded, nonScritti, ReciveStatus.Completed);
                }, e => Avvisa(ctx, onError, e));
            }
        }

        /// <summary>
        /// Named only as the type of a field (pageTrasferimentoUsb); nothing makes one.
        /// </summary>
        public class ReciveEEprom
        {
        }
    }
}
