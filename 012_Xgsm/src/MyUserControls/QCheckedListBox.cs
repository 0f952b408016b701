namespace Xgsm.MyUserControls
{
    /// <summary>Foggy's per-row coloured check list, under the name the Bik3 editor also uses.</summary>
    public class QCheckedListBox : Foggy.MyUserControls.QCheckedListBox { }
}
