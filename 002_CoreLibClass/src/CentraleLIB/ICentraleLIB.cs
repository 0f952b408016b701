using System.Windows.Forms;

namespace CoreLib.CentraleLIB
{
    /// <summary>
    /// A panel family's library, as the main program opens it: Init with the program's
    /// parameters, then the form to show; Close returns false when the user keeps unsaved changes.
    /// </summary>
    public interface ICentraleLIB
    {
        void Init(MainParameters mainParameters);
        bool Close();
        CoreLib.EEProm.EEProm Eeprom { get; set; }
        Form GetActiveForm();
        Form GetActiveForm_XUser();
    }
}
