using System;
using System.Windows.Forms;
using CoreLib.EEProm;

namespace Foggy.MyUserControls
{
    /// <summary>
    /// A track bar bound to an EEPROM bitmap: the editors read Bitmap back in their handler of
    /// ChangeValueEvent, raised whenever the value moves.
    /// </summary>
    public class QTrackBar : TrackBar
    {
        public event EventHandler ChangeValueEvent;

        public BITMAP_N Bitmap { get; set; }

        public int MinValue
        {
            get { return this.Minimum; }
            set { this.Minimum = value; }
        }

        public int MaxValue
        {
            get { return this.Maximum; }
            set { this.Maximum = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (ChangeValueEvent != null)
                ChangeValueEvent(this, e);
        }
    }
}
