using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static CoreLib.Connections.ProtocolloA4.PacchettoA4;

namespace CoreLib.Connections
{
    /// <summary>
    /// Protocol A4 between the PC and a panel, in frames (PacchettoA4): the PC asks, the panel
    /// answers with the same command. The session starts with CONNESSIONE, which the panel
    /// answers with an outcome (1, or the negative codes of getErrorConnectionString) and, on 1,
    /// its firmware version, image length, segment size and whether it allows real time only.
    /// </summary>
    public partial class ProtocolloA4
    {
        public enum A4_APP_ID : byte { BIK_3_DEFAULT = 0x01, PC = 0xF0 }
        public delegate bool DelegateGetCodiciAccesoProgrammazione(int codiceCliente, int codiceCentrale, out int codiceAccesso, out int codiceProgrammazione);

        private readonly IConnectable connessione;
        public byte A4_Dest = (byte)A4_APP_ID.BIK_3_DEFAULT;
        /// <summary>
        /// True once the panel has accepted the session.
        /// </summary>
        public bool IamConnected;
        public long VersioneSwCentrale { get; private set; }
        public int LunghezzaEEprom { get; private set; }
        public int DimensioneSegmento { get; private set; }
        /// <summary>
        /// The panel took the access code but not the programming code: it can be read, not written.
        /// </summary>
        public bool RealTimeOnly { get; private set; }

        public ProtocolloA4(IConnectable connessione)
        {
            this.connessione = connessione;
        }

        public IConnectable GetConnection()
        {
            return connessione;
        }

        public bool isConnected()
        {
            return connessione != null && connessione.IsConnected;
        }

        public bool EndConnection()
        {
            IamConnected = false;
            return connessione.Disconnect();
        }

        public void SendCmdBYE()
        {
            Invia(CmdCode.BYE, new byte[0]);
            IamConnected = false;
        }

        public string getErrorConnectionString(int errore)
        {
            switch (errore)
            {
                case 0: return "La centrale non risponde";
                case -1: return "Tipo centrale non congruo";
                case -2: return "Codice centrale non congruo";
                case -3: return "Versione eeprom non congrua";
                case -4: return "Autorizzazione negata";
                case -5: return "Connessione non avvenuta";
            }
            return "";
        }

        private void Invia(CmdCode cmd, byte[] dati)
        {
            connessione.Send(new PacchettoA4((byte)A4_APP_ID.PC, A4_Dest, cmd, dati).ToByteArray());
        }

