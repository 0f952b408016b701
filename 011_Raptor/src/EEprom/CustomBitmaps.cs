namespace Raptor.EEprom
{
    /// <summary>
    /// The Raptor records are Bik3's.
    /// </summary>
    public class CustomBitmaps : Bik3.EEprom.CustomBitmaps
    {
    }
}
