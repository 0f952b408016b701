namespace Bik3.MyUserControls
{
    /// <summary>Foggy's per-row coloured check list, under the name the Bik3 editor uses.</summary>
    public class QCheckedListBox : Foggy.MyUserControls.QCheckedListBox { }
}
