using System;

namespace ChromeController.Models
{
    /// <summary>
    /// A browser window found for a tab, by the tab's title and url.
    /// </summary>
    public class WindowPtr
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public IntPtr Handle { get; set; }
    }
}
