using System;
using System.Linq;
using System.Text;
using System.Threading;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CoreLib.Connections
{
    public partial class ProtocolloA4
    {
        /// <summary>
        /// Updates the firmware of a radio device through the USB programmer: FW_INFO asks the name
        /// of the firmware file the programmer holds (answer: 1 and the name, or an error code);
        /// FW_AVVIO starts sending it to a device (receiver code 3, device code 3, type, number;
        /// answer 1 or an error code); FW_STATO, asked every POLLING_TIME ms, answers the state
        /// (0 running, 1 done, else the error code) and the percentage. An error code 0 means the
        /// programmer did not answer. Each job runs on a thread of its own, its callbacks on the
        /// creator's UI thread; FINE_THREAD stops it, THREAD_ENDED tells it has stopped.
        /// </summary>
        public class AggiornatoreFWRadio
        {
            public const CmdCode FW_INFO = (CmdCode)0x20, FW_AVVIO = (CmdCode)0x21, FW_STATO = (CmdCode)0x22;

            private readonly ProtocolloA4 pa4;
            private readonly int timeout;
            private readonly SynchronizationContext ctx = SynchronizationContext.Current;

            public bool FINE_THREAD;
            public bool THREAD_ENDED = true;
            public int POLLING_TIME = 500;

            public AggiornatoreFWRadio(ProtocolloA4 pa4, int timeout)
            {
                this.pa4 = pa4;
                this.timeout = timeout;
            }

            public void GetFileInfo(Action<string> onEnded, Action<int> onError)
            {
                Avvia(() =>
                {
                    PacchettoA4 r = pa4.Richiesta(FW_INFO, new byte[0], timeout);
                    if (r == null || r.Data.Length == 0 || r.Data[0] != 1)
                        Avvisa(ctx, onError, r == null || r.Data.Length == 0 ? 0 : (int)(sbyte)r.Data[0]);
                    else
                        Avvisa(ctx, onEnded, Encoding.ASCII.GetString(r.Data, 1, r.Data.Length - 1));
                });
            }

            public void AvviaAggiornamento(byte[] codiceRicevitore, byte[] codiceDispositivo, byte tipo, byte numero,
                Action<string> onEnded, Action<int> onProgress, Action<int> onError)
            {
                Avvia(() =>
                {
                    PacchettoA4 r = pa4.Richiesta(FW_AVVIO, codiceRicevitore.Concat(codiceDispositivo).Concat(new byte[] { tipo, numero }).ToArray(), timeout);
                    int esito = r == null || r.Data.Length == 0 ? 0 : (sbyte)r.Data[0];
                    while (esito == 1 && !FINE_THREAD)
                    {
                        Thread.Sleep(POLLING_TIME);
                        r = pa4.Richiesta(FW_STATO, new byte[0], timeout);
                        if (r == null || r.Data.Length < 2)
                        {
                            esito = 0;
                            break;
                        }
                        Avvisa(ctx, onProgress, (int)r.Data[1]);
                        if (r.Data[0] == 1)
                        {
                            Avvisa(ctx, onEnded, "OK");
                            return;
                        }
                        if (r.Data[0] != 0)
                            esito = (sbyte)r.Data[0];
                    }
                    if (!FINE_THREAD)
                        Avvisa(ctx, onError, esito);
                });
            }

            private void Avvia(Action lavoro)
            {
                FINE_THREAD = false;
                THREAD_ENDED = false;
                Esegui(false, () =>
                {
                    lavoro();
                    THREAD_ENDED = true;
                }, e => THREAD_ENDED = true);
            }
        }
    }
}
