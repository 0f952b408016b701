using Raptor.EEprom;

namespace Raptor.Windows
{
    /// <summary>
    /// Xtream's window over a Raptor image.
    /// </summary>
    public class ActiveForm : Xtream.Windows.ActiveForm
    {
        public ActiveForm(RaptorEEprom eeprom)
            : base(eeprom, RaptorClass.mainP)
        {
        }

        protected override void Salvato()
        {
            RaptorClass.last_save_crc = eeprom.GetGCRC();
        }
    }
}
