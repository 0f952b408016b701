/*
 * Owner-draws a drop-down list so that each row shows the image at the same index of its image
 * list, in front of the item's text. SetImageList turns this drawing on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bik3.MyUserControls
{
    /// <summary>A drop-down list that draws, in front of item i, image i of its image list.</summary>
    public class QComboBoxImage : ComboBox
    {
        private ImageList immagini;

        public void SetImageList(ImageList immagini)
        {
            this.immagini = immagini;
            DropDownStyle = ComboBoxStyle.DropDownList;
            // With OwnerDrawFixed the control calls OnDrawItem for each row. Rows past the image
            // count are drawn as text only.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                int x = e.Bounds.Left;
                if (immagini != null && e.Index < immagini.Images.Count)
                {
                    // The image is scaled to a square the height of the row, and the text starts 2
                    // pixels past it.
                    e.Graphics.DrawImage(immagini.Images[e.Index], x, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
                    x += e.Bounds.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, new Point(x, e.Bounds.Top), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
