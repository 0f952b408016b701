using System.Collections.Generic;

namespace Xtream.Class
{
    /// <summary>
    /// A device that brings zone terminals to the panel: the board itself, a keypad or a
    /// satellite on the bus. Terminals are numbered from 1; on a device with doubled inputs
    /// terminal n + ingressi is the second zone of terminal n. Terminals past ingressiBase are
    /// on the XEXP8 expansion. On a radio satellite each terminal is a wireless sensor.
    /// </summary>
    public class Satellite
    {
        protected readonly int ingressi;
        protected readonly int ingressiBase;
        protected readonly bool doppi;
        protected readonly bool radio;

        public Satellite(int ingressi, int ingressiBase, bool doppi, bool radio)
        {
            this.ingressi = ingressi;
            this.ingressiBase = ingressiBase;
            this.doppi = doppi;
            this.radio = radio;
        }

        // Satellite types the wizard offers for Xtream, keyed by the code stored in tipo_satelliti.
        static readonly Dictionary<int, Satellite> tipi = new Dictionary<int, Satellite>
        {
            { 1, new Satellite(8, 8, false, false) },    // XSAT36/XSATPW
            { 2, new Satellite(4, 4, false, false) },    // XSAT MINI
            { 9, new Satellite(32, 32, true, true) },    // SATW/XSATWS DOPPIO
            { 13, new Satellite(2, 2, false, false) },   // XGSM485
            { 16, new Satellite(8, 8, false, false) },   // XSAT8
            { 17, new Satellite(2, 2, false, false) },   // XSAT2
            { 18, new Satellite(2, 2, false, false) },   // XSAT2 DUAL OC
            { 24, new Satellite(10, 10, true, false) },  // XSATHP
            { 25, new Satellite(10, 10, true, false) },  // XSATHP VIRTUAL
        };

        /// <summary>
        /// Null for a type Xtream does not know.
        /// </summary>
        public static Satellite GetSatellite(int tipo)
        {
            Satellite sat;
            return tipi.TryGetValue(tipo, out sat) ? sat : null;
        }

        public int[] GetMorsettiAbilitati()
        {
            int[] ret = new int[doppi ? ingressi * 2 : ingressi];
            for (int i = 0; i < ret.Length; i++)
                ret[i] = i + 1;
            return ret;
        }

        public bool IsDoppio(int morsetto)
        {
            return morsetto > ingressi;
        }

        public bool IsBase(int morsetto)
        {
            return (morsetto - 1) % ingressi < ingressiBase;
        }

        /// <summary>
        /// The 1-based sensor a terminal of a radio satellite stands for; 0 on a wired device.
        /// </summary>
        public int GetNumeroSensore(int morsetto)
        {
            return radio ? (morsetto - 1) % ingressi + 1 : 0;
        }

        public string GetDescrizioneMorsetto(int morsetto)
        {
            int n = (morsetto - 1) % ingressi + 1;
            string ret = _TL(radio ? "Sensore radio" : "Morsetto") + " " + n;
            if (IsDoppio(morsetto))
                ret += " " + _TL("(doppio)");
            return ret;
        }

        protected virtual string _TL(string s)
        {
            if (XtreamClass.mainP == null || XtreamClass.mainP.GestoreLingua == null)
                return s;
            return XtreamClass.mainP.GestoreLingua.GetStaticTranslation(s);
        }
    }

    /// <summary>
    /// The panel's board: 8 terminals and 8 more with the XEXP8 expansion; the 6-zone model
    /// has 6 and no expansion.
    /// </summary>
    public class TIPO_SAT_CENATRALE : Satellite
    {
        public TIPO_SAT_CENATRALE()
            : base(Is6Zone() ? 6 : 16, Is6Zone() ? 6 : 8, false, false)
        {
        }

        static bool Is6Zone()
        {
            return XtreamClass.mainP != null && (XtreamClass.mainP.IdCentrale == 108 || XtreamClass.mainP.IdCentrale == 114);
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
}
