using System.Windows.Forms;
using Xtream.EEprom;

namespace Xtream
{
    public class XtreamClass : LibreriaCentrale<XtreamEEprom>
    {
        /// <summary>
        /// Every Xtream model and version shares one layout; the version is kept in the image's header.
        /// </summary>
        public static XtreamEEprom GetEEpromXtream(int idCentrale, int versione)
        {
            XtreamEEprom ret = new XtreamEEprom(idCentrale);
            ret.__TIPO_CONTRALE = idCentrale;
            ret.__VERSIONE_EEPROM = versione;
            return ret;
        }

        protected override XtreamEEprom NuovaEEprom(int idCentrale, int versione)
        {
            return GetEEpromXtream(idCentrale, versione);
        }

        protected override Form NuovaActiveForm(XtreamEEprom eeprom)
        {
            return new Windows.ActiveForm(eeprom);
        }
    }
}
