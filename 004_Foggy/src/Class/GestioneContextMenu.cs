using System.Windows.Forms;

namespace Foggy.Class
{
    public class GestioneContextMenu
    {
        /// <summary>
        /// The list opens the menu on a right click; the menu's items act on the list the caller
        /// recorded on MouseDown.
        /// </summary>
        public void AddContextToCheckListBox(CheckedListBox chkLst, ContextMenuStrip menu)
        {
            chkLst.ContextMenuStrip = menu;
        }
    }
}