        /// <summary>
        /// Sends a request to A4_Dest and returns its answer (the same command from A4_Dest), or
        /// null when none comes within timeout ms or the link fails.
        /// </summary>
        public PacchettoA4 Richiesta(CmdCode cmd, byte[] dati, int timeout)
        {
            try
            {
                lock (connessione)
                {
                    Invia(cmd, dati);
                    DateTime fine = DateTime.Now.AddMilliseconds(timeout);
                    PacchettoA4 p;
                    while ((p = Leggi(connessione, (int)(fine - DateTime.Now).TotalMilliseconds)) != null)
                        if (p.Cmd == cmd && p.Src == A4_Dest)
                            return p;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Opens the link and the session: 1 when the panel accepts, else the panel's refusal
        /// (-1 type, -2 customer, -3 EEPROM version, -4 access code), 0 if it does not answer, -5
        /// if the link does not open.
        /// </summary>
        private int Connessione(int cliente, int centrale, int versioneEE, int accesso, int programmazione, int timeout)
        {
            if (!connessione.Connect())
                return -5;
            PacchettoA4 r = Richiesta(CmdCode.CONNESSIONE, Campi((cliente, 4), (centrale, 2), (versioneEE, 2), (accesso, 4), (programmazione, 4)), timeout);
            if (r == null || r.Data.Length == 0)
                return 0;
            int esito = (sbyte)r.Data[0];
            if (esito == 1)
            {
                VersioneSwCentrale = Numero(r.Data, 1, 4);
                LunghezzaEEprom = (int)Numero(r.Data, 5, 4);
                DimensioneSegmento = (int)Numero(r.Data, 9, 2);
                RealTimeOnly = r.Data[11] != 0;
                IamConnected = true;
            }
            return esito;
        }

        /// <summary>
        /// For a panel that has called the PC (ModemConnection.StartCallListener): waits up to
        /// timeout ms for its CHIAMATA (panel type 2, customer 4, firmware version 4, EEPROM version
        /// 2, operation 1), asks getCodici for that customer's codes and opens the session with
        /// them. Returns the operation the panel asks for (1 upload, 2 download, 3 event memory),
        /// or 0 (no call), -10 (no codes for the customer) or the session's refusal.
        /// </summary>
        public int StabilisciConnessioneRemoreCall(int timeout, out int codiceCentrale, out int codiceCliente, out long swCentrale, out int versioneEEprom,
            DelegateGetCodiciAccesoProgrammazione getCodici)
        {
            codiceCentrale = codiceCliente = versioneEEprom = 0;
            swCentrale = 0;
            DateTime fine = DateTime.Now.AddMilliseconds(timeout);
            PacchettoA4 p;
            do
                p = Leggi(connessione, (int)(fine - DateTime.Now).TotalMilliseconds);
            while (p != null && (p.Cmd != CmdCode.CHIAMATA || p.Data.Length < 13));
            if (p == null)
                return 0;
            A4_Dest = p.Src;
            codiceCentrale = (int)Numero(p.Data, 0, 2);
            codiceCliente = (int)Numero(p.Data, 2, 4);
            swCentrale = Numero(p.Data, 6, 4);
            versioneEEprom = (int)Numero(p.Data, 10, 2);
            if (!getCodici(codiceCliente, codiceCentrale, out int accesso, out int programmazione))
                return -10;
            int esito = Connessione(codiceCliente, codiceCentrale, versioneEEprom, accesso, programmazione, timeout);
            return esito == 1 ? p.Data[12] : esito;
        }

        /// <summary>
        /// Opens the session on a thread of its own; then onOk, or onErr with the outcome.
        /// </summary>
        public class StabilisciConnessione_Async
        {
            public StabilisciConnessione_Async(int codiceCliente, int codiceCentrale, int versioneEEprom, int codiceAccesso, int codiceProgrammazione,
                ProtocolloA4 pa4, int timeout, Action onOk, Action<int> onErr)
            {
                SynchronizationContext ctx = SynchronizationContext.Current;
                Esegui(false, () =>
                {
                    int esito = pa4.Connessione(codiceCliente, codiceCentrale, versioneEEprom, codiceAccesso, codiceProgrammazione, timeout);
                    if (esito == 1)
                        Avvisa(ctx, onOk);
                    else
                        Avvisa(ctx, onErr, esito);
                }, e => Avvisa(ctx, onErr, 0));
            }
        }

        public bool RequestGlobalCRC(out ushort crc)
        {
            PacchettoA4 r = Richiesta(CmdCode.CRC_GLOBALE, new byte[0], connessione.ReceiveTimeout);
            crc = r != null && r.Data.Length == 2 ? (ushort)Numero(r.Data, 0, 2) : (ushort)0;
            return r != null && r.Data.Length == 2;
        }

        /// <summary>
        /// The ranges (address, length) of the image that the panel's users change on their own,
        /// to be read back before an upload.
        /// </summary>
        public bool GetUserArea(out Dictionary<int, int> aree)
        {
            return AreaUtente(new byte[0], out aree);
        }

        public bool GetUserArea2(out Dictionary<int, int> aree, byte tipo)
        {
            return AreaUtente(new byte[] { tipo }, out aree);
        }

        private bool AreaUtente(byte[] richiesta, out Dictionary<int, int> aree)
        {
            aree = new Dictionary<int, int>();
            PacchettoA4 r = Richiesta(CmdCode.AREA_UTENTE, richiesta, connessione.ReceiveTimeout);
            if (r == null)
                return false;
            for (int i = 0; i + 6 <= r.Data.Length; i += 6)
                aree[(int)Numero(r.Data, i, 4)] = (int)Numero(r.Data, i + 4, 2);
            return true;
        }

        /// <summary>
        /// Reads up to max events of the panel's memory, in its order; errore is true when the
        /// panel stopped answering before the end. Each request starts with prima, if given (a
        /// NorleNor device's satellite).
        /// </summary>
        public EventoMemoria[] GetEventiMemoria(int max, out bool errore, byte[] prima = null)
        {
            List<EventoMemoria> eventi = new List<EventoMemoria>();
            errore = false;
            while (eventi.Count < max)
            {
                PacchettoA4 r = Richiesta(CmdCode.EVENTI, (prima ?? new byte[0]).Concat(Campi((eventi.Count, 2), (Math.Min(EventoMemoria.PER_PACCHETTO, max - eventi.Count), 1))).ToArray(), connessione.ReceiveTimeout);
                if (r == null)
                {
                    errore = true;
                    break;
                }
                if (r.Data.Length == 0)
                    break;
                for (int i = 0; i + EventoMemoria.DIMENSIONE <= r.Data.Length; i += EventoMemoria.DIMENSIONE)
                    eventi.Add(new EventoMemoria(r.Data, i));
            }
            return eventi.ToArray();
        }

        /// <summary>
        /// Runs lavoro here (sync) or on a background thread; an exception goes to errore.
        /// </summary>
        private static void Esegui(bool sync, Action lavoro, Action<string> errore)
        {
            ThreadStart corpo = () =>
            {
                try
                {
                    lavoro();
                }
                catch (Exception ex)
                {
                    errore(ex.Message);
                }
            };
            if (sync)
                corpo();
            else
                new Thread(corpo) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Calls a caller's callback (if any): through ctx, the caller's UI thread, when there is one.
        /// </summary>
        private static void Avvisa(SynchronizationContext ctx, Delegate callback, params object[] argomenti)
        {
            if (callback == null)
                return;
            if (ctx != null)
                ctx.Post(_ => callback.DynamicInvoke(argomenti), null);
            else
                callback.DynamicInvoke(argomenti);
        }
    }
}
