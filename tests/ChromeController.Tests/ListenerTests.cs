/*
 * Runs a Chrome instance's local HTTP listener end to end with no real browser behind it.
 * ExecuteJs runs on a worker task and waits while the test polls with "scan" and replies with
 * "back" plus JSON. The test expects a reply with a foreign Id to leave the call waiting and a
 * matching reply to return its Data. It also expects a command that is scanned but never answered,
 * or never scanned at all, to end in a timeout error, and a dead browser process to give "Browser
 * closed.".
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace ChromeController.Tests
{
    // The test plays the extension's part: it asks for work with "scan" and answers with "back".
    [Collection("Chrome")] // Chrome serializes commands on a static lock: run these classes one after another
    public class ListenerTests
    {
        /// <summary>
        /// Posts the body to the loopback listener (UploadString sends a POST) and returns the
        /// response text, using a fresh WebClient for each call.
        /// </summary>
        private static string Post(int port, string body)
        {
            using (var client = new WebClient())
                return client.UploadString($"http://127.0.0.1:{port}/", body);
        }

        /// <summary>
        /// Polls up to 100 times, sleeping 50 ms after each empty answer, so it gives up after
        /// about 5 s; an Id of "0" means nothing is queued.
        /// </summary>
        private static JObject ScanUntilCommand(int port)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(50))
            {
                var cmd = JObject.Parse(Post(port, "scan"));
                if ((string)cmd["Id"] != "0") return cmd;
            }
            throw new TimeoutException("no command came");
        }

        [Fact]
        public async Task Command_GoesOutOnScan_ComesBackOnBack_OrTimesOut()
        {
            var chrome = new Chrome();
            var dir = Path.Combine(Path.GetTempPath(), "listener-" + Guid.NewGuid().ToString("N"));
            // A browser that exits at once: Init leaves the listener running.
            Assert.Equal("No open browser detected", chrome.Init("/bin/true", dir, null, 2).Error);
            // A long-lived process stands in as the open browser, so commands can be queued after
            // Init.
            chrome.BrowserProcess = Process.Start("sleep", "60");
            try
            {
                // With no command pending, a scan gets Id 0.
                Assert.Equal("{\"Id\":0}", Post(chrome.Port, "scan"));

                var run = Task.Run(() => chrome.ExecuteJs("1+2"));
                var cmd = ScanUntilCommand(chrome.Port);
                // The script text arrives wrapped in braces.
                Assert.Equal(("Js", "{1+2}"), ((string)cmd["Name"], (string)cmd["Js"]));
                Post(chrome.Port, "back " + new JObject { ["Id"] = "other", ["State"] = 200, ["Data"] = "wrong" });
                // 300 ms after the wrong-Id reply the call must still be running.
                Assert.NotSame(run, await Task.WhenAny(run, Task.Delay(300)));
                Post(chrome.Port, "back " + new JObject { ["Id"] = cmd["Id"], ["State"] = 200, ["Data"] = "3" });
                Assert.Equal("3", (await run).DataStr);

                run = Task.Run(() => chrome.ExecuteJs("unanswered()"));
                ScanUntilCommand(chrome.Port);
                Assert.Equal("Command execution timeout.", (await run).Error);

                run = Task.Run(() => chrome.ExecuteJs("unscanned()"));
                // A command no one scans must still end, within 10 s.
                Assert.Same(run, await Task.WhenAny(run, Task.Delay(10000)));
                Assert.Equal("Command execution timeout.", (await run).Error);

                // WaitForExit makes sure the process is gone before the next call checks it.
                chrome.BrowserProcess.Kill();
                chrome.BrowserProcess.WaitForExit();
                Assert.Equal("Browser closed.", chrome.ExecuteJs("1").Error);
            }
            finally
            {
                // Runs even when an assert fails, so the listener stops and the temp directory
                // goes away.
                chrome.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
