namespace Bik3.MyUserControls
{
    /// <summary>Foggy's bitmap-bound track bar, under the name the Bik3 editor uses.</summary>
    public class QTrackBar : Foggy.MyUserControls.QTrackBar { }
}
