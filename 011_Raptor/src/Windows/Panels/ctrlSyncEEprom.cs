using CoreLib.Connections;
using Raptor.EEprom;

namespace Raptor.Windows.Panels
{
    /// <summary>
    /// Bik3's transfer control over a Raptor image.
    /// </summary>
    public class ctrlSyncEEprom : Bik3.Windows.Panels.ctrlSyncEEprom
    {
        public ctrlSyncEEprom(SyncOperations operazione, RaptorEEprom eeprom, ProtocolloA4 pa4)
            : base(operazione, eeprom, pa4, RaptorClass.mainP)
        {
        }
    }
}
