/*
 * Runs Chrome's commands against one real Chromium shared through BrowserFixture and checks each
 * result's Success, Error, Data and DataStr. xUnit builds a new instance for every test, so the
 * constructor's reset and reload run before each one. The tests cover scripts, navigation and
 * tabs, finding elements, filters, DOM actions, cookies, local storage, images, frames, content
 * settings and a proxy.
 */
using BrowserController.Commands;
using BrowserController.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ChromeController.Tests
{
    // Each test starts on one tab showing the fixture's page, freshly loaded.
    [Collection("Chrome")] // Chrome serializes commands on a static lock: run these classes one after another
    public class ChromeTests : IClassFixture<BrowserFixture>
    {
        private readonly BrowserFixture f;
        private Chrome C => f.Chrome;

        public ChromeTests(BrowserFixture fixture)
        {
            f = fixture;
            // ResetTabUrls leaves a single tab. LoadUrl then reloads the page, so a title or value
            // that an earlier test changed is gone.
            Assert.True(C.ResetTabUrls(new[] { f.PageUrl }).Success);
            Assert.True(C.LoadUrl(f.PageUrl, false, 20).Success);
        }

        [Fact]
        public void Scripts_GiveTheirValue_InAFrameToo_OrTheirError()
        {
            Assert.Equal("3", C.ExecuteJs("1+2").DataStr);
            // With true and "#inner", the script runs inside the iframe that holds that element,
            // where document is the frame's own.
            Assert.Equal("inside frame", C.ExecuteJs("document.getElementById('inner').innerText", true, "#inner").DataStr);
            // NewExccuteJS takes a function body and gives its return value, while ExecuteJs gives
            // the value of an expression.
            Assert.Equal("6", C.NewExccuteJS("var a = 2; return a * 3;").DataStr);
            Assert.Equal("Test", C.ExcuteJSFront("return document.title;").DataStr);
            var failed = C.ExecuteJs("noSuchThing.x");
            Assert.False(failed.Success);
            // A script that throws gives Success false rather than an exception.
            Assert.Contains("Command execution failed", failed.Error);
        }

        [Fact]
        public void LoadUrl_NavigatesTheCurrentTab_ButNotToAnEmptyUrl()
        {
            Assert.True(C.LoadUrl(f.PageUrl + "?b", false).Success);
            Assert.Equal(f.PageUrl + "?b", C.GetPageUrl().DataStr);
            Assert.Equal("url can't empty", C.LoadUrl("", false).Error);
            Assert.True(C.LoadUrl(f.PageUrl + "?c", false, 0).Success);
        }

        [Fact]
        public void Tabs_OpenListSwitchAndClose()
        {
            string second = f.PageUrl + "?second", third = f.PageUrl + "?third";
            // Tab trace: after this call the tabs are [page, second] with second current.
            // SetLastCurrentTab goes back to page and SetCurrentTab returns to second. Opening
            // third and closing it with CloseLastOpenTab leaves second current.
            Assert.True(C.LoadUrl(second, true).Success);
            Assert.Equal(new[] { f.PageUrl, second }, (string[])C.GetTabUrls().Data);
            Assert.Equal(second, C.GetPageUrl().DataStr);
            // Data joins the tab's title and URL with "|||||". The CloseTab results further down
            // have "[" and "]" between the two parts.
            Assert.Equal("Test|||||" + f.PageUrl, C.SetLastCurrentTab().Data);
            Assert.Equal(f.PageUrl, C.GetPageUrl().DataStr);
            Assert.Equal("Test|||||" + second, C.SetCurrentTab(second).Data);
            Assert.True(C.LoadUrl(third, true).Success);
            Assert.Equal("Test|||||" + third, C.CloseLastOpenTab().Data);
            Assert.Equal(second, C.GetPageUrl().DataStr);
            Assert.Equal("Test|||[|||]|||" + second, C.CloseTab(second).Data);
            C.LoadUrl("about:blank", true, 0);
            // The about:blank tab is the only empty one, so Data is "1".
            Assert.Equal("1", C.CloseEmptyTabs().Data);
            Assert.True(C.ResetTabUrls(new[] { f.PageUrl, second }).Success);
            Assert.Equal(new[] { f.PageUrl, second }, (string[])C.GetTabUrls().Data);
            Assert.Equal("Test|||[|||]|||" + f.PageUrl, C.CloseTab(second, true).Data);
        }

        [Fact]
        public void FindControl_NamesTheElement_BySelectorOrXPath()
        {
            // Index 2 picks the third match, cherry pie. The name given to FindControl then stands
            // for that element in GetOneText.
            Assert.Equal("byCss", C.FindControl("byCss", "li.item", index: 2).DataStr);
            Assert.Equal("cherry pie", C.GetOneText("byCss", "innerText", false).DataStr);
            Assert.Equal("byXpath", C.FindControl("byXpath", "//input[@name='user']", IsXpath: true).DataStr);
            Assert.Equal("Test", C.GetOneText("//title", "innerText", IsXpath: true).DataStr);
            // A selector with no match gives a null DataStr rather than an error, while SetValue
            // on that selector reports "Not Find Control".
            Assert.Null(C.FindControl("none", "#nothing").DataStr);
            Assert.Equal("Not Find Control", C.SetValue("#nothing", "value", "x").Error);
            Assert.Equal("Control name can't be empty!", C.FindControl("", "#go").Error);
            // The element appears 1.5 s after this call, so PageLoadWait has to retry. Five loops
            // are expected to reach it, and two loops on an element that never appears give "Not
            // Find Control".
            C.ExecuteJs("setTimeout(function(){ var d = document.createElement('p'); d.id = 'late'; document.body.appendChild(d); }, 1500)");
            Assert.True(C.PageLoadWait("late", "#late", LoopCount: 5).Success);
            Assert.True(C.PageLoadWait("now", "#go", LoopCount: 1).Success);
            Assert.Equal("Not Find Control", C.PageLoadWait("never", "#never", LoopCount: 2).Error);
        }

        [Theory]
        [InlineData(MatchType.text, "an", "banana")]
        [InlineData(MatchType.notext, "an", "apple|cherry pie")]
        [InlineData(MatchType.regexp, "^c.*E$", "cherry pie")]
        public void Filters_KeepWhatTheirMatchTypeSays(MatchType type, string value, string expected)
        {
            // Worked case: "an" as text keeps banana only, and as notext keeps the other two.
            // "^c.*E$" matches cherry pie despite the upper-case E, so regexp matching ignores
            // case. The CSS and XPath forms must agree, and GetOneText gives the first item kept.
            var filters = new List<FilterConditionInfo> { new FilterConditionInfo { attribute = "innerText", matchType = type, value = value } };
            Assert.Equal(expected, string.Join("|", (List<string>)C.GetSomeText("li.item", "innerText", filters).Data));
            Assert.Equal(expected, string.Join("|", (List<string>)C.GetSomeText("//li", "innerText", filters, IsXpath: true).Data));
            Assert.Equal(expected.Split('|')[0], C.GetOneText("li.item", "innerText", filters).DataStr);
        }

        [Fact]
        public void DomActions_ChangeThePage()
        {
            // An apostrophe here, and a backslash and a newline below, must reach the page
            // unchanged, which checks how values are quoted into the script.
            Assert.True(C.SetValue("#name", "value", "it's").Success);
            Assert.Equal("it's", C.GetOneText("#name", "value").DataStr);
            Assert.True(C.SetValue("#name", "title", "C:\\dir\nnext").Success);
            Assert.Equal("C:\\dir\nnext", C.GetOneText("#name", "title").DataStr);
            // SetValueAndRefresh fires the input's change handler, which sets the title from the
            // new value.
            C.SetValueAndRefresh("#name", "value", "new");
            Assert.Equal("changed new", C.GetPageTitle().DataStr);
            C.ControlClickOperate("#go");
            Assert.Equal("clicked", C.GetPageTitle().DataStr);
            C.ControlDoubleClickOperate("#go");
            Assert.Equal("double", C.GetPageTitle().DataStr);
            // The scroller is 50 px high around 500 px of content, so 120 px is within range and
            // scrollTop reads back exactly.
            C.ControlScrollPx("#scroller", 120);
            Assert.Equal("120", C.GetOneText("#scroller", "scrollTop").DataStr);
        }

        [Fact]
        public void Cookies_SetReadAndClear()
        {
            // Cookies are cleared first so the counts below start from zero.
            C.ClearCookies();
            // One cookie is set by URL and one by domain and path, and only the first belongs to
            // example.test.
            Assert.True(C.SetCookie("[{\"url\":\"http://example.test/\",\"name\":\"a\",\"value\":\"1\"},{\"domain\":\".other.test\",\"path\":\"/\",\"name\":\"b\",\"value\":\"2\"}]").Success);
            Assert.Equal("1", (string)Assert.Single(JArray.Parse((string)C.GetCookie("http://example.test/").Data))["value"]);
            Assert.Equal(2, JArray.Parse((string)C.GetAllCookie().Data).Count);
            // ClearCookies gives the number of cookies it removed, here the two set above.
            Assert.Equal("2", C.ClearCookies().Data);
            Assert.Empty(JArray.Parse((string)C.GetAllCookie().Data));
        }

        [Fact]
        public void LocalStorage_SetAndRead()
        {
            Assert.True(C.SetLocalStorage("color", "red").Success);
            Assert.Equal("red", C.GetLocalStorage("color").Data);
        }

        [Fact]
        public void Images_OfTheWindowAndOfAnElement()
        {
            string window = Path.Combine(f.Work, "window.png"), box = Path.Combine(f.Work, "box.png");
            // #c33 is short for #cc3333. The element shot must be exactly the box's 120 by 60 with
            // that colour at its centre. The window shot is only checked to be wider than 500 px,
            // since the fixture sets the window to 1000 by 700.
            Assert.True(C.GetChromeWindowImage(window, ImageFormat.Png).Success);
            Assert.True(C.GetImage("#box", box, ImageFormat.Png).Success);
            using (var w = new Bitmap(window))
            using (var b = new Bitmap(box))
            {
                Assert.Equal(new Size(120, 60), b.Size);
                Assert.Equal(Color.FromArgb(0xcc, 0x33, 0x33).ToArgb(), b.GetPixel(60, 30).ToArgb());
                Assert.True(w.Width > 500);
            }
        }

        [Fact]
        public void GetAllFrames_ListsThePageAndItsFrame()
        {
            // The two frames are the top page and the iframe, and the iframe's frameId lets
            // NewExccuteJS run inside it.
            var frames = JArray.Parse((string)C.GetAllFrames().Data);
            Assert.Equal(2, frames.Count);
            var inner = frames.First(x => ((string)x["url"]).EndsWith("frame.html"));
            Assert.Equal("inside frame", C.NewExccuteJS("return document.getElementById('inner').innerText;", (int)inner["frameId"]).DataStr);
        }

        [Fact]
        public void SetContentSettings_ChangesWhatPagesMay()
        {
            // The query gives a promise, so ExecuteJs has to return the state it resolves to.
            const string query = "navigator.permissions.query({name:'geolocation'}).then(function(s){ return s.state; })";
            Assert.True(C.SetContentSettings(ContentSettingsType.Location, ContentSettingsValue.block).Success);
            Assert.Equal("denied", C.ExecuteJs(query).DataStr);
            Assert.True(C.SetContentSettings(ContentSettingsType.Location, ContentSettingsValue.allow).Success);
            Assert.Equal("granted", C.ExecuteJs(query).DataStr);
        }

        [Fact]
        public void SetProxy_SendsPagesThroughTheProxy_WithItsCredentials()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            var heads = new List<string>();
            // A minimal HTTP proxy. It reads each request head byte by byte up to the blank line
            // and records it. It answers 407 with a Basic challenge until a head carries
            // Proxy-Authorization, then sends a page whose Content-Length of 24 is the length of
            // <title>via proxy</title>. The catch ends the loop once proxy.Stop makes
            // AcceptTcpClient throw.
            Task.Run(() =>
            {
                try
                {
                    while (true)
                        using (var client = proxy.AcceptTcpClient())
                        {
                            var stream = client.GetStream();
                            var head = "";
                            while (!head.EndsWith("\r\n\r\n")) head += (char)stream.ReadByte();
                            lock (heads) heads.Add(head);
                            var reply = head.Contains("Proxy-Authorization:")
                                ? "HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: 24\r\nConnection: close\r\n\r\n<title>via proxy</title>"
                                : "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"t\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                            var bytes = Encoding.ASCII.GetBytes(reply);
                            stream.Write(bytes, 0, bytes.Length);
                        }
                }
                catch (Exception) { }
            });
            try
            {
                Assert.True(C.SetProxy("http", "127.0.0.1", ((IPEndPoint)proxy.LocalEndpoint).Port, "user", "pass").Success);
                C.LoadUrl("http://example.test/", false, 15);
                Assert.Equal("via proxy", C.GetPageTitle().DataStr);
                // The recorded head must use the absolute URL, as a request to a proxy does, and
                // carry Basic credentials, the base64 of "user:pass".
                lock (heads)
                    Assert.Contains(heads, h => h.StartsWith("GET http://example.test/ ") && h.Contains("Proxy-Authorization: Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:pass"))));
            }
            finally
            {
                // Empty proxy settings go to the shared browser before the listener stops.
                C.SetProxy("", "", 0, "", "");
                proxy.Stop();
            }
        }
    }
}
