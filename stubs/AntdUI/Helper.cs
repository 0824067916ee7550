// Stand-in for the AntdUI library, which no package registry here serves: only the helpers
// MultiLanguage4AntdUI calls, written from those calls.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace AntdUI
{
    public static class Helper
    {
        /// <summary>
        /// A one-line format: lineAlignment places the text vertically, alignment horizontally;
        /// text that does not fit ends in an ellipsis.
        /// </summary>
        public static StringFormat SF_ALL(StringAlignment lineAlignment, StringAlignment alignment)
        {
            return new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = lineAlignment, Alignment = alignment, Trimming = StringTrimming.EllipsisCharacter };
        }

        /// <summary>
        /// The rectangle inside the padding, its left edge moved a further useLeft pixels.
        /// </summary>
        public static Rectangle PaddingRect(this Rectangle rect, Padding padding, int useLeft)
        {
            return new Rectangle(rect.X + padding.Left + useLeft, rect.Y + padding.Top, rect.Width - padding.Horizontal - useLeft, rect.Height - padding.Vertical);
        }

        /// <summary>
        /// Turns on anti-aliased drawing and text for the graphics and returns it.
        /// </summary>
        public static Graphics High(this Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            return g;
        }

        /// <summary>
        /// The form that holds the control (the control itself when it is one), or null.
        /// </summary>
        public static Form FindPARENT(this Control control)
        {
            for (var c = control; c != null; c = c.Parent)
            {
                if (c is Form form) return form;
            }
            return null;
        }
    }
}
