/*
 * Shows a bitmap in a PictureBox at the bitmap's own size, centring the box in its parent on each
 * axis where the bitmap is smaller, or hides the box when no bitmap is given.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    public static class PictureBoxHelper
    {
        /// <summary>
        /// PictureBox 放置图像
        /// </summary>
        /// <param name="picBoxImage"></param>
        /// <param name="bitmap"></param>
        public static void SetImage(PictureBox picBoxImage, Bitmap bitmap = null)
        {
            if (picBoxImage != null)
            {
                // Cleared first, so if a later step throws, the box is left showing no image
                // instead of the old one.
                picBoxImage.Image = null;
                if (bitmap != null)
                {
                    try
                    {
                        picBoxImage.Width = bitmap.Width;
                        picBoxImage.Height = bitmap.Height;

                        int x = 0, y = 0;
                        //宽高均 小于 Picture 尺寸时，PictureBox 居中显示
                        var parent = picBoxImage.Parent;
                        // The parent is read without a null check; a box with no parent throws
                        // here, and the catch leaves it resized but with no image.
                        if (bitmap.Width < parent.Width)
                        {
                            // Example: a parent 500 wide and a bitmap 300 wide give x = 100; a
                            // bitmap at least as wide as the parent keeps x at 0.
                            x = (parent.Width - bitmap.Width) / 2;
                        }

                        if (bitmap.Height < parent.Height)
                        {
                            y = (parent.Height - bitmap.Height) / 2;
                        }

                        picBoxImage.Location = new Point()
                        {
                            X = x,
                            Y = y,
                        };

                        picBoxImage.Image = bitmap;
                        picBoxImage.Visible = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    picBoxImage.Visible = false;
                }
            }
        }
    }
}
