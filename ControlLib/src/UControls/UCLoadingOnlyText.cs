/*
 * A text-only loading overlay that a caller attaches to a parent control with Show and removes
 * with Close. Show adds it to the parent, optionally replaces the label text, and sizes it to a
 * centred share of the parent's client area. It then brings itself to the front. Each resize keeps
 * the label panel at full width and vertically centred. Close detaches it from the parent saved by
 * Show and disposes it, so an instance is not shown again after Close.
 */
using System;
using System.Windows.Forms;

namespace ControlLib.UControls
{
    public partial class UCLoadingOnlyText : UserControl
    {
        /// <summary>
        /// Set by Show; ResetSizeLocation reads its ClientSize and Close removes the overlay from
        /// it, so Show must come first.
        /// </summary>
        public Control parent;

        public UCLoadingOnlyText()
        {
            InitializeComponent();
        }

        protected override void OnResize(EventArgs e)
        {
            ResetPanelContainerSizeLocation();
            base.OnResize(e);
        }

        /// <summary>
        /// 将 LayerUtils 置于 parent 上
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="text"></param>
        /// <param name="min">左右留空 面积</param>
        /// <param name="max">左右留空 面积</param>
        public virtual void Show(Control parent, string text = null, int min = 1, int max = 1)
        {
            this.parent = parent;
            parent.Controls.Add(this);
            // Null or empty text keeps the designer text or the text from an earlier Show.
            if (!string.IsNullOrEmpty(text)) labLoadingText.Text = text;
            ResetSizeLocation(min, max);
            ResetPanelContainerSizeLocation();
            // The anchor is set after sizing, so later parent resizes stretch the overlay while
            // keeping the margins computed here.
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            BringToFront();
            // Calling OnResize re-centres the panel and raises Resize for any subscribers.
            OnResize(EventArgs.Empty);
            Show();
        }

        /// <summary>
        /// 隐藏（释放）
        /// </summary>
        public virtual void Close()
        {
            if (parent != null) parent.Controls.Remove(this);
            Dispose();
        }

        /// <summary>
        /// 设置界面 显示 大小位置
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void ResetSizeLocation(int min, int max)
        {
            // Non-positive values fall back to 2 and 3; the defaults of 1 and 1 give the full
            // client area with a margin of 0.
            if (min <= 0) min = 2;
            if (max <= 0) max = 3;
            // The swap keeps min/max at or below 1, so the width never exceeds the parent's client
            // width.
            if (min > max)
            {
                var tmp = min;
                min = max;
                max = tmp;
            }
            // Integer division rounds down. A 601-wide client with min 2 and max 3 gives width 400
            // and margin 100.
            int width = parent.ClientSize.Width * min / max;
            int margin = (parent.ClientSize.Width - width) / 2;
            int height = parent.ClientSize.Height - margin * 2;
            Size = new System.Drawing.Size(width, height);
            Location = new System.Drawing.Point()
            {
                X = margin,
                Y = margin,
            };
        }

        /// <summary>
        /// 设置界面组件 大小位置
        /// </summary>
        private void ResetPanelContainerSizeLocation()
        {
            panelContainer.Size = new System.Drawing.Size(Width, panelContainer.Height);
            // Example: an overlay 82 high with a 40-high panel puts the panel at Y = 21.
            panelContainer.Location = new System.Drawing.Point(panelContainer.Location.X, (Height - panelContainer.Height) / 2);
        }
    }
}
