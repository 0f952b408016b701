/*
 * Paints a CheckedListBox whose rows can each carry their own text brush and font style, stored in
 * two dictionaries keyed by row index. SetColoreRiga and SetFontRiga insert or overwrite an entry,
 * ResetCustomProperty empties both, and OnDrawItem looks each row up while drawing it, falling
 * back to SystemBrushes.ControlText and FontStyle.Regular. Entries are tied to positions rather
 * than items, so they stay on an index when items are inserted or removed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Foggy.MyUserControls
{
    public class QCheckedListBox : CheckedListBox
    {
        //contiene la lista di tutti i colori personalizzati per una riga
        private System.Collections.Generic.Dictionary<int, Brush> ht_colore_riga = new System.Collections.Generic.Dictionary<int, Brush>();
        //contiene lo stile di tutti i font personalizzati per una riga
        private System.Collections.Generic.Dictionary<int, FontStyle> ht_font_style = new System.Collections.Generic.Dictionary<int, FontStyle>();


        public void ResetCustomProperty()
        {
            // Clearing only drops the references; the stored brushes are not disposed here, so
            // whoever created them still owns them.
            ht_colore_riga.Clear();
            ht_font_style.Clear();
        }

        /// <summary>
        /// setta un colore personalizzato per una riga
        /// </summary>
        public void SetColoreRiga(int numeroRiga, Brush brush)
        {
            // numeroRiga is not checked against Items.Count, so a colour can be set for a row that
            // does not exist yet and takes effect once that index is drawn; a null brush is stored
            // as given and reaches DrawString.
            if (ht_colore_riga.ContainsKey(numeroRiga)) 
            {
                ht_colore_riga[numeroRiga] = brush;
            }
            else
            {
                ht_colore_riga.Add(numeroRiga, brush);
            }
        }

        /// <summary>
        /// Setta il font personalizzato per una riga
        /// </summary>
        public void SetFontRiga(int numeroRiga, FontStyle fs)
        {
            // A second call for the same row replaces the style rather than combining with it.
            if (ht_font_style.ContainsKey(numeroRiga))
            {
                ht_font_style[numeroRiga] = fs;
            }
            else
            {
                ht_font_style.Add(numeroRiga, fs);
            }
        }

        /// <summary>
        /// Restituisce il numero di rige che sono personalizzate rispetto allo stile base
        /// Per poter accedere all'oggetto custom dalla riga N si fa  dict[N]
        /// </summary>
        public int CustomCount()
        {
            // The two counts are simply added, so a row with both a colour and a font counts
            // twice: row 3 with both gives 2.
            int count2 = this.ht_font_style.Count;
            int count3 = this.ht_colore_riga.Count;
            return count2 + count3;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            FontStyle font_to_draw = FontStyle.Regular;
            if (ht_font_style.ContainsKey(e.Index))
            {
                font_to_draw = ht_font_style[e.Index];
            }
            // The stored style replaces e.Font's style while the family and size are kept.
            Font font = new Font(e.Font.FontFamily, e.Font.Size, font_to_draw);

            Brush colore_to_draw = SystemBrushes.ControlText;
            if (ht_colore_riga.ContainsKey(e.Index))
            {
                colore_to_draw = ht_colore_riga[e.Index];
            }
            // The check box is a square whose side is the row height, placed at the row's left
            // edge.
            Rectangle element_bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
            // Clears the square to the window colour before the glyph and border are drawn over
            // it.
            e.Graphics.FillRectangle(SystemBrushes.Window, element_bounds);
            const int shape = 1;
            if (shape == 1) 
            {
                if (this.CheckedIndices.Contains(e.Index))
                {
                    ControlPaint.DrawMenuGlyph(e.Graphics, element_bounds, MenuGlyph.Checkmark);
                }
                // Width and height are reduced by 2 because DrawRectangle covers width+1 pixels;
                // with a row height of 16, the border spans 15 pixels and leaves a one-pixel
                // margin.
                e.Graphics.DrawRectangle(Pens.Black, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
            }
            else if (shape == 2) 
            {
                if (this.CheckedIndices.Contains(e.Index))
                {
                    ControlPaint.DrawMenuGlyph(e.Graphics, element_bounds, MenuGlyph.Checkmark);
                }
                e.Graphics.DrawEllipse(Pens.Black, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
            }
            else if (shape == 3)
            {
                e.Graphics.DrawEllipse(Pens.Black, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
                if (!this.Enabled)
                {
                    e.Graphics.FillEllipse(Brushes.LightGray, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
                }
                else if (this.CheckedIndices.Contains(e.Index))
                {
                    e.Graphics.FillEllipse(Brushes.LightGreen, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
                }
                else
                {
                    e.Graphics.FillEllipse(Brushes.LightCoral, element_bounds.X, element_bounds.Y, element_bounds.Width - 2, element_bounds.Height - 2);
                }
            }
            // Text starts at element_bounds.Right, so with a row height of 16 it begins 16 pixels
            // right of the row's X.
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                e.Graphics.DrawString(Items[e.Index].ToString(), font, colore_to_draw, element_bounds.Right, e.Bounds.Y);
            }
        }
    }
}
