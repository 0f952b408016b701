/*
 * Holds a list of info strings and one VData and draws everything in OnPaint; each setter only
 * invalidates, so a caller can clear, add lines and set data in any order and the next paint shows
 * the combined state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Foggy.Class;

namespace NorleNor.Windows.Panels
{
    /// <summary>
    /// Draws a recording: its info strings one a line at the top, then each of its series (up to
    /// 6, one colour each) over all its samples, on one scale from the lowest to the highest
    /// value. A sample missing a series breaks that series' line.
    /// </summary>
    public class pnlShowWave : UserControl
    {
        const int MAX_SERIE = 6;
        static readonly Color[] COLORI_SERIE = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown };

        private readonly List<string> info = new List<string>();
        private VData vdata;

        public pnlShowWave()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints the whole control on
            // resize because the scale depends on its size.
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public void ClearInfoString()
        {
            info.Clear();
            Invalidate();
        }

        public void AddInfoString(string s)
        {
            info.Add(s);
            Invalidate();
        }

        public void SetData(VData vdata)
        {
            this.vdata = vdata;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int y = 2;
            foreach (string s in info)
            {
                g.DrawString(s, Font, Brushes.Black, 2, y);
                y += Font.Height;
            }
            int n = vdata == null ? 0 : vdata.GetItemCount();
            // The plot area starts 4 pixels under the last info line; with two lines of font
            // height 13, y is 28, so the area starts at 32 and is Height - 36 high.
            Rectangle area = new Rectangle(4, y + 4, Width - 8, Height - y - 8);
            if (n <= 0 || area.Width < 2 || area.Height < 2)
                return;

            List<Dictionary<int, int>> serie = new List<Dictionary<int, int>>();
            int min = int.MaxValue, max = int.MinValue;
            for (int s = 0; s < MAX_SERIE; s++)
            {
                serie.Add(vdata.GetDrawData(0, n, -1, s));
                foreach (int v in serie[s].Values)
                {
                    // Min and max are taken over every non-null value of all six series, so all of
                    // them share one vertical scale.
                    if (v != VItem.NULL_VALUE)
                    {
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
                }
            }
            g.DrawRectangle(Pens.Gray, area);
            if (min > max)
                return;
            // One distinct value would make max - min zero; widening by one on each side keeps the
            // divisor positive and puts the flat line at mid-height.
            if (min == max)
            {
                min--;
                max++;
            }

            for (int s = 0; s < MAX_SERIE; s++)
            {
                using (Pen pen = new Pen(COLORI_SERIE[s]))
                using (Brush brush = new SolidBrush(COLORI_SERIE[s]))
                {
                    PointF? prec = null;
                    for (int k = 0; k < serie[s].Count; k++)
                    {
                        int v = serie[s][k];
                        if (v == VItem.NULL_VALUE)
                        {
                            prec = null;
                            continue;
                        }
                        // The first sample sits at the left edge and the last at the right: with 5
                        // samples and width 100 the step is 25 pixels, and Math.Max keeps a single
                        // sample from dividing by zero. A value equal to min lands on the bottom,
                        // one equal to max on the top.
                        PointF p = new PointF(area.Left + (float)k * area.Width / Math.Max(1, serie[s].Count - 1),
                                              area.Bottom - (float)(v - min) * area.Height / (max - min));
                        if (prec != null)
                            g.DrawLine(pen, prec.Value, p);
                        // A 2-pixel dot marks every sample, so a value standing between two nulls
                        // still shows.
                        g.FillRectangle(brush, p.X - 1, p.Y - 1, 2, 2);
                        prec = p;
                    }
                }
            }
        }
    }
}
