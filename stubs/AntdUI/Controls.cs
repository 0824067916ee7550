// Stand-in for the AntdUI library, which no package registry here serves: the controls
// MultiLanguage4AntdUI translates, as plain Windows Forms controls showing their Text.
using System.Drawing;

namespace AntdUI
{
    public class Button : System.Windows.Forms.Button
    {
    }

    public class Label : System.Windows.Forms.Label
    {
    }

    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class Input : System.Windows.Forms.TextBox
    {
    }

    /// <summary>
    /// A button whose caption carries a drop-down arrow.
    /// </summary>
    public class Dropdown : System.Windows.Forms.Button
    {
        public Dropdown()
        {
            TextAlign = ContentAlignment.MiddleLeft;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - 16, y = Height / 2 - 2;
            e.Graphics.FillPolygon(Brushes.Gray, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
        }
    }

    /// <summary>
    /// A label with a red dot before its text.
    /// </summary>
    public class Badge : System.Windows.Forms.Label
    {
        public Badge()
        {
            Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            TextAlign = ContentAlignment.MiddleLeft;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillEllipse(Brushes.Red, 2, Height / 2 - 3, 6, 6);
        }
    }

    /// <summary>
    /// A framed, centred caption.
    /// </summary>
    public class Segmented : System.Windows.Forms.Label
    {
        public Segmented()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    public class SelectMultiple : System.Windows.Forms.ComboBox
    {
    }
}
