using System.Drawing;
using CoreLib.EEProm;

namespace CoreLib.Scan
{
    /// <summary>
    /// What the live view (NorleNor's pnlSinottico) knows of one device: its last readings as
    /// text, its status byte and mask (bits: alarm, tamper, disqualification, aux input, antimask,
    /// low battery, lens fault, microwave alarm), the cell colour and where the cell is.
    /// </summary>
    public class DATI_SINOTTICO
    {
        public byte numero_periferica;
        public string str_TP = "";
        public string str_TEMP = "";
        public string str_TYPE = "";
        public string str_PWSP = "";
        public string str_OC = "";
        public BITMAP8 stato_oc = new BITMAP8();
        public BITMAP8 stato_oc_mask = new BITMAP8();
        public Color colore_cella = Color.White;
        public int numero_riga;
        public int numero_colonna;
    }

    /// <summary>
    /// A command queued for the live view's worker; the view queues none yet.
    /// </summary>
    public class Operation
    {
    }
}
