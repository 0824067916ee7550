// Stand-in for the AntdUI library, which no package registry here serves: a borderless window
// and the title bar that paints its caption and window buttons, written from MultiLanguage4AntdUI's
// calls.
using System.Drawing;
using System.Windows.Forms;

namespace AntdUI
{
    /// <summary>
    /// A borderless form; its WindowBar draws the caption.
    /// </summary>
    public class Window : Form
    {
        public Window()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }

    /// <summary>
    /// Title bar: the form's icon (when shown), Text followed by SubText, and the minimize,
    /// maximize (when MaximizeBox) and close buttons of its form.
    /// </summary>
    public class WindowBar : Control
    {
        public WindowBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public string SubText { get; set; }

        public bool MaximizeBox { get; set; } = true;

        // Read by MyWindowBar; this stand-in has no busy state, icon of its own or extra margin.
        public bool Loading { get; }
        public string IconSvg { get; }
        public Image Icon { get; }
        public int UseLeft { get; }

        /// <summary>
        /// Shows the form's icon.
        /// </summary>
        public bool ShowIcon { get; set; } = true;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics.High();
            Rectangle rect = ClientRectangle.PaddingRect(Padding, UseLeft);
            int iconSize = (int)g.MeasureString(Text ?? "Qq", Font).Height, margin = (rect.Height - iconSize) / 2;
            var iconRect = new Rectangle(rect.X + margin, rect.Y + margin, iconSize, iconSize);
            Form form = ShowIcon ? Parent.FindPARENT() : null;
            if (form?.Icon != null)
            {
                g.DrawIcon(form.Icon, iconRect);
                rect = new Rectangle(rect.X + margin * 2 + iconSize, rect.Y, rect.Width - margin * 2 - iconSize, rect.Height);
            }
            else if (rect.X == 0) rect = new Rectangle(rect.X + margin, rect.Y, rect.Width - margin, rect.Height);

            var format = Helper.SF_ALL(StringAlignment.Center, StringAlignment.Near);
            float titleWidth = g.MeasureString(Text, Font).Width;
            using (var brush = new SolidBrush(ForeColor))
            {
                g.DrawString(Text, Font, brush, rect, format);
                if (SubText != null) g.DrawString(SubText, Font, brush, new RectangleF(rect.X + titleWidth, rect.Y, rect.Width - titleWidth, rect.Height), format);
            }

            using (var pen = new Pen(ForeColor))
            {
                int s = Height / 4;
                for (int i = 0; i < Buttons; i++)
                {
                    var c = new Point(Width - Height * i - Height / 2, Height / 2);
                    if (i == 0) { g.DrawLine(pen, c.X - s, c.Y - s, c.X + s, c.Y + s); g.DrawLine(pen, c.X - s, c.Y + s, c.X + s, c.Y - s); }
                    else if (i == 1 && MaximizeBox) g.DrawRectangle(pen, c.X - s, c.Y - s, s * 2, s * 2);
                    else g.DrawLine(pen, c.X - s, c.Y, c.X + s, c.Y);
                }
            }
        }

        // Close, maximize when MaximizeBox, minimize: one square button each, from the right.
        private int Buttons => MaximizeBox ? 3 : 2;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Form form = Parent.FindPARENT();
            int button = (Width - e.X) / Height;
            if (form == null || e.Button != MouseButtons.Left || button >= Buttons) return;
            if (button == 0) form.Close();
            else if (button == 1 && MaximizeBox) form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else form.WindowState = FormWindowState.Minimized;
        }
    }
}
