using ChromeController.Models;
using System;
using System.Drawing;
using System.IO;

namespace ChromeController.Utils
{
    public static class Tool
    {
        /// <summary>
        /// Stands for a single quote inside a quoted JavaScript string.
        /// </summary>
        public const string SingleQuotationMarks = "\\'";

        /// <summary>
        /// Characters that SendKeys types as they are.
        /// </summary>
        public const string charSource = "abcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// Copies every file and folder under source into target, overwriting.
        /// </summary>
        public static void CopyFilesToDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (var file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (var dir in Directory.GetDirectories(source))
                CopyFilesToDirectory(dir, Path.Combine(target, Path.GetFileName(dir)));
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Saves the part of a PNG data URL shot that lies within rect.
        /// </summary>
        public static void SaveImage(string dataUrl, BrowserRect rect, string path)
        {
            var bytes = Convert.FromBase64String(dataUrl.Substring(dataUrl.IndexOf(',') + 1));
            using (var ms = new MemoryStream(bytes))
            using (var shot = new Bitmap(ms))
            {
                var area = Rectangle.Intersect(new Rectangle((int)rect.x, (int)rect.y, (int)Math.Ceiling(rect.width), (int)Math.Ceiling(rect.height)),
                    new Rectangle(Point.Empty, shot.Size));
                using (var part = shot.Clone(area, shot.PixelFormat))
                    part.Save(path.Trim());
            }
        }
    }
}
