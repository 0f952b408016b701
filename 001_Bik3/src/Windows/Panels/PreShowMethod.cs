namespace Bik3.Windows.Panels
{
    /// <summary>The editor's files name CoreLib's interface unqualified: this name points at it.</summary>
    public interface PreShowMethod : CoreLib.Interface.PreShowMethod { }
}
