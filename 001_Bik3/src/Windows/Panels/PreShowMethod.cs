namespace Bik3.Windows.Panels
{
    /// <summary>CoreLib's PreShowMethod, under the name the editor's partial files use.</summary>
    public interface PreShowMethod : CoreLib.Interface.PreShowMethod { }
}
