using CoreLib.EEProm;

namespace Bik3.EEprom
{
    /// <summary>
    /// Capture panels (128 zones and outputs, see Bik3Class.SetDimZone): the V1 fields in the V1
    /// order, with the names in the capture order (Stringhe(true)) and a 640-byte filler after
    /// them, so stringhe_chiave starts at 0x4000 and the image is 22528 bytes.
    /// </summary>
    public class CaptureEEprom : Bik3EEprom
    {
        public CaptureEEprom(int idCentrale)
            : base(idCentrale)
        {
        }

        protected override void InitBitmapList()
        {
            LayoutCapture(this);
            base.InitBitmapList();
        }

        internal static void LayoutCapture(Bik3EEprom eeprom)
        {
            eeprom.stringhe = eeprom.stringhe_new;
            eeprom.filler_2k_2800 = BITMAP8.GetBitmap8Matrix("filler_2k_2800", 40, 16);
        }
    }
}
