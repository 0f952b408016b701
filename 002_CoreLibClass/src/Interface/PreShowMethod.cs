namespace CoreLib.Interface
{
    /// <summary>A panel page that prepares itself just before it is shown.</summary>
    public interface PreShowMethod
    {
        void PreShow();
    }
}
