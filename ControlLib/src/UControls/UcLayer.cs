/*
 * An overlay control that shows a caption label above an image; LayerUtils creates it through one
 * of the two public constructors, which choose whether text shows, the image height and the image.
 * Show attaches it to a parent, sizes it with equal margins on all sides from the min/max ratio,
 * and anchors it so it stretches with the parent. Every resize re-centres the inner panel
 * vertically at full width. SetText changes the caption without marshalling, so it has to run on
 * the UI thread. Close detaches the overlay from the parent saved by Show and disposes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlLib.Utils;

namespace ControlLib.UControls
{
    internal partial class UcLayer : UserControl
    {
        /// <summary>
        /// Set only by Show; ResetSizeLocation and Close depend on it being set.
        /// </summary>
        public Control _parent;

        /// <summary>
        /// 显示文字 高度
        /// </summary>
        int _textHeight = 32;

        /// <summary>
        /// 显示图片 高度
        /// </summary>
        int _imageHeight = 32;

        private UcLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示图片 遮罩
        /// </summary>
        /// <param name="showText">为 false 时不显示文本</param>
        /// <param name="imageHeight"></param>
        private UcLayer(bool showText = true, int imageHeight = 32) : this()
        {
            // With showText false, the label height becomes 0 and the label is hidden, so the
            // panel holds only the image.
            if (!showText) _textHeight = 0;
            labText.Height = _textHeight;
            labText.Visible = _textHeight > 0;
            // A negative imageHeight keeps the default of 32; zero hides the image and leaves only
            // the text.
            if (imageHeight >= 0) _imageHeight = imageHeight;
            picImage.Height = _imageHeight;
            picImage.Visible = _imageHeight > 0;
            var height = _textHeight + _imageHeight;
            // The panel height is capped at the control height: text 32 plus image 200 is 232,
            // which becomes 125 against the designer height of 125.
            if (height > Height) height = Height;
            panelContainer.Size = new Size(Width, height);
            panelContainer.Location = new Point() { Y = (Height - panelContainer.Height) / 2, };
        }

        public UcLayer(bool showText, LayerImageEnum img, int imageHeight = 32) : this(showText, imageHeight)
        {
            // Enum values not listed here keep the image set by the designer.
            switch (img)
            {
                case LayerImageEnum.Refresh1:
                    picImage.Image = Properties.Resources.loading_16;
                    break;
                case LayerImageEnum.Loading1:
                    picImage.Image = Properties.Resources.load1;
                    break;
            }
        }

        public UcLayer(bool showText, Image img, int imageHeight = 32) : this(showText, imageHeight)
        {
            // A null image keeps the designer's default image.
            if (img != null) picImage.Image = img;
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
        public virtual void Show(Control parent, string text, int min = 1, int max = 1)
        {
            _parent = parent;
            _parent.Controls.Add(this);
            // Null or empty text keeps the earlier caption.
            if (!string.IsNullOrEmpty(text)) labText.Text = text;
            ResetSizeLocation(min, max);
            ResetPanelContainerSizeLocation();
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            BringToFront();
            OnResize(EventArgs.Empty);
            Show();
        }

        /// <summary>
        /// 设置文字
        /// NOTE 方法内部无 INVOKE, 若需 INVOKE, 请 CALLER 自行 INVOKE
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            // Empty text is ignored, so the caption is never blanked through this method.
            if (!string.IsNullOrEmpty(text)) labText.Text = text;
        }

        /// <summary>
        /// 隐藏（释放）
        /// </summary>
        public virtual void Close()
        {
            if (_parent != null) _parent.Controls.Remove(this);
            // The control is disposed after removal, so this instance cannot be shown again.
            Dispose();
        }

        /// <summary>
        /// 设置界面 显示 大小位置
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        private void ResetSizeLocation(int min, int max)
        {
            if (min <= 0) min = 2;
            if (max <= 0) max = 3;
            if (min > max)
            {
                var tmp = min;
                min = max;
                max = tmp;
            }
            // Example: min 1 and max 2 on an 800x600 client give width 400, margin 200, height 200
            // and location (200, 200).
            int width = _parent.ClientSize.Width * min / max;
            int margin = (_parent.ClientSize.Width - width) / 2;
            // The vertical margin is the same, so the overlay keeps equal margins on all sides.
            int height = _parent.ClientSize.Height - margin * 2;
            Size = new Size(width, height);
            Location = new Point()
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
            panelContainer.Size = new Size(Width, panelContainer.Height);
            // X is reset to 0 so the full-width panel lines up with the overlay's left edge.
            panelContainer.Location = new Point() { X = 0, Y = (Height - panelContainer.Height) / 2, };
        }
    }
}
