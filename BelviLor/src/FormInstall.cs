using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BelviLor.Models;

namespace BelviLor
{
    /// <summary>
    /// Downloads the update package, installs it into the program's folder and shows the outcome.
    /// Every file the package replaces is first copied into BackUpDirectory; when the install fails
    /// the backups are put back and the files it added are removed.
    /// </summary>
    public class FormInstall : Form
    {
        /// <summary>
        /// These four statics are set by the caller before the form is shown; the worker thread
        /// reads them while Download and Install run.
        /// </summary>
        public static SoftwareInfo SoftwareInfo;
        public static string DownloadDirectory;
        public static string DownloadFilePath;
        public static string BackUpDirectory;

        private Label lblStatus;
        private ProgressBar progressBar;

        public FormInstall Init()
        {
            Text = "Update";
            ClientSize = new Size(420, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            lblStatus = new Label { Location = new Point(12, 12), Size = new Size(396, 36), Text = "Preparing update..." };
            progressBar = new ProgressBar { Location = new Point(12, 54), Size = new Size(396, 22), Maximum = 100 };
            Controls.Add(lblStatus);
            Controls.Add(progressBar);
            // The work starts on Shown, not in Init, so the window handle exists before
            // ShowProgress calls BeginInvoke. The thread is a background thread, so closing the
            // form does not wait for it.
            Shown += (s, e) => new Thread(Run) { IsBackground = true }.Start();
            return this;
        }

        /// <summary>
        /// Runs on the worker thread. Any exception from the download or the install ends here as a
        /// status line, with the bar set back to 0.
        /// </summary>
        private void Run()
        {
            try
            {
                var package = Download();
                Install(package);
                ShowProgress(100, "Update completed.");
            }
            catch (Exception ex)
            {
                ShowProgress(0, "Update failed: " + ex.Message);
            }
        }

        private string Download()
        {
            Uri uri;
            // A value that is not an absolute URI is taken as a file path. A relative path is
            // resolved against the current directory and read through a file URI.
            if (!Uri.TryCreate(DownloadFilePath, UriKind.Absolute, out uri))
                uri = new Uri(Path.GetFullPath(DownloadFilePath));
            Directory.CreateDirectory(DownloadDirectory);
            var name = Path.GetFileName(uri.LocalPath);
            // A URI that ends in a slash has no file name, so the package is then stored as
            // update.zip.
            var package = Path.Combine(DownloadDirectory, name == "" ? "update.zip" : name);
            ShowProgress(0, "Downloading " + DownloadFilePath);
            using (var response = WebRequest.Create(uri).GetResponse())
            using (var input = response.GetResponseStream())
            using (var output = File.Create(package))
            {
                var buffer = new byte[81920];
                long done = 0;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    done += read;
                    // The download fills the first half of the bar, for example 3 MB of 6 MB shows
                    // 25. ContentLength is -1 when the server sends no length, and the bar then
                    // stays where it is.
                    if (response.ContentLength > 0)
                        ShowProgress((int)(done * 50 / response.ContentLength), null);
                }
            }
            return package;
        }

        private void Install(string package)
        {
            var replaced = new List<string>();
            var added = new List<string>();
            try
            {
                using (var zip = ZipFile.OpenRead(package))
                {
                    for (int i = 0; i < zip.Entries.Count; i++)
                    {
                        var entry = zip.Entries[i];
                        // The install fills the range from 50 to 99. With 4 entries, entry i = 2
                        // shows 50 + 2 * 50 / 4 = 75.
                        ShowProgress(50 + i * 50 / zip.Entries.Count, "Installing " + entry.FullName);
                        var target = Path.Combine(Application.StartupPath, entry.FullName);
                        // An entry with an empty Name is a directory entry, because its FullName
                        // ends in a slash.
                        if (entry.Name == "")
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // Only files that already exist are backed up. replaced keeps names
                        // relative to the package, so the same name rebuilds both the backup path
                        // and the target path when rolling back.
                        if (File.Exists(target))
                        {
                            var backup = Path.Combine(BackUpDirectory, entry.FullName);
                            Directory.CreateDirectory(Path.GetDirectoryName(backup));
                            File.Copy(target, backup, true);
                            replaced.Add(entry.FullName);
                        }
                        else
                            added.Add(target);
                        // Overwrite is needed because the target may be a file that was just
                        // backed up.
                        entry.ExtractToFile(target, true);
                    }
                }
            }
            catch
            {
                // Rollback puts the backups back and deletes the added files. Directories created
                // during the install stay. The rethrow lets Run report the failure.
                foreach (var file in replaced)
                    File.Copy(Path.Combine(BackUpDirectory, file), Path.Combine(Application.StartupPath, file), true);
                foreach (var file in added)
                    File.Delete(file);
                throw;
            }
        }

        private void ShowProgress(int value, string status)
        {
            // BeginInvoke queues the update on the UI thread and does not wait for it. Value must
            // stay within 0..100, the bar's Maximum.
            BeginInvoke(new Action(() =>
            {
                progressBar.Value = value;
                if (status != null)
                    lblStatus.Text = status;
            }));
        }
    }
}
