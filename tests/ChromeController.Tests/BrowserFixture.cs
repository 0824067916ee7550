/*
 * Builds a work folder per test class and copies into it the chrome-extension files shipped beside
 * the tests, adding port.txt. It writes the page and frame HTML the tests act on, then starts
 * Chromium once through Chrome.Init. Dispose closes the browser and then deletes the folder.
 */
using ChromeController;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ChromeController.Tests
{
    // One Chromium with the extension stand-in for a whole test class.
    public class BrowserFixture : IDisposable
    {
        public Chrome Chrome { get; } = new Chrome();
        public string Work { get; } = Path.Combine(Path.GetTempPath(), "chrome-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public string PageUrl { get; }

        public BrowserFixture()
        {
            var extension = Path.Combine(Work, "extension");
            Directory.CreateDirectory(extension);
            // The extension files must be copied before Init, which gets the extension folder in
            // its list.
            foreach (var file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chrome-extension")))
                File.Copy(file, Path.Combine(extension, Path.GetFileName(file)));
            // The extension's copy gets Chrome.Port as text in port.txt.
            File.WriteAllText(Path.Combine(extension, "port.txt"), Chrome.Port.ToString());
            File.WriteAllText(Path.Combine(Work, "frame.html"), "<p id='inner'>inside frame</p>");
            // Each element is used by a test. The input's change handler and the button's click
            // and double-click handlers write the title. The three items feed the filter tests,
            // and the 120 by 60 box is captured as an image. The 50 px scroller holds 500 px of
            // content so it can scroll, and the iframe loads frame.html.
            File.WriteAllText(Path.Combine(Work, "page.html"), "<html><head><title>Test</title></head><body>" +
                "<input id='name' name='user' onchange=\"document.title='changed '+this.value\">" +
                "<button id='go' onclick=\"document.title='clicked'\" ondblclick=\"document.title='double'\">Go</button>" +
                "<ul><li class='item'>apple</li><li class='item'>banana</li><li class='item'>cherry pie</li></ul>" +
                "<div id='box' style='width:120px;height:60px;background:#c33'></div>" +
                "<div id='scroller' style='height:50px;overflow:auto'><div style='height:500px'></div></div>" +
                "<iframe id='frame' src='frame.html'></iframe></body></html>");
            PageUrl = new Uri(Path.Combine(Work, "page.html")).AbsoluteUri;
            // Under Mono MainWindowHandle stays 0, so Init ends with "No open browser detected".
            Chrome.Init(Environment.GetEnvironmentVariable("CHROMIUM") ?? "/usr/bin/chromium", Path.Combine(Work, "profile"), null,
                new List<string> { extension }, null, null, null,
                new List<string> { "--no-sandbox", "--disable-background-networking", "--disable-sync", "--window-size=1000,700" }, 10);
        }

        public void Dispose()
        {
            Chrome.Dispose();
            // The browser's helper processes may still be writing to the profile for a moment.
            for (int i = 0; i < 10 && Directory.Exists(Work); i++)
                try { Directory.Delete(Work, true); } catch (IOException) { Thread.Sleep(500); }
        }
    }
}
