namespace CoreLib.Connections
{
    /// <summary>
    /// A link to a panel (serial/USB port or modem) that ProtocolloA4 runs on.
    /// </summary>
    public interface IConnectable
    {
        enum TipoEvento { Connected, DataRicevuteIntermedio, ErroreComunicazione, ErroreParametriConnessione, InizioAttesaDati, TimeOutComunicazione }
        delegate void OnProgress(TipoEvento t);

        /// <summary>
        /// Opens the link; true if it is (already) open.
        /// </summary>
        bool Connect();
        bool Disconnect();
        bool IsConnected { get; }
        /// <summary>
        /// Milliseconds to wait for an answer from the panel.
        /// </summary>
        int ReceiveTimeout { get; set; }
        void Send(byte[] dati);
        /// <summary>
        /// Reads what has arrived, up to count bytes, waiting at most timeout ms; 0 if nothing came.
        /// </summary>
        int Receive(byte[] buffer, int offset, int count, int timeout);
    }

    /// <summary>
    /// How a transfer ended. OK and Completed are the same value: callers test either.
    /// </summary>
    public enum ReciveStatus { OK, Completed = OK, Errore }
}
