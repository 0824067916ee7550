/*
 * Drives the updater end to end through its real entry point. Each test builds a zip package in
 * the temp folder and starts the program on its own STA thread with a JSON argument naming that
 * package. It then polls the installer form's first control until the text starts with "Update ",
 * closes the form and checks the files left in the program folder. Each test instance takes a
 * fresh GUID as id, so its files, folders and package name cannot clash with another test's or an
 * earlier run's. Tests in one xUnit collection do not run in parallel, which matters here because
 * Application.OpenForms and the program folder are shared.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using BelviLor;
using Xunit;

namespace BelviLor.Tests
{
    // Runs the updater as Program.Main starts it, with the program's folder being the test host's.
    [Collection("Program")]
    public class ProgramTests
    {
        private static readonly string Root = Application.StartupPath;
        private readonly string id = Guid.NewGuid().ToString("N");

        private static Thread Start(params string[] args)
        {
            // The args array is passed as the entry point's single argument. The thread is STA
            // because the program shows a Windows Forms window, which needs an STA thread.
            var thread = new Thread(() => typeof(FormInstall).Assembly.EntryPoint.Invoke(null, new object[] { args }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        // Starts the program with the package, waits for the outcome on the form, closes it.
        private static string Update(string updatePath)
        {
            // Backslashes are doubled so a Windows path stays a valid JSON string: C:\temp\x.zip
            // goes into the argument as C:\\temp\\x.zip.
            var thread = Start("{\"UpdatePath\":\"" + updatePath.Replace("\\", "\\\\") + "\"}");
            var watch = Stopwatch.StartNew();
            string status = "";
            // Polls every 100 ms for up to 20 seconds. The status stays "" until a FormInstall has
            // a handle, and the loop stops early on any text starting with "Update ", which covers
            // both "Update completed." and "Update failed: ...".
            while (watch.Elapsed.TotalSeconds < 20 && !status.StartsWith("Update "))
            {
                Thread.Sleep(100);
                var form = Application.OpenForms.OfType<FormInstall>().FirstOrDefault();
                // The form lives on the program's thread, so its control text is read through
                // Invoke.
                if (form != null && form.IsHandleCreated)
                    status = (string)form.Invoke(new Func<string>(() => form.Controls[0].Text));
            }
            // First throws if no form ever opened, so the test fails here rather than at the
            // status check.
            var shown = Application.OpenForms.OfType<FormInstall>().First();
            shown.Invoke(new Action(shown.Close));
            // Closing the form must let the entry point return within 5 seconds.
            Assert.True(thread.Join(5000));
            return status;
        }

        /// <summary>
        /// Each entry holds "new " plus its own name, so a check can tell which entry a file came
        /// from. A name with a slash ends up in a subfolder, as the added.txt check below expects.
        /// </summary>
        private string Package(params string[] names)
        {
            var path = Path.Combine(Path.GetTempPath(), id + ".zip");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                foreach (var name in names)
                    using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                        writer.Write("new " + name);
            return path;
        }

        [Fact]
        public void InstallsFromDiskBackingUpReplacedFiles()
        {
            // The existing file holds "old", which must end up in BackUp once the package's copy
            // replaces it.
            File.WriteAllText(Path.Combine(Root, id + ".txt"), "old");
            var package = Package(id + ".txt", id + "/added.txt");

            Assert.Equal("Update completed.", Update(package));

            Assert.Equal("new " + id + ".txt", File.ReadAllText(Path.Combine(Root, id + ".txt")));
            Assert.Equal("new " + id + "/added.txt", File.ReadAllText(Path.Combine(Root, id, "added.txt")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Root, "BackUp", id + ".txt")));
            // The package itself is expected to be kept under Download by its file name.
            Assert.True(File.Exists(Path.Combine(Root, "Download", id + ".zip")));
        }

        [Fact]
        public void InstallsFromHttp()
        {
            var package = Package(id + ".txt");
            var listener = new HttpListener();
            // The port is fixed, and the listener answers one request only, because
            // BeginGetContext is called once.
            listener.Prefixes.Add("http://127.0.0.1:47613/");
            listener.Start();
            listener.BeginGetContext(ar =>
            {
                var context = listener.EndGetContext(ar);
                var bytes = File.ReadAllBytes(package);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }, null);
            try
            {
                Assert.Equal("Update completed.", Update("http://127.0.0.1:47613/" + id + ".zip"));
            }
            finally
            {
                // The listener is closed even when the status assertion fails.
                listener.Close();
            }
            Assert.Equal("new " + id + ".txt", File.ReadAllText(Path.Combine(Root, id + ".txt")));
        }

        [Fact]
        public void FailedInstallRestoresTheProgramFiles()
        {
            File.WriteAllText(Path.Combine(Root, id + ".txt"), "old");
            // A folder where the package has a file makes the third entry fail.
            Directory.CreateDirectory(Path.Combine(Root, id + ".dir"));
            // The first entry replaces an existing file and the second adds a new one before the
            // third fails, so both kinds of undo get checked.
            var package = Package(id + ".txt", id + ".added", id + ".dir");

            Assert.StartsWith("Update failed: ", Update(package));

            Assert.Equal("old", File.ReadAllText(Path.Combine(Root, id + ".txt")));
            Assert.False(File.Exists(Path.Combine(Root, id + ".added")));
        }

        [Fact]
        public void MissingPackageSaysWhy()
        {
            // Only asks that the failure text names the missing file.
            Assert.Contains("missing.zip", Update(Path.Combine(Path.GetTempPath(), id + "missing.zip")));
        }

        [Theory]
        [InlineData("")]
        [InlineData("msg start")]
        [InlineData("not json")]
        [InlineData("{\"Name\":\"no_UpdatePath\"}")]
        public void EndsWithoutWindow(string args)
        {
            // Args are split on spaces as a command line would be, and "" gives an empty array.
            // Each case must make the program return within 5 seconds without a FormInstall open.
            Assert.True(Start(args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).Join(5000));
            Assert.Empty(Application.OpenForms.OfType<FormInstall>());
        }

        [Fact]
        public void CleanupDeletesTheWorkingFolderAfterThreeSeconds()
        {
            // rootPath is a static field of the UpdateCheck type, read by reflection. The test
            // puts a file in that folder, so the cleanup has to delete a folder that is not empty.
            var rootPath = (string)typeof(FormInstall).Assembly.GetType("BelviLor.UpdateCheck").GetField("rootPath").GetValue(null);
            Directory.CreateDirectory(rootPath);
            File.WriteAllText(Path.Combine(rootPath, id), "");
            var watch = Stopwatch.StartNew();

            // The join allows 10 seconds so that the expected wait of at least 3 seconds fits
            // inside it.
            Assert.True(Start("9563897").Join(10000));

            Assert.True(watch.Elapsed.TotalSeconds >= 3);
            Assert.False(Directory.Exists(rootPath));
        }
    }
}
