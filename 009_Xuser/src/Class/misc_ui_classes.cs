/*
 * A DataGridView column whose cells show an integer percentage as a filled bar with a "%" label.
 * Each cell returns a blank 1x1 bitmap as its formatted value, so the image cell base draws no
 * picture. Paint lets the base draw background and borders, then draws the bar and text itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CalvaTix.QDB3;

namespace Jalranex.Class
{
    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            // Every cell created for this column is a progress cell.
            CellTemplate = new DataGridViewProgressCell();
        }
    }

    class DataGridViewProgressCell : DataGridViewImageCell
    {
        static Image emptyImage;
        static DataGridViewProgressCell()
        {
            // One blank ARGB bitmap is created once and shared by all cells.
            emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }
        public DataGridViewProgressCell()
        {
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value,
            int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // The value is ignored. All drawing happens in Paint.
            return emptyImage;
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
         DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
         DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            // Null and DBNull count as 0, while any non-int value fails the cast.
            int currentValue = (value == null || value is DBNull) ? 0 : (int)value;
            float percent = (float)currentValue / 100.0f;
            Brush backgroundBrush = new SolidBrush(cellStyle.BackColor);
            Brush foreBrush = new SolidBrush(cellStyle.ForeColor);

            base.Paint(g, clipBounds, cellBounds,
             rowIndex, cellState, value, formattedValue, errorText,
             cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            if (percent > 0.0)
            {
                // The bar starts 2 px inside the cell. With value 50 and a width of 104, it is
                // 0.5*104-4 = 48 px wide.
                g.FillRectangle(new SolidBrush(Color.FromArgb(163, 189, 242)), cellBounds.X + 2,
                    cellBounds.Y + 2, Convert.ToInt32((percent * cellBounds.Width - 4)), cellBounds.Height - 4);
                g.DrawString(currentValue.ToString() + "%", cellStyle.Font,
                    foreBrush, cellBounds.X + 6, cellBounds.Y + 2);
            }
            else
            {
                // With no bar, the label on the current row uses the selection text colour.
                if (this.DataGridView.CurrentRow != null && this.DataGridView.CurrentRow.Index == rowIndex)
                    g.DrawString(currentValue.ToString() + "%", cellStyle.Font,
                        new SolidBrush(cellStyle.SelectionForeColor), cellBounds.X + 6, cellBounds.Y + 2);
                else
                    g.DrawString(currentValue.ToString() + "%", cellStyle.Font,
                        foreBrush, cellBounds.X + 6, cellBounds.Y + 2);
            }
        }
    }
}
