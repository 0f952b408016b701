using System;
using System.Text;
using System.Threading;

namespace CoreLib.Connections
{
    /// <summary>
    /// A panel reached through a Hayes modem on a serial port: Connect dials the number,
    /// StartCallListener waits for the panel to call and answers. Once the modem says CONNECT the
    /// line carries protocol A4; Disconnect hangs up (+++ then ATH). Dialling waits ReceiveTimeout
    /// (60 s unless changed) for the answer.
    /// </summary>
    public class ModemConnection : SerialConnection
    {
        private readonly string numero;
        private IConnectable.OnProgress onProgress;
        private volatile bool inAttesa, online;

        public ModemConnection(string porta, int baud, string numero)
            : base(porta, baud)
        {
            this.numero = numero;
            ReceiveTimeout = 60000;
        }

        public void SetEvent(IConnectable.OnProgress onProgress)
        {
            this.onProgress = onProgress;
        }

        private void Evento(IConnectable.TipoEvento t)
        {
            onProgress?.Invoke(t);
        }

        public override bool Connect()
        {
            if (online)
                return true;
            if (!base.Connect())
            {
                Evento(IConnectable.TipoEvento.ErroreParametriConnessione);
                return false;
            }
            try
            {
                if (Comando("ATZ", ReceiveTimeout) != "OK")
                    Evento(IConnectable.TipoEvento.TimeOutComunicazione);
                else if (Risposta(Comando("ATDT" + numero, ReceiveTimeout)))
                    return true;
            }
            catch (Exception)
            {
                Evento(IConnectable.TipoEvento.ErroreComunicazione);
            }
            base.Disconnect();
            return false;
        }

        /// <summary>
        /// Waits, on a thread of its own, for the panel's call: InizioAttesaDati when the modem is
        /// ready, then on RING it answers and raises Connected (and stops waiting).
        /// </summary>
        public void StartCallListener()
        {
            inAttesa = true;
            new Thread(() =>
            {
                try
                {
                    if (!base.Connect() || Comando("ATZ", ReceiveTimeout) != "OK")
                    {
                        Evento(IConnectable.TipoEvento.ErroreParametriConnessione);
                        return;
                    }
                    Evento(IConnectable.TipoEvento.InizioAttesaDati);
                    while (inAttesa)
                        if (LeggiRiga(this, 1000) == "RING" && Risposta(Comando("ATA", ReceiveTimeout)))
                            return;
                }
                catch (Exception)
                {
                    if (inAttesa)
                        Evento(IConnectable.TipoEvento.ErroreComunicazione);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The modem's answer to a dial or ATA: true and Connected on CONNECT; else
        /// TimeOutComunicazione (no answer: the call is dropped) or ErroreComunicazione (NO CARRIER, BUSY...).
        /// </summary>
        private bool Risposta(string risposta)
        {
            if (risposta != null && risposta.StartsWith("CONNECT"))
            {
                inAttesa = false;
                online = true;
                Evento(IConnectable.TipoEvento.Connected);
                return true;
            }
            if (risposta == null)
                Send(Encoding.ASCII.GetBytes("\r"));
            Evento(risposta == null ? IConnectable.TipoEvento.TimeOutComunicazione : IConnectable.TipoEvento.ErroreComunicazione);
            return false;
        }

        public void EndWaitCall()
        {
            inAttesa = false;
        }

        public override bool Disconnect()
        {
            if (online && IsConnected)
            {
                Thread.Sleep(1100);
                Send(Encoding.ASCII.GetBytes("+++"));
                Thread.Sleep(1100);
                Comando("ATH", 2000);
            }
            online = false;
            return base.Disconnect();
        }

        public override void Dispose()
        {
            EndWaitCall();
            base.Dispose();
        }

        /// <summary>
        /// Sends an AT command and returns the modem's answer (its echo and RINGs skipped), or null
        /// after timeout ms.
        /// </summary>
        private string Comando(string comando, int timeout)
        {
            Send(Encoding.ASCII.GetBytes(comando + "\r"));
            string risposta;
            do
                risposta = LeggiRiga(this, timeout);
            while (risposta == comando || risposta == "RING");
            return risposta;
        }

        /// <summary>
        /// The next non-empty line, read a byte at a time so that nothing after it is taken; null
        /// after timeout ms.
        /// </summary>
        public static string LeggiRiga(IConnectable linea, int timeout)
        {
            DateTime fine = DateTime.Now.AddMilliseconds(timeout);
            StringBuilder riga = new StringBuilder();
            byte[] b = new byte[1];
            while (DateTime.Now < fine)
            {
                if (linea.Receive(b, 0, 1, (int)(fine - DateTime.Now).TotalMilliseconds) == 0)
                    continue;
                if (b[0] != '\r' && b[0] != '\n')
                    riga.Append((char)b[0]);
                else if (riga.Length > 0)
                    return riga.ToString();
            }
            return null;
        }
    }
}
