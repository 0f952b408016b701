using System;
using System.Collections.Generic;

namespace Bik3.Class
{
    /// <summary>
    /// A module the zones and outputs sit on: a satellite of the type stored in tipo_satelliti,
    /// the panel board or a keypad. Each module spans <c>posti</c> zone addresses; terminals are
    /// numbered from 1, and where the inputs can be doubled the doubled input n is terminal
    /// n + posti/2. Wireless and virtual modules use the whole range as sensors 1..posti.
    /// </summary>
    public class Satellite
    {
        private static string _TL(string s) { return Bik3Class.mainP.GestoreLingua.GetStaticTranslation(s); }

        public string Nome;
        private readonly int posti;
        internal readonly int uscite;
        private readonly int ingressi;
        private readonly int ingressiBase;
        private readonly bool doppiabili;
        private bool wireless;
        private bool virtuale;

        protected Satellite(string nome, int posti, int ingressi, int ingressiBase, bool doppiabili, int uscite)
        {
            Nome = nome;
            this.posti = posti;
            this.ingressi = ingressi;
            this.ingressiBase = ingressiBase;
            this.doppiabili = doppiabili;
            this.uscite = uscite;
        }

        /// <summary>
        /// The module for a type code of FLAG_TIPO_SATELLITE; null for 0 (no satellite) and for
        /// codes this panel does not know.
        /// </summary>
        public static Satellite GetSatellite(int tipo)
        {
            switch (tipo)
            {
                case 1: return new Satellite(Bik3Class.isFenice() ? "SAT816/XSATPW" : "XSAT36/XSATPW", 32, 16, 8, true, 8);
                case 2: return new Satellite("XSAT MINI", 32, 4, 4, true, 2);
                case 9: return new Satellite("SATW/XSATWS", 32, 32, 32, false, 8) { wireless = true };
                case 13: return new Satellite("XGSM485", 32, 2, 2, false, 2);
                case 20: return new Satellite(Bik3Class.isFenice() ? "F8" : "C8", 32, 8, 8, true, 8);
                case 21: return new Satellite("PWCPT", 32, 4, 4, true, 4);
                case 24: return new Satellite("XSATHP", 32, 32, 32, false, 8);
                case 25: return new Satellite("XSATHP VIRTUAL", 32, 32, 32, false, 0) { virtuale = true };
            }
            return null;
        }

        public int[] GetMorsettiAbilitati()
        {
            List<int> morsetti = new List<int>();
            for (int i = 1; i <= ingressi; i++)
                morsetti.Add(i);
            if (doppiabili)
                for (int i = 1; i <= ingressi; i++)
                    morsetti.Add(i + posti / 2);
            return morsetti.ToArray();
        }

        public bool IsDisponibile(int morsetto)
        {
            return Array.IndexOf(GetMorsettiAbilitati(), morsetto) >= 0;
        }

        public bool IsDoppio(int morsetto)
        {
            return morsetto > posti / 2;
        }

        /// <summary>True for an input on the base board, false for one on its expansion.</summary>
        public bool IsBase(int morsetto)
        {
            return (morsetto - 1) % (posti / 2) < ingressiBase;
        }

        /// <summary>The physical input (or sensor) a terminal reads: a doubled terminal reads its input.</summary>
        public int GetNumeroSensore(int morsetto)
        {
            return doppiabili && IsDoppio(morsetto) ? morsetto - posti / 2 : morsetto;
        }

        public string GetDescrizioneMorsetto(int morsetto)
        {
            if (wireless || virtuale)
                return _TL("Sensore") + " " + morsetto;
            string descrizione = _TL("Morsetto") + " " + GetNumeroSensore(morsetto);
            if (doppiabili && IsDoppio(morsetto))
                descrizione += " " + _TL("doppio");
            return descrizione;
        }

        public bool isVirtual() { return virtuale; }

        public bool isWireless() { return wireless; }
    }

    /// <summary>The panel board: 8 inputs on the board and 8 on its expansion, doubled; 7 outputs.</summary>
    public class TIPO_SAT_CENATRALE : Satellite
    {
        public TIPO_SAT_CENATRALE() : base("Centrale", 32, 16, 8, true, 7) { }
    }

    /// <summary>A keypad: 2 inputs, doubled; 2 outputs.</summary>
    public class TIPO_SAT_TASTIERA : Satellite
    {
        public TIPO_SAT_TASTIERA() : base("Tastiera", 4, 2, 2, true, 2) { }
    }
}
