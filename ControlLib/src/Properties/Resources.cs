using System.Drawing;

namespace ControlLib.Properties
{
    /// <summary>
    /// The images, embedded as PNG files (src/Resources) under this namespace. Each read gives a
    /// new Bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap loading_16 => new Bitmap(typeof(Resources), "loading_16.png");

        internal static Bitmap load1 => new Bitmap(typeof(Resources), "load1.png");
    }
}
