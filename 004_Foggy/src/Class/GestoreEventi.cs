/*
 * Attaches and detaches event handlers on controls by event name, through reflection, and keeps
 * named values for each control alongside them. Both live in one dictionary per control, which
 * Voci creates on first use. Parameter keys carry the prefix "PAR." and handler keys carry "EVT.",
 * so a parameter can never replace a stored handler. The typed Set_/UnSet_ wrappers only fix the
 * event name and the delegate type. Set calls UnSet before AddEventHandler, and UnSet only touches
 * handlers that Set recorded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Foggy.Class
{
    /// <summary>
    /// Keeps, per control, the handler attached to each event and the named parameters that the
    /// shared handlers read back. Set_* first removes the handler it attached before, so a control
    /// filled again never runs it twice.
    /// </summary>
    public class GestoreEventi
    {
        /// <summary>
        /// One entry per control ever passed to any method here; no method removes an entry, so
        /// each control stays referenced as long as this object does.
        /// </summary>
        private Dictionary<Control, GestoreEventiControllo> controlli = new Dictionary<Control, GestoreEventiControllo>();

        /// <summary>
        /// Returns the control's dictionary, creating and registering an empty one first if needed,
        /// so even a read such as GetParametro adds the control.
        /// </summary>
        private Dictionary<string, object> Voci(Control ctrl)
        {
            GestoreEventiControllo gec;
            if (!controlli.TryGetValue(ctrl, out gec))
            {
                gec = new GestoreEventiControllo();
                controlli.Add(ctrl, gec);
            }
            return gec.eventi_controllo;
        }

        public void AddParametro(Control ctrl, string chiave, object valore)
        {
            // A repeated key overwrites the earlier value; the prefix keeps it apart from the
            // "EVT." entries in the same dictionary.
            Voci(ctrl)["PAR." + chiave] = valore;
        }

        public object GetParametro(Control ctrl, string chiave, object predefinito)
        {
            object valore;
            // A missing key yields the caller's default: GetParametro(c, "max", 10) returns 10
            // until AddParametro(c, "max", v) has run, and then returns v, even when v is null.
            return Voci(ctrl).TryGetValue("PAR." + chiave, out valore) ? valore : predefinito;
        }

        private void Set(Control ctrl, string evento, Delegate gestore)
        {
            // Detaching first means a second Set for the same event leaves only the new handler
            // attached.
            UnSet(ctrl, evento);
            // The event is looked up by name on the control's runtime type; when that type has no
            // such event GetEvent returns null, and this line throws before anything is recorded.
            ctrl.GetType().GetEvent(evento).AddEventHandler(ctrl, gestore);
            Voci(ctrl)["EVT." + evento] = gestore;
        }

        private void UnSet(Control ctrl, string evento)
        {
            object gestore;
            // Only the handler stored by Set is removed; handlers added elsewhere with += stay,
            // and with no entry the call does nothing.
            if (Voci(ctrl).TryGetValue("EVT." + evento, out gestore))
            {
                ctrl.GetType().GetEvent(evento).RemoveEventHandler(ctrl, (Delegate)gestore);
                Voci(ctrl).Remove("EVT." + evento);
            }
        }

        public void Set_CheckedChanged(Control ctrl, EventHandler gestore) { Set(ctrl, "CheckedChanged", gestore); }
        public void UnSet_CheckedChanged(Control ctrl) { UnSet(ctrl, "CheckedChanged"); }

        public void Set_ItemCheckEventHandler(Control ctrl, ItemCheckEventHandler gestore) { Set(ctrl, "ItemCheck", gestore); }
        public void UnSet_ItemCheckEventHandler(Control ctrl) { UnSet(ctrl, "ItemCheck"); }

        public void Set_SelectedIndexChanged(Control ctrl, EventHandler gestore) { Set(ctrl, "SelectedIndexChanged", gestore); }
        public void UnSet_SelectedIndexChanged(Control ctrl) { UnSet(ctrl, "SelectedIndexChanged"); }

        /// <summary>
        /// Only a control whose type declares ChangeValueEvent, such as QTrackBar, can take this
        /// one.
        /// </summary>
        public void Set_ChangeValueEvent(Control ctrl, EventHandler gestore) { Set(ctrl, "ChangeValueEvent", gestore); }
        public void UnSet_ChangeValueEvent(Control ctrl) { UnSet(ctrl, "ChangeValueEvent"); }

        public void Set_ValueChanged(Control ctrl, EventHandler gestore) { Set(ctrl, "ValueChanged", gestore); }
        public void UnSet_ValueChanged(Control ctrl) { UnSet(ctrl, "ValueChanged"); }

        public void Set_TextChanged(Control ctrl, EventHandler gestore) { Set(ctrl, "TextChanged", gestore); }
        public void UnSet_TextChanged(Control ctrl) { UnSet(ctrl, "TextChanged"); }

        public void Set_LostFocus(Control ctrl, EventHandler gestore) { Set(ctrl, "LostFocus", gestore); }
        public void UnSet_LostFocus(Control ctrl) { UnSet(ctrl, "LostFocus"); }

        public void Set_CellValueChanged(Control ctrl, DataGridViewCellEventHandler gestore) { Set(ctrl, "CellValueChanged", gestore); }
        public void UnSet_CellValueChanged(Control ctrl) { UnSet(ctrl, "CellValueChanged"); }

        /// <summary>
        /// Click and MouseDown have no UnSet wrapper; their handler changes only through another
        /// Set call.
        /// </summary>
        public void Set_Click(Control ctrl, EventHandler gestore) { Set(ctrl, "Click", gestore); }

        public void Set_MouseDown(Control ctrl, MouseEventHandler gestore) { Set(ctrl, "MouseDown", gestore); }
    }
}
