// Stand-in for the vendor's item panel and list box: own code written from this repository's
// callers. Items are drawn as a vertical list; a click checks or toggles the item under the mouse.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DevComponents.DotNetBar
{
    public class ItemControl : Control
    {
        private const int RowHeight = 24;

        public ItemControl()
        {
            Items = new SubItemsCollection(null, this);
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public SubItemsCollection Items { get; }

        /// <summary>
        /// Every bar, strip and panel built on this control lays its items out as this same
        /// vertical list of 24-pixel rows, not in the library's toolbar, tab or tile layouts.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Items.Count; i++)
            {
                var item = Items[i];
                var r = new Rectangle(0, i * RowHeight, Width, RowHeight);
                int x = 4;
                if (item is ButtonItem b && b.Checked) e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                var state = item is CheckBoxItem c ? (c.Checked ? CheckState.Checked : CheckState.Unchecked)
                    : item is ListBoxItem l ? l.CheckState : (CheckState?)null;
                if (state != null)
                {
                    CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(x, r.Y + 4), state == CheckState.Checked ? CheckBoxState.CheckedNormal
                        : state == CheckState.Indeterminate ? CheckBoxState.MixedNormal : CheckBoxState.UncheckedNormal);
                    x += 20;
                }
                if (item.Image != null) { e.Graphics.DrawImage(item.Image, x, r.Y + 4, 16, 16); x += 20; }
                TextRenderer.DrawText(e.Graphics, item.Text, Font, new Rectangle(x, r.Y, Width - x, RowHeight), ForeColor, TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = e.Y / RowHeight;
            if (i < 0 || i >= Items.Count) return;
            var item = Items[i];
            if (item is ButtonItem b) b.Checked = true;
            else if (item is CheckBoxItem c) c.Checked = !c.Checked;
            else if (item is ListBoxItem l) l.CheckState = l.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
            item.RaiseClick();
        }
    }

    public class ItemPanel : ItemControl
    {
        /// <summary>The button item checked last.</summary>
        public BaseItem SelectedItem { get; internal set; }
    }

    public class ListBoxAdv : ItemControl
    {
    }
}
