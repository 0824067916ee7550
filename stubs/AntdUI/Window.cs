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
    /// Title bar: an icon (when one is shown), Text followed by SubText, and the minimize,
    /// maximize (when MaximizeBox) and close buttons of its form; dragging it moves the form.
    /// </summary>
    public class WindowBar : Control
    {
        private string subText;
        private bool maximizeBox = true, loading, showIcon = true;
        private string iconSvg;
        private Image icon;
        private int useLeft;
        private Point dragStart;

        public WindowBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public string SubText { get => subText; set { subText = value; Invalidate(); } }

        public bool MaximizeBox { get => maximizeBox; set { maximizeBox = value; Invalidate(); } }

        /// <summary>
        /// Shows a busy arc in the icon's place.
        /// </summary>
        public bool Loading { get => loading; set { loading = value; Invalidate(); } }

        /// <summary>
        /// SVG icon markup; this stand-in keeps the icon's place for it but does not draw it.
        /// </summary>
        public string IconSvg { get => iconSvg; set { iconSvg = value; Invalidate(); } }

        public Image Icon { get => icon; set { icon = value; Invalidate(); } }

        /// <summary>
        /// Shows the form's icon when no other icon is set.
        /// </summary>
        public bool ShowIcon { get => showIcon; set { showIcon = value; Invalidate(); } }

        /// <summary>
        /// Extra left margin, in pixels.
        /// </summary>
        public int UseLeft { get => useLeft; set { useLeft = value; Invalidate(); } }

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
            if (Loading || IconSvg != null || Icon != null || form?.Icon != null)
            {
                if (Loading) using (var pen = new Pen(ForeColor, 2)) g.DrawArc(pen, iconRect, 0, 270);
                else if (Icon != null) g.DrawImage(Icon, iconRect);
                else if (IconSvg == null) g.DrawIcon(form.Icon, iconRect);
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

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragStart = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = Parent.FindPARENT();
            if (e.Button == MouseButtons.Left && form != null && form.WindowState == FormWindowState.Normal && dragStart.X < Width - Height * Buttons)
                form.Location += new Size(e.X - dragStart.X, e.Y - dragStart.Y);
        }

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
