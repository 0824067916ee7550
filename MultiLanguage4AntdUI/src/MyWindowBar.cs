/*
 * Extends the AntdUI WindowBar with an optional title color. When TitleColor is set, the title and
 * subtitle are drawn again on top of the base painting in that color, after working out where the
 * base bar leaves room for an icon. Setting TitleColor triggers a repaint, and a null color leaves
 * the base painting as it is.
 */
using AntdUI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MultiLanguage4AntdUI
{
    public class MyWindowBar : WindowBar
    {
        /// <summary>
        /// 窗口栏的标题颜色
        /// </summary>
        [Description("标题颜色")]
        [Category("外观")]
        [DefaultValue(null)]
        public Color? TitleColor
        {
            get => titleColor;
            set
            {
                // Lifted nullable comparison: setting the same color again, or null twice, returns
                // early and skips the repaint.
                if (titleColor == value) return;
                titleColor = value;
                // Invalidate only schedules a repaint; OnPaint then reads the new color.
                Invalidate();
            }
        }

        /// <summary>
        /// 重写后的窗口栏绘制函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //先调用原始的窗口栏绘制
            base.OnPaint(e);

            //未设置标题颜色时不重绘标题
            if (!titleColor.HasValue) return;

            //Text固定左对齐，不可能换行
            //从窗口栏的客户区得到矩形
            Rectangle rect = ClientRectangle.PaddingRect(Padding, UseLeft);
            //创建图形对象，并开启基础质量
            var g = e.Graphics.High();
            //测量已按矩形大小调整的文本的格式大小
            SizeF stringSize = g.MeasureString(Text ??NullText, Font);
            bool iconShown = false;
            int icon_size = (int)stringSize.Height;
            // Half of the spare height around the text, by integer division: with a rect height of
            // 40 and a text height of 14, size_pading is (40 - 14) / 2 = 13.
            int size_pading = (rect.Height - icon_size) / 2;               //空余大小的一半

            //是否显示图标
            if (!Loading && IconSvg == null && Icon == null && !ShowIcon)
            {
                //不显示图标
                if (rect.X == 0) rect = new Rectangle(rect.X + size_pading, rect.Y, rect.Width - size_pading, rect.Height);
            }
            else
            {
                //显示图标
                if (Loading)
                {
                    iconShown = true;
                }
                else if (IconSvg != null)
                {
                    iconShown = true;
                }

                if (!iconShown)
                {
                    if (Icon != null)
                    {
                        iconShown = true;
                    }
                    else if (ShowIcon)
                    {
                        // With ShowIcon set and no explicit icon, an icon counts only if the form
                        // found from Parent has one.
                        Form form = Parent.FindPARENT();
                        if (form != null && form.Icon != null)
                        {
                            iconShown = true;
                        }
                    }
                }

                if (iconShown)
                {
                    //显示真正的图标
                    int size = size_pading * 2 + icon_size;
                    // Skips an icon slot as wide as the padded bar is tall: 2 * 13 + 14 = 40 in
                    // the example above, so the title moves 40 pixels right and loses 40 pixels of
                    // width.
                    rect = new Rectangle(rect.X + size, rect.Y, rect.Width - size, rect.Height);
                }
                else
                {
                    // Without an icon, the text is indented by half the spare height, 13 in the
                    // example, and only when the rectangle starts at x = 0.
                    if (rect.X == 0) rect = new Rectangle(rect.X + size_pading, rect.Y, rect.Width - size_pading, rect.Height);
                }
            }

            Color colorfore = titleColor.Value;
            using (var brush = new SolidBrush(colorfore))
            {
                // This draws over the title already painted by base.OnPaint, so the rectangle must
                // match where the base placed the text for the new color to cover it.
                g.DrawString(Text, Font, brush, rect, stringLeft);//默认左对齐
                if (SubText != null)
                {
                    using (var brush2 = new SolidBrush(colorfore))
                    {
                        // The subtitle starts right after the measured title width, for example at
                        // rect.X + 80 for an 80-pixel title, and gets the remaining width.
                        g.DrawString(SubText, Font, brush2, new RectangleF(rect.X + stringSize.Width, rect.Y, rect.Width - stringSize.Width, rect.Height), stringLeft);
                    }
                }
            }
        }

        #region 变量

        /// <summary>
        /// 窗口栏的标题颜色
        /// </summary>
        private Color? titleColor = null;

        /// <summary>
        /// Measured in place of a null Text, so icon_size still comes from the height of a real
        /// line of text.
        /// </summary>
        private const string NullText = "Qq";
        /// <summary>
        /// Created once per bar and reused on every paint, rather than allocated in each OnPaint
        /// call.
        /// </summary>
        private readonly StringFormat stringLeft = Helper.SF_ALL(StringAlignment.Center, StringAlignment.Near);    //标题栏

        #endregion
    }
}
