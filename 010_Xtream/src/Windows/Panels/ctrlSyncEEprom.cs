using CoreLib.Connections;
using Xtream.EEprom;

namespace Xtream.Windows.Panels
{
    /// <summary>
    /// Bik3's transfer control over an Xtream image.
    /// </summary>
    public class ctrlSyncEEprom : Bik3.Windows.Panels.ctrlSyncEEprom
    {
        public ctrlSyncEEprom(SyncOperations operazione, XtreamEEprom eeprom, ProtocolloA4 pa4)
            : base(operazione, eeprom, pa4, XtreamClass.mainP)
        {
        }
    }
}
