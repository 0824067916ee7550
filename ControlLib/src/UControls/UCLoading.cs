using System;
using System.Windows.Forms;

namespace ControlLib.UControls
{
    public partial class UCLoading : UserControl
    {
        public Control parent;

        public UCLoading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0 : 蓝色
        /// 1 : load1
        /// </summary>
        /// <param name="pic"></param>
        public UCLoading(int pic) : this()
        {
            // Any value other than 0 or 1 keeps the designer's default image.
            switch (pic)
            {
                case 0:
                    picBoxLoading.Image = Properties.Resources.loading_16;
                    break;
                case 1:
                    picBoxLoading.Image = Properties.Resources.load1;
                    break;
            }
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
        /// <param name="min">左右留空 面积</param>
        /// <param name="max">左右留空 面积</param>
        public virtual void Show(Control parent, int min = 1, int max = 1)
        {
            // The parent is stored before ResetSizeLocation, which reads its ClientSize.
            this.parent = parent;
            parent.Controls.Add(this);
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ResetSizeLocation(min, max);
            ResetPanelContainerSizeLocation();
            BringToFront();
            // Re-centres the inner panel once the final size is known.
            OnResize(EventArgs.Empty);
            Show();
        }

        /// <summary>
        /// 隐藏（释放）
        /// </summary>
        public virtual void Close()
        {
            // The parent is null if Show was never called. The control is disposed in either case.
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
            // Non-positive values fall back to 2 and 3. The swap keeps the ratio at most 1, so the
            // width never exceeds the parent's.
            if (min <= 0) min = 2;
            if (max <= 0) max = 3;
            if (min > max)
            {
                var tmp = min;
                min = max;
                max = tmp;
            }
            // Example: a 600x400 client area with min 2 and max 3 gives width 400, margin 100, height
            // 200 and location (100, 100). The top and bottom margins equal the side margins.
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
            // The panel takes the full width and is centred vertically. For example, height 200
            // with a 60-pixel panel puts it at Y 70.
            panelContainer.Size = new System.Drawing.Size(Width, panelContainer.Height);
            panelContainer.Location = new System.Drawing.Point(panelContainer.Location.X, (Height - panelContainer.Height) / 2);
        }
    }
}
