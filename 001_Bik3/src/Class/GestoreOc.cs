/*
 * Converts between an output's place (panel, keypad or satellite, module, terminal) and the single
 * physical index stored for it. GetIndirizzoFisico packs a place into fixed-size blocks, and
 * ReverseSearch undoes that with division and remainder, so an accepted place comes back
 * unchanged. Rejected input yields NON_ASSEGNATA or false rather than throwing.
 * GetDescrizioneMorsetto checks a terminal against the output count of the matching Satellite
 * type.
 */
using Bik3.EEprom;

namespace Bik3.Class
{
    /// <summary>
    /// The physical output an OC stores in oc_fisico: 0-15 the panel's, then 2 per keypad from 16,
    /// then 8 per satellite from 32 (up to MAX_OC_F = 96); 255 is "not assigned". Terminals and
    /// module numbers are counted from 1.
    /// </summary>
    public class GestoreOc
    {
        public enum PosizioniOc { NON_ASSEGNATO, CENTRALE, TASTIERA, SATELLITE }

        /// <summary>
        /// Returned for every place GetIndirizzoFisico rejects, so the result can be stored as it
        /// is.
        /// </summary>
        public const int NON_ASSEGNATA = 255;
        private const int INIZIO_TASTIERE = 16;
        private const int USCITE_TASTIERA = 2;
        private const int INIZIO_SATELLITI = 32;
        private const int USCITE_SATELLITE = 8;

        public static int GetIndirizzoFisico(PosizioniOc posizione, int nModulo, int morsetto)
        {
            switch (posizione)
            {
                case PosizioniOc.CENTRALE:
                    // Panel terminals 1-16 become 0-15; the bound is INIZIO_TASTIERE because the
                    // panel block ends where the keypad block begins.
                    if (morsetto < 1 || morsetto > INIZIO_TASTIERE) return NON_ASSEGNATA;
                    return morsetto - 1;
                case PosizioniOc.TASTIERA:
                    if (morsetto < 1 || morsetto > USCITE_TASTIERA || nModulo < 1 || nModulo > Bik3EEprom.DIM_TASTIERE) return NON_ASSEGNATA;
                    // Keypad 3, terminal 2: 16 + 2 × 2 + 2 − 1 = 21.
                    return INIZIO_TASTIERE + USCITE_TASTIERA * (nModulo - 1) + morsetto - 1;
                case PosizioniOc.SATELLITE:
                    if (morsetto < 1 || morsetto > USCITE_SATELLITE || nModulo < 1 || nModulo > Bik3EEprom.DIM_SATELLITI) return NON_ASSEGNATA;
                    // Satellite 2, terminal 5: 32 + 8 × 1 + 5 − 1 = 44.
                    return INIZIO_SATELLITI + USCITE_SATELLITE * (nModulo - 1) + morsetto - 1;
            }
            return NON_ASSEGNATA;
        }

        public static bool ReverseSearch(int indirizzo, out PosizioniOc posizione, out int nModulo, out int morsetto)
        {
            // These are set before any check, so a false return leaves NON_ASSEGNATO, module 0 and
            // terminal 0.
            posizione = PosizioniOc.NON_ASSEGNATO;
            nModulo = 0;
            morsetto = 0;
            if (indirizzo < 0 || indirizzo >= INIZIO_SATELLITI + USCITE_SATELLITE * Bik3EEprom.DIM_SATELLITI)
                return false;
            if (indirizzo < INIZIO_TASTIERE)
            {
                posizione = PosizioniOc.CENTRALE;
                morsetto = indirizzo + 1;
            }
            else if (indirizzo < INIZIO_SATELLITI)
            {
                posizione = PosizioniOc.TASTIERA;
                // Index 21 gives (21 − 16) / 2 + 1 = 3 and 5 % 2 + 1 = 2, which is the keypad 3,
                // terminal 2 above.
                nModulo = (indirizzo - INIZIO_TASTIERE) / USCITE_TASTIERA + 1;
                morsetto = (indirizzo - INIZIO_TASTIERE) % USCITE_TASTIERA + 1;
            }
            else
            {
                posizione = PosizioniOc.SATELLITE;
                nModulo = (indirizzo - INIZIO_SATELLITI) / USCITE_SATELLITE + 1;
                morsetto = (indirizzo - INIZIO_SATELLITI) % USCITE_SATELLITE + 1;
            }
            return true;
        }

        /// <summary>"-" for a terminal the module (of satellite type tipoSat) does not have.</summary>
        public static string GetDescrizioneMorsetto(PosizioniOc posizione, int morsetto, int tipoSat)
        {
            Satellite modulo = null;
            if (posizione == PosizioniOc.CENTRALE) modulo = new TIPO_SAT_CENATRALE();
            else if (posizione == PosizioniOc.TASTIERA) modulo = new TIPO_SAT_TASTIERA();
            else if (posizione == PosizioniOc.SATELLITE) modulo = Satellite.GetSatellite(tipoSat);
            // A null module covers NON_ASSEGNATO and satellite codes GetSatellite does not know.
            // On XSAT MINI (type 2, 2 outputs), terminal 3 gives "-".
            if (modulo == null || morsetto < 1 || morsetto > modulo.uscite)
                return "-";
            return "OC " + morsetto;
        }
    }
}
