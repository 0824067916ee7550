// Stand-in for the vendor's message box, toast and desktop alert: own code written from this
// repository's callers. Toasts and alerts are real windows that close themselves after their time.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eToastPosition { TopRight }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
    }

    /// <summary>A label laid over the parent's top right corner for timeoutInterval milliseconds.</summary>
    public static class ToastNotification
    {
        public static Color ToastForeColor { get; set; } = Color.White;

        public static void Show(Control parent, string message, int timeoutInterval, eToastPosition position)
        {
            var toast = new Label { Text = message, AutoSize = true, Padding = new Padding(8), ForeColor = ToastForeColor, BackColor = Color.FromArgb(64, 64, 64) };
            parent.Controls.Add(toast);
            toast.Size = toast.PreferredSize;
            toast.Location = new Point(parent.ClientSize.Width - toast.Width, 0);
            toast.BringToFront();
            var timer = new Timer { Interval = timeoutInterval };
            timer.Tick += (s, e) => { timer.Dispose(); toast.Dispose(); };
            timer.Start();
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum eDesktopAlertColor { Default }
    public enum eAlertPosition { BottomRight }

    /// <summary>A borderless topmost window in the screen's bottom right corner; a click hands alertId to
    /// the click action and closes it.</summary>
    public static class DesktopAlert
    {
        public static void Show(string text, Image image, eDesktopAlertColor color, eAlertPosition position, int durationSeconds, long alertId, Action<long> clickAction)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
                Size = new Size(320, 90), BackColor = Color.FromArgb(0, 114, 198), ForeColor = Color.White, Text = text
            };
            var label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8) };
            form.Controls.Add(label);
            if (image != null) form.Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Left, Width = 56, SizeMode = PictureBoxSizeMode.CenterImage });
            var area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            EventHandler click = (s, e) => { clickAction?.Invoke(alertId); form.Close(); };
            label.Click += click;
            form.Click += click;
            var timer = new Timer { Interval = durationSeconds * 1000 };
            timer.Tick += (s, e) => form.Close();
            form.FormClosed += (s, e) => timer.Dispose();
            form.Show();
            timer.Start();
        }
    }
}
