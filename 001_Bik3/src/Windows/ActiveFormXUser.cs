using Bik3.EEprom;

namespace Bik3.Windows
{
    /// <summary>
    /// The panel's window for the end user (XUser): the same jobs without the EEPROM version
    /// migration and the firmware; its editor shows only the user's pages
    /// (ctrlProgrammaEE.SetXuserMode).
    /// </summary>
    public class ActiveFormXUser : ActiveForm
    {
        public ActiveFormXUser(Bik3EEprom eeprom)
            : base(eeprom)
        {
            lblVersione.Hide();
            btnUpgrade.Hide();
            btnDowngrade.Hide();
            lblFirmware.Hide();
            btnFirmware.Hide();
            btnFirmwareRadio.Hide();
        }
    }
}
