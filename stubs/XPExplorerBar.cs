// Stands in for XPExplorerBar (a third-party library of collapsible task panes): Expando, the
// titled group NorleNor's ActiveForm puts its buttons in, with the members its designer sets.
// A click on the title band folds the group to the band and opens it again to ExpandedHeight;
// the fold is immediate (Animate is kept but not played).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class Expando : Panel, ISupportInitialize
    {
        const int ALTEZZA_TITOLO = 25;
        private int expandedHeight;
        private Image titleImage;
        private bool chiuso;

        public Expando()
        {
            Items = new ItemCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public bool Animate { get; set; }

        /// <summary>
        /// The height when open; unset, it is the height the designer gave.
        /// </summary>
        public int ExpandedHeight
        {
            get { return expandedHeight > 0 ? expandedHeight : Height; }
            set { expandedHeight = value; }
        }

        public Image TitleImage
        {
            get { return titleImage; }
            set { titleImage = value; Invalidate(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        public ItemCollection Items { get; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle titolo = new Rectangle(0, 0, Width, ALTEZZA_TITOLO);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, titolo);
            int x = 4;
            if (titleImage != null)
            {
                e.Graphics.DrawImage(titleImage, x, (ALTEZZA_TITOLO - 16) / 2, 16, 16);
                x += 20;
            }
            TextRenderer.DrawText(e.Graphics, Text, new Font(Font, FontStyle.Bold), new Rectangle(x, 0, Width - x, ALTEZZA_TITOLO),
                SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y >= ALTEZZA_TITOLO)
                return;
            if (!chiuso)
                expandedHeight = ExpandedHeight;
            chiuso = !chiuso;
            Height = chiuso ? ALTEZZA_TITOLO : expandedHeight;
        }

        public class ItemCollection
        {
            private readonly Expando owner;

            internal ItemCollection(Expando owner)
            {
                this.owner = owner;
            }

            public void AddRange(Control[] controls)
            {
                owner.Controls.AddRange(controls);
            }
        }
    }
}
