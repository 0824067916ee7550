using System;
using System.IO;
using System.Windows.Forms;

namespace ChromeController.Utils
{
    public static class LogHelper
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Appends a timestamped line to Log/yyyyMMdd.log beside the program.
        /// </summary>
        public static void Log(string log)
        {
            var dir = Path.Combine(Application.StartupPath, "Log");
            // Serialises writers across threads so that appends to the same file do not collide.
            lock (fileLock)
            {
                Directory.CreateDirectory(dir);
                // The file name holds the date, so a new file starts each day.
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), $"{DateTime.Now:HH:mm:ss.fff}  {log}{Environment.NewLine}");
            }
        }
    }
}
