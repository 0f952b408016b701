namespace Raptor.Class
{
    /// <summary>
    /// zona[].zona_fisica: bits 12-14 the kind of device, 7-11 its number, 0-6 the terminal - 1,
    /// bit 15 the second zone of a doubled terminal; Sensore is a wireless sensor of the panel's
    /// own receiver. 65535 is left for unused slots.
    /// </summary>
    public class GestoreZone
    {
        public enum PosizioniZona { Scheda, Perif, Wireless, Sensore }

        public static int GetIndirizzoFisico(PosizioniZona posizione, int periferica, int morsetto, bool doppio)
        {
            int indirizzo = ((int)posizione << 12) | ((periferica & 0x1F) << 7) | ((morsetto - 1) & 0x7F);
            if (doppio)
                indirizzo |= 0x8000;
            return indirizzo;
        }
    }

    /// <summary>
    /// oc[].oc_fisico: the board's outputs from 0 (four groups of 8), satellite n's from 24 + 8 n.
    /// </summary>
    public class GestoreOc
    {
        public enum PosizioniOc { Pannello }

        public static int GetIndirizzoFisico(PosizioniOc posizione, int nSat, int morsetto)
        {
            return (nSat == 0 ? 0 : 24 + nSat * 8) + morsetto - 1;
        }
    }
}
