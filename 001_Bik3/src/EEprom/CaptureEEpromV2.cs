namespace Bik3.EEprom
{
    /// <summary>
    /// The 2048 bytes of V2 data (Bik3EEpromV2) in front of the whole Capture V1 image.
    /// </summary>
    public class CaptureEEpromV2 : Bik3EEpromV2
    {
        public CaptureEEpromV2(int idCentrale)
            : base(idCentrale)
        {
        }

        protected override void InitBitmapList()
        {
            CaptureEEprom.LayoutCapture(this);
            base.InitBitmapList();
        }
    }
}
