/*
 * Makes a throwaway work folder under the temp path and copies the extension files found by
 * FindStub into it, adding the browser's port. Writes a small local HTML page and starts Chromium
 * with that extension. Then runs the Chrome commands in sequence, printing every BrowserResult
 * through Show. The calls build on each other against one page: the value put in by SetValue is
 * what the button's onclick adds to the title after "Hello ". A finally block disposes the browser
 * even when a command throws, and the work folder stays on disk.
 */
using BrowserController.Commands;
using BrowserController.Models;
using ChromeController;
using ChromeController.Utils;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;

namespace Examples
{
    // Drives Chromium through ChromeController with the extension stand-in from stubs/chrome-extension.
    // Run under Xvfb: xvfb-run -a mono Examples.exe chrome [path to chromium]
    public static class ChromeExample
    {
        public static void Run(string[] args)
        {
            // The first 8 of the 32 hex digits of a new GUID keep one run's folder apart from
            // another's.
            var work = Path.Combine(Path.GetTempPath(), "chrome-example-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            var chrome = new Chrome();
            var extension = Path.Combine(work, "extension");
            Tool.CopyFilesToDirectory(FindStub(), extension);
            // The port this Chrome instance holds is written as text into the copied extension
            // folder before Init is handed that folder.
            File.WriteAllText(Path.Combine(extension, "port.txt"), chrome.Port.ToString());

            var page = Path.Combine(work, "page.html");
            File.WriteAllText(page, "<html><head><title>Start</title></head><body>" +
                "<input id='name' name='user'><button id='go' onclick=\"document.title='Hello '+document.getElementById('name').value\">Go</button>" +
                "<ul><li class='item'>apple</li><li class='item'>banana</li><li class='item'>cherry pie</li></ul>" +
                "<div id='box' style='width:120px;height:60px;background:#c33'></div></body></html>");
            // The absolute file URI of the page. The second tab uses it with ?second appended, and
            // CloseTab gets that same string.
            var pageUrl = new Uri(page).AbsoluteUri;

            Console.WriteLine("Starting Chromium (Init waits for a window handle, which Mono never reports)...");
            // The first argument, when given, replaces the default browser path. The profile lives
            // inside the work folder, and the extension list holds only the copied folder.
            var init = chrome.Init(args.Length > 0 ? args[0] : "/usr/bin/chromium", Path.Combine(work, "profile"), null, new List<string> { extension }, null, null, null,
                new List<string> { "--no-sandbox", "--disable-background-networking", "--disable-sync", "--window-size=1000,700" }, 10);
            Console.WriteLine($"Init: Success={init.Success} Error={init.Error}");
            // Nothing stops here on failure. Any Init error, this one or another, is printed and
            // the commands below still run.
            if (init.Error == "No open browser detected")
                Console.WriteLine("  (expected under Mono: Process.MainWindowHandle stays 0; the browser runs, so go on)");
            try
            {
                Show("LoadUrl", chrome.LoadUrl(pageUrl, false, 20));
                Show("FindControl by selector", chrome.FindControl("nameBox", "#name"));
                // Finds the same input again by its name attribute, with IsXpath set to true.
                Show("FindControl by XPath", chrome.FindControl("nameBox2", "//input[@name='user']", IsXpath: true));
                Show("SetValue", chrome.SetValue("#name", "value", "World"));
                Show("Click", chrome.ControlClickOperate("#go"));
                Show("Title", chrome.GetPageTitle());
                Show("Text of the 2nd item", chrome.GetOneText("li.item", "innerText", index: 1));
                // Of apple, banana and cherry pie, banana is the only item whose text contains
                // "an".
                Show("Items that contain 'an'", chrome.GetSomeText("li.item", "innerText",
                    new List<FilterConditionInfo> { new FilterConditionInfo { attribute = "innerText", matchType = MatchType.text, value = "an" } }));
                // Two failing calls, a selector that matches nothing and an empty URL, show what
                // Error holds.
                Show("Missing control", chrome.ControlClickOperate("#nothing"));
                Show("Empty url", chrome.LoadUrl("", false));

                // The second argument is true here and false for the first load. The query string
                // makes this tab's URL different from the first tab's.
                Show("Second tab", chrome.LoadUrl(pageUrl + "?second", true, 20));
                Show("Tabs", chrome.GetTabUrls());
                Show("Back to the first tab", chrome.SetLastCurrentTab());
                Show("Close the second tab", chrome.CloseTab(pageUrl + "?second"));
                Show("Tabs", chrome.GetTabUrls());

                // The cookie is given as a JSON string with url, name and value, and GetCookie is
                // then asked for the same url.
                Show("SetCookie", chrome.SetCookie("{\"url\":\"http://example.test/\",\"name\":\"who\",\"value\":\"me\"}"));
                Show("GetCookie", chrome.GetCookie("http://example.test/"));
                Show("SetLocalStorage", chrome.SetLocalStorage("color", "red"));
                Show("GetLocalStorage", chrome.GetLocalStorage("color"));

                // Both images are written as PNG into the work folder.
                Show("Window image", chrome.GetChromeWindowImage(Path.Combine(work, "window.png"), ImageFormat.Png));
                Show("Element image", chrome.GetImage("#box", Path.Combine(work, "box.png"), ImageFormat.Png));
                Show("Real mouse click (needs Windows)", chrome.ControlMouseClickOperate("#go"));
            }
            finally
            {
                chrome.Dispose();
                Console.WriteLine("Browser closed. Files are in " + work);
            }
        }

        private static void Show(string what, BrowserResult r)
        {
            // Data that is a sequence of strings is joined with " | ", and any other value is
            // printed as it is. The ?. operators let a null result print empty fields instead of
            // throwing.
            var data = r?.Data is IEnumerable<string> list && !(r.Data is string) ? string.Join(" | ", list) : r?.Data;
            Console.WriteLine($"{what}: Success={r?.Success} Data={data} Error={r?.Error}");
        }

        private static string FindStub()
        {
            // Walks from the executable's folder up through each parent and returns the first
            // stubs/chrome-extension that contains a manifest.json. When the walk passes the root
            // without a match, it throws.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var stub = Path.Combine(dir.FullName, "stubs", "chrome-extension");
                if (File.Exists(Path.Combine(stub, "manifest.json")))
                    return stub;
            }
            throw new DirectoryNotFoundException("stubs/chrome-extension not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }
    }
}
