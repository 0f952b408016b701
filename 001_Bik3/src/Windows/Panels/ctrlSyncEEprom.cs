/*
 * Syncs a panel with its EEPROM image as a chain of callbacks, starting when the control loads.
 * Avvia connects; Connesso asks for the segment CRCs; CrcRicevuti picks the segments that differ
 * and either sends them or reads them; Scritti or Letti then lead to VerificaCRC. Every error
 * callback and every outcome goes to Fine. Fine writes the last status line, sets the progress
 * bar, closes the session and raises Terminato. In SYNC_UPLOAD the image object itself is
 * overwritten with the segments read from the panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bik3.EEprom;
using CoreLib.CentraleLIB;
using CoreLib.Connections;

namespace Bik3.Windows.Panels
{
    /// <summary>
    /// Aligns the panel and the image over protocol A4 as soon as it is shown: opens the session,
    /// compares the segment CRCs, sends (SYNC_DOWNLOAD) or reads (SYNC_UPLOAD) the segments that
    /// differ, then checks the panel's global CRC against the image's and closes the session.
    /// </summary>
    public class ctrlSyncEEprom : UserControl
    {
        /// <summary>
        /// SYNC_DOWNLOAD writes the differing segments of the image into the panel; SYNC_UPLOAD
        /// reads them from the panel into the image.
        /// </summary>
        public enum SyncOperations { SYNC_DOWNLOAD, SYNC_UPLOAD }

        public delegate void OnTerminato(bool esito);
        /// <summary>
        /// Raised once at the end; true when the panel's global CRC equals the image's.
        /// </summary>
        public event OnTerminato Terminato;

        private readonly SyncOperations operazione;
        /// <summary>
        /// The image whose segment CRCs are compared; Letti overwrites it in place.
        /// </summary>
        private readonly CoreLib.EEProm.EEProm eeprom;
        private readonly MainParameters mainP;
        private readonly ProtocolloA4 pa4;
        private readonly ListBox lstStato = new ListBox();
        private readonly ProgressBar pgbAvanzamento = new ProgressBar();

        public ctrlSyncEEprom(SyncOperations operazione, Bik3EEprom eeprom, ProtocolloA4 pa4)
            : this(operazione, eeprom, pa4, Bik3Class.mainP)
        {
        }

        /// <summary>
        /// Over any panel's image, for the library whose parameters mainP are (Xtream, Raptor).
        /// </summary>
        public ctrlSyncEEprom(SyncOperations operazione, CoreLib.EEProm.EEProm eeprom, ProtocolloA4 pa4, MainParameters mainP)
        {
            this.operazione = operazione;
            this.eeprom = eeprom;
            this.pa4 = pa4;
            this.mainP = mainP;
            lstStato.Dock = DockStyle.Fill;
            pgbAvanzamento.Dock = DockStyle.Bottom;
            Controls.Add(lstStato);
            Controls.Add(pgbAvanzamento);
            Name = "ctrlSyncEEprom";
            // The sequence starts on Load, not in the constructor, so a Terminato handler attached
            // right after construction is in place before the sequence begins.
            Load += delegate { Avvia(); };
        }

        private String _TL(String s)
        {
            return mainP.GestoreLingua.GetStaticTranslation(s);
        }

        private void Stato(string testo)
        {
            lstStato.Items.Add(testo);
            // Selecting the newest item scrolls the list so the latest status stays in view.
            lstStato.SelectedIndex = lstStato.Items.Count - 1;
        }

        private void Avanzamento(int percentuale)
        {
            // ProgressBar.Value throws outside its default 0..100 range, so values are clamped
            // first: 130 becomes 100 and -5 becomes 0.
            pgbAvanzamento.Value = Math.Max(0, Math.Min(100, percentuale));
        }

        private void Avvia()
        {
            Stato(_TL("Connessione alla centrale..."));
            // A connection failure code e is turned into readable text and sent to Fine, which
            // ends the sequence.
            new ProtocolloA4.StabilisciConnessione_Async(mainP.CodiceCliente, eeprom.__TIPO_CONTRALE, eeprom.__VERSIONE_EEPROM, 0, 0,
                pa4, pa4.GetConnection().ReceiveTimeout, Connesso, e => Fine(false, _TL("Errore durante la connessione.") + " " + _TL(pa4.getErrorConnectionString(e))));
        }

        private void Connesso()
        {
            // A real-time-only session cannot take writes, so a download stops here with the
            // message for code -4.
            if (operazione == SyncOperations.SYNC_DOWNLOAD && pa4.RealTimeOnly)
            {
                Fine(false, _TL(pa4.getErrorConnectionString(-4)));
                return;
            }
            Stato(_TL("Richiesta CRC segmenti EEPROM..."));
            new ProtocolloA4.RequestCRCList(pa4, pa4.GetConnection().ReceiveTimeout, false, null, CrcRicevuti, Errore);
        }

        /// <summary>
        /// Segments whose CRC differs from the panel's, as start address and length (the last one
        /// cut at the end of the image).
        /// </summary>
        private void CrcRicevuti(Dictionary<ushort, ushort> crcCentrale, ReciveStatus stato)
        {
            int dim = pa4.DimensioneSegmento;
            Dictionary<ushort, ushort> crcImmagine = eeprom.GetSegmentInfo(dim);
            // Different segment counts mean the two layouts do not match, so nothing is compared
            // or transferred.
            if (crcCentrale.Count != crcImmagine.Count)
            {
                Fine(false, _TL("il numero dei segmenti non corrisponde a quelli previsti"));
                return;
            }
            byte[] img = eeprom.ToByteArray();
            // aree (start to length) feeds the read in SYNC_UPLOAD and blocchi (start to bytes)
            // feeds the write in SYNC_DOWNLOAD; both are keyed by byte address.
            Dictionary<int, int> aree = new Dictionary<int, int>();
            Dictionary<int, byte[]> blocchi = new Dictionary<int, byte[]>();
            foreach (ushort k in crcImmagine.Keys)
            {
                if (crcCentrale[k] == crcImmagine[k])
                    continue;
                // Example: dim 256 and an image of 1000 bytes; segment 3 starts at 768 and its
                // length is min(256, 232) = 232.
                int inizio = k * dim, lunghezza = Math.Min(dim, img.Length - inizio);
                aree.Add(inizio, lunghezza);
                byte[] pezzo = new byte[lunghezza];
                Array.Copy(img, inizio, pezzo, 0, lunghezza);
                blocchi.Add(inizio, pezzo);
            }
            if (operazione == SyncOperations.SYNC_DOWNLOAD)
            {
                Stato(_TL("Invio EEProm alla centrale") + " [" + blocchi.Count + " " + _TL("segmenti") + "]");
                // Progress goes to Avanzamento; the packets left unwritten come back to Scritti.
                new ProtocolloA4.SendData(pa4, pa4.GetConnection().ReceiveTimeout, false, blocchi, Avanzamento, Scritti, Errore);
            }
            else
            {
                Stato(_TL("Lettura EEProm centrale") + " [" + aree.Count + " " + _TL("segmenti") + "]");
                new ProtocolloA4.ReciveData(pa4, pa4.GetConnection().ReceiveTimeout, false, aree, Avanzamento, Letti, Errore);
            }
        }

        private void Scritti(Dictionary<int, int> nonScritti, ReciveStatus stato)
        {
            // Any packet left unwritten fails the whole sync, and the global CRC check is skipped.
            if (nonScritti.Count > 0)
                Fine(false, nonScritti.Count + " " + _TL("pacchetti corrotti"));
            else
                VerificaCRC();
        }

        private void Letti(Dictionary<int, byte[]> dati, ReciveStatus stato)
        {
            // Starting from the current image keeps the segments that already matched; each
            // segment read is copied in at its start address before the image is reloaded.
            byte[] img = eeprom.ToByteArray();
            foreach (KeyValuePair<int, byte[]> d in dati)
                Array.Copy(d.Value, 0, img, d.Key, d.Value.Length);
            eeprom.FromByteArray(img, 0);
            VerificaCRC();
        }

        private void VerificaCRC()
        {
            Stato(_TL("Verifica CRC globale..."));
            ushort crc;
            // If RequestGlobalCRC returns false, the comparison is skipped and the result counts
            // as a failure.
            bool ok = pa4.RequestGlobalCRC(out crc) && crc == eeprom.GetGCRC();
            Fine(ok, ok ? _TL("EEProm allineata con la centrale") : _TL("Errore controllo CRC"));
        }

        private void Errore(string descrizione)
        {
            Fine(false, descrizione);
        }

        /// <summary>
        /// Success sets the bar to 100 and failure to 0. BYE is sent only while IamConnected is
        /// set, before the link is closed, because it needs the open link.
        /// </summary>
        private void Fine(bool esito, string testo)
        {
            Stato(testo);
            Avanzamento(esito ? 100 : 0);
            if (pa4.IamConnected)
                pa4.SendCmdBYE();
            if (pa4.isConnected())
                pa4.EndConnection();
            if (Terminato != null)
                Terminato(esito);
        }
    }
}
