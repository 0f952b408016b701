// Stand-in for an Xtream panel (types 108-117): without -dimensione its image has the size of the
// Xtream EEPROM layout (Xtream.XtreamClass.GetEEpromXtream), the same for every model and version.
namespace CentraleSim
{
    public partial class Centrale
    {
        private static int? DimensioneXtream(int tipo, int versione)
        {
            if (tipo >= 108 && tipo <= 117)
                return Xtream.XtreamClass.GetEEpromXtream(tipo, versione).ByteCount;
            return null;
        }
    }
}
