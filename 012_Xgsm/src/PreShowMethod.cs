namespace Xgsm
{
    /// <summary>Bik3's editor names CoreLib's interface under Xgsm: this name points at it.</summary>
    public interface PreShowMethod : CoreLib.Interface.PreShowMethod { }
}
