// Stand-in for a Bik3 panel (types 160-164 and 168-172): without -dimensione its image has the
// size of the panel's EEPROM layout for its -versione (Bik3Class.GetEEpromCapture): 16384 bytes
// (V1), 18432 (V2), and for the Capture panels 22528 (V1) and 24576 (V2).
namespace CentraleSim
{
    public partial class Centrale
    {
        private static int DimensioneImmagine(int tipo, int versione)
        {
            if ((tipo >= 160 && tipo <= 164) || (tipo >= 168 && tipo <= 172))
                return Bik3.Bik3Class.GetEEpromCapture(tipo, versione).ByteCount;
            return DimensioneXtream(tipo, versione) ?? DimensioneRaptor(tipo, versione) ?? 16384;
        }
    }
}
