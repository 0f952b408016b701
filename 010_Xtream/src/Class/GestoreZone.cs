namespace Xtream.Class
{
    /// <summary>
    /// The physical address a zone slot stores (dati_zona[].zona_fisica): bits 12-14 the kind of
    /// device, bits 6-11 its number, bits 0-5 the terminal - 1, bit 15 the second zone of a
    /// doubled terminal. 65535 is left for unused slots.
    /// </summary>
    public class GestoreZone
    {
        public enum PosizioniZona { Scheda, Perif, Wireless }

        public static int GetIndirizzoFisico(PosizioniZona posizione, int periferica, int morsetto, bool doppio)
        {
            int indirizzo = ((int)posizione << 12) | ((periferica & 0x3F) << 6) | ((morsetto - 1) & 0x3F);
            if (doppio)
                indirizzo |= 0x8000;
            return indirizzo;
        }
    }
}
