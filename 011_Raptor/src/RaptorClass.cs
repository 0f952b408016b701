/*
 * Supplies Raptor's image and window to LibreriaCentrale's Init, which calls NuovaEEprom and then
 * NuovaActiveForm. Raptor's form updates RaptorClass's own CRC.
 */
using System.Windows.Forms;
using Raptor.EEprom;

namespace Raptor
{
    public class RaptorClass : Xtream.LibreriaCentrale<RaptorEEprom>
    {
        /// <summary>
        /// Both versions share one layout; the version is kept in the image's header.
        /// </summary>
        public static RaptorEEprom GetEEpromRaptor(int idCentrale, int versione)
        {
            // The constructor sets Bik3's shared static sizes for this panel type, so types 156
            // and 157 get 64 usable zones and the others 125.
            RaptorEEprom ret = new RaptorEEprom(idCentrale);
            ret.__TIPO_CONTRALE = idCentrale;
            ret.__VERSIONE_EEPROM = versione;
            return ret;
        }

        protected override RaptorEEprom NuovaEEprom(int idCentrale, int versione)
        {
            return GetEEpromRaptor(idCentrale, versione);
        }

        protected override Form NuovaActiveForm(RaptorEEprom eeprom)
        {
            return new Windows.ActiveForm(eeprom);
        }
    }
}
