using System.Collections.Generic;

namespace Raptor.Class
{
    /// <summary>
    /// A device that brings zone terminals to a Raptor panel, numbered as Xtream's.
    /// </summary>
    public class Satellite : Xtream.Class.Satellite
    {
        public Satellite(int ingressi, int ingressiBase, bool doppi, bool radio)
            : base(ingressi, ingressiBase, doppi, radio)
        {
        }

        // Satellite types the wizard offers for Raptor and Esprit.
        static readonly Dictionary<int, Satellite> tipi = new Dictionary<int, Satellite>
        {
            { 10, new Satellite(8, 8, false, true) },    // XSAT WS4 VIDEO
            { 11, new Satellite(2, 2, false, false) },   // RVS
            { 13, new Satellite(2, 2, false, false) },   // XGSM485
            { 20, new Satellite(8, 8, false, false) },   // C8
            { 21, new Satellite(4, 4, false, false) },   // PWCPT
        };

        /// <summary>
        /// Null for a type Raptor does not know.
        /// </summary>
        public static new Satellite GetSatellite(int tipo)
        {
            Satellite sat;
            return tipi.TryGetValue(tipo, out sat) ? sat : null;
        }

        protected override string _TL(string s)
        {
            if (RaptorClass.mainP == null || RaptorClass.mainP.GestoreLingua == null)
                return s;
            return RaptorClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }
    }

    /// <summary>
    /// The panel's board: 8 terminals and 8 more with the XEXP8 expansion.
    /// </summary>
    public class TIPO_SAT_CENATRALE : Satellite
    {
        public TIPO_SAT_CENATRALE()
            : base(16, 8, false, false)
        {
        }
    }

    /// <summary>
    /// A keypad: two terminals.
    /// </summary>
    public class TIPO_SAT_TASTIERA : Satellite
    {
        public TIPO_SAT_TASTIERA()
            : base(2, 2, false, false)
        {
        }
    }

    /// <summary>
    /// The panel's own wireless receiver: one terminal per wireless sensor.
    /// </summary>
    public class TIPO_SAT_CENATRALE_RAPTOR : Satellite
    {
        public TIPO_SAT_CENATRALE_RAPTOR()
            : base(EEprom.RaptorEEprom.DIM_SENSORI_RADIO, EEprom.RaptorEEprom.DIM_SENSORI_RADIO, false, true)
        {
        }
    }
}
