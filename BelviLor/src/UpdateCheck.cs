using System.Windows.Forms;

namespace BelviLor
{
    static class UpdateCheck
    {
        /// <summary>
        /// The update's working folder: the downloaded packages are kept here until the cleanup call
        /// deletes it.
        /// </summary>
        public static string rootPath = Application.StartupPath + "\\Download";
    }
}
