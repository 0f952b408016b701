using Bik3.EEprom;

namespace Bik3.Class
{
    /// <summary>
    /// The physical address a zone stores in zona_fisica: 0-31 the panel's terminals, then 32 per
    /// satellite (satellite n at 32n), then 4 per keypad from 288; 0xFFFF is "not assigned".
    /// Terminals and module numbers are counted from 1.
    /// </summary>
    public class GestoreZone
    {
        public enum PosizioniZona { NON_ASSEGNATO, CENTRALE, TASTIERA, SATELLITE }

        public const int NON_ASSEGNATA = 0xFFFF;
        private const int INIZIO_SATELLITI = 32;
        private const int INIZIO_TASTIERE = INIZIO_SATELLITI + Bik3EEprom.DIM_SATELLITI * 32;
        private const int POSTI_TASTIERA = 4;

        private static int Posti(PosizioniZona posizione)
        {
            return posizione == PosizioniZona.TASTIERA ? POSTI_TASTIERA : INIZIO_SATELLITI;
        }

        /// <summary>
        /// With doppia the doubled twin of the terminal is addressed. An incomplete place (no
        /// module, no terminal) gives NON_ASSEGNATA.
        /// </summary>
        public static int GetIndirizzoFisico(PosizioniZona posizione, int nModulo, int morsetto, bool doppia)
        {
            if (posizione == PosizioniZona.NON_ASSEGNATO)
                return NON_ASSEGNATA;
            int posti = Posti(posizione);
            if (doppia && morsetto <= posti / 2)
                morsetto += posti / 2;
            if (morsetto < 1 || morsetto > posti)
                return NON_ASSEGNATA;
            switch (posizione)
            {
                case PosizioniZona.CENTRALE:
                    return morsetto - 1;
                case PosizioniZona.SATELLITE:
                    if (nModulo < 1 || nModulo > Bik3EEprom.DIM_SATELLITI) return NON_ASSEGNATA;
                    return INIZIO_SATELLITI * nModulo + morsetto - 1;
                default:
                    if (nModulo < 1 || nModulo > Bik3EEprom.DIM_TASTIERE) return NON_ASSEGNATA;
                    return INIZIO_TASTIERE + POSTI_TASTIERA * (nModulo - 1) + morsetto - 1;
            }
        }

        /// <summary>
        /// Splits an address back into place, module (0 for the panel), terminal and whether the
        /// terminal is a doubled one; false (and NON_ASSEGNATO) for anything outside the map.
        /// </summary>
        public static bool ReverseSearch(int indirizzo, out PosizioniZona posizione, out int nModulo, out int morsetto, out bool doppia)
        {
            posizione = PosizioniZona.NON_ASSEGNATO;
            nModulo = 0;
            morsetto = 0;
            doppia = false;
            if (indirizzo < 0 || indirizzo >= INIZIO_TASTIERE + POSTI_TASTIERA * Bik3EEprom.DIM_TASTIERE)
                return false;
            if (indirizzo < INIZIO_SATELLITI)
            {
                posizione = PosizioniZona.CENTRALE;
                morsetto = indirizzo + 1;
            }
            else if (indirizzo < INIZIO_TASTIERE)
            {
                posizione = PosizioniZona.SATELLITE;
                nModulo = indirizzo / INIZIO_SATELLITI;
                morsetto = indirizzo % INIZIO_SATELLITI + 1;
            }
            else
            {
                posizione = PosizioniZona.TASTIERA;
                nModulo = (indirizzo - INIZIO_TASTIERE) / POSTI_TASTIERA + 1;
                morsetto = (indirizzo - INIZIO_TASTIERE) % POSTI_TASTIERA + 1;
            }
            doppia = morsetto > Posti(posizione) / 2;
            return true;
        }
    }
}
