using System;
using System.Windows.Forms;
using CoreLib.EEProm;

namespace Bik3.MyUserControls
{
    /// <summary>A track bar with its value shown beside it; ChangeValueEvent follows the bar.</summary>
    public class QTrackBar : UserControl
    {
        private readonly TrackBar barra = new TrackBar();
        private readonly Label lblValore = new Label();

        public event EventHandler ChangeValueEvent;

        /// <summary>The bitmap the owner writes the value back to.</summary>
        public BITMAP_N Bitmap { get; set; }

        public QTrackBar()
        {
            barra.Dock = DockStyle.Fill;
            barra.TickStyle = TickStyle.None;
            lblValore.Dock = DockStyle.Right;
            lblValore.Width = 40;
            lblValore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Controls.Add(barra);
            Controls.Add(lblValore);
            Height = 30;
            barra.ValueChanged += (s, e) =>
            {
                lblValore.Text = barra.Value.ToString();
                ChangeValueEvent?.Invoke(this, EventArgs.Empty);
            };
        }

        public int MinValue { get { return barra.Minimum; } set { barra.Minimum = value; } }

        public int MaxValue { get { return barra.Maximum; } set { barra.Maximum = value; } }

        /// <summary>A value outside MinValue..MaxValue is brought to the nearer end.</summary>
        public int Value
        {
            get { return barra.Value; }
            set
            {
                barra.Value = Math.Max(barra.Minimum, Math.Min(barra.Maximum, value));
                lblValore.Text = barra.Value.ToString();
            }
        }
    }
}
