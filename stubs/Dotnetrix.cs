// Stands in for Dotnetrix.Controls (a third-party tab control library): TabControlEX, TabPageEX,
// TabAppearanceEX, GroupBoxEX and TabPageChangeEventArgs, with the members 004_Foggy and 001_Bik3
// use, over WinForms' TabControl, TabPage and GroupBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dotnetrix.Controls
{
    public enum TabAppearanceEX { FlatTab, FlatButtons }

    public class TabPageEX : TabPage { }

    public class GroupBoxEX : GroupBox { }

    public class TabPageChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The current tab passed in is dropped. Only NextTab can be read here, while the Dotnetrix
        /// class also gives the current tab.
        /// </summary>
        public TabPageChangeEventArgs(TabPageEX currentTab, TabPageEX nextTab)
        {
            NextTab = nextTab;
        }

        public TabPageEX NextTab { get; }
    }

    /// <summary>
    /// A TabControl that raises SelectedIndexChanging before a page is shown and, without visual
    /// styles, draws its tabs itself: the selected one in SelectedTabColor and SelectedTabFontStyle,
    /// the one under the mouse in HotColor when HotTrack is on.
    /// </summary>
    public class TabControlEX : TabControl
    {
        private TabAppearanceEX appearance = TabAppearanceEX.FlatTab;
        private bool useVisualStyles = true;
        private int hotIndex = -1;

        public event EventHandler<TabPageChangeEventArgs> SelectedIndexChanging;

        public Color HotColor { get; set; } = SystemColors.HotTrack;
        public Color SelectedTabColor { get; set; } = SystemColors.Control;
        public FontStyle SelectedTabFontStyle { get; set; } = FontStyle.Regular;

        public new TabAppearanceEX Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                base.Appearance = value == TabAppearanceEX.FlatButtons ? TabAppearance.FlatButtons : TabAppearance.Normal;
            }
        }

        public bool UseVisualStyles
        {
            get { return useVisualStyles; }
            set
            {
                useVisualStyles = value;
                DrawMode = value ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (!e.Cancel && SelectedIndexChanging != null)
                SelectedIndexChanging(this, new TabPageChangeEventArgs(SelectedTab as TabPageEX, e.TabPage as TabPageEX));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage page = TabPages[e.Index];
            bool selezionata = e.Index == SelectedIndex;
            Color sfondo = selezionata ? SelectedTabColor : (HotTrack && e.Index == hotIndex ? HotColor : SystemColors.Control);
            using (Brush pennello = new SolidBrush(sfondo))
                e.Graphics.FillRectangle(pennello, e.Bounds);
            using (Font font = new Font(Font, selezionata ? SelectedTabFontStyle : FontStyle.Regular))
                TextRenderer.DrawText(e.Graphics, page.Text, font, e.Bounds, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int indice = -1;
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location))
                    indice = i;
            if (indice != hotIndex)
            {
                hotIndex = indice;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hotIndex = -1;
            Invalidate();
        }
    }
}
