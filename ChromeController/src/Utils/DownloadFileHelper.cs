using System;
using System.Net;
using System.Windows.Forms;

namespace ChromeController.Utils
{
    /// <summary>
    /// Downloads url to path, in the background or with a progress form.
    /// </summary>
    public class DownloadFileHelper
    {
        private readonly string url;
        private readonly string path;

        public bool ShowDownloadForm { get; set; }

        public DownloadFileHelper(string url, string path)
        {
            this.url = url;
            this.path = path;
        }

        /// <summary>
        /// Returns when the download has ended; name is the text the progress form shows.
        /// </summary>
        public void StartDownloadWithParam(string name)
        {
            using (var client = new WebClient())
            {
                // Without the form, DownloadFile blocks the caller and its exceptions propagate as
                // they are.
                if (!ShowDownloadForm)
                {
                    client.DownloadFile(url, path);
                    return;
                }
                Exception error = null;
                using (var form = new Form { Text = name, Width = 400, Height = 110, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ControlBox = false })
                {
                    var bar = new ProgressBar { Dock = DockStyle.Top };
                    var label = new Label { Dock = DockStyle.Top, Text = name };
                    form.Controls.Add(bar);
                    form.Controls.Add(label);
                    // ProgressPercentage runs from 0 to 100, which is the bar's default range.
                    client.DownloadProgressChanged += (s, e) => { bar.Value = e.ProgressPercentage; label.Text = $"{name}  {e.BytesReceived / 1024} KB"; };
                    client.DownloadFileCompleted += (s, e) => { error = e.Error; form.Close(); };
                    // The download starts only after Shown, so the completion handler never closes
                    // a form that is not yet open.
                    form.Shown += (s, e) => client.DownloadFileAsync(new Uri(url), path);
                    form.ShowDialog();
                }
                // The error captured by the completion handler is rethrown only after ShowDialog
                // returns and the form is disposed.
                if (error != null)
                    throw error;
            }
        }
    }
}
