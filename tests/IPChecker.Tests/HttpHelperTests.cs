/*
 * Checks how HttpHelper parses query strings and cookie strings, and how it reads real HTTP
 * responses. The response tests go through Fetch. Fetch starts a one-shot HttpListener on a free
 * loopback port and lets a test callback write headers and body. It returns the response that
 * HttpHelper.GetResponse produced for a request to that listener. The caller owns and disposes
 * that response.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace IPChecker.Tests
{
    public class HttpHelperTests
    {
        [Theory]
        [InlineData("http://h.test/p?a=1&b=2&a=3", "a", "1,3")]
        [InlineData("http://h.test/p?a=1", "c", null)]
        [InlineData("http://h.test/p", "a", null)]
        public void GetParameterJoinsRepeatedNames(string url, string name, string expected)
        {
            // A repeated name's values are joined with commas in order. A missing name, or a URL
            // with no query, gives null.
            Assert.Equal(expected, HttpHelper.GetParameter(url, name));
        }

        [Theory]
        [InlineData("a=1; b=2; a=3", "a", "3")]
        [InlineData("a=1", "c", null)]
        public void GetCookieTakesLastOfRepeatedNames(string cookie, string name, string expected)
        {
            // In a cookie string, the last of several pairs with the same name wins.
            Assert.Equal(expected, HttpHelper.GetCookie(cookie, name));
        }

        // Serves one request on 127.0.0.1 with the given headers and body, then stops.
        static HttpWebResponse Fetch(Action<HttpListenerResponse> respond)
        {
            // Port 0 makes the system pick a free port. The probe stops at once so HttpListener
            // can bind that port number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The single GetContext runs on a worker so the request below can be sent from this
            // thread. Closing the response lets the client see where it ends.
            var served = Task.Run(() =>
            {
                var ctx = listener.GetContext();
                respond(ctx.Response);
                ctx.Response.Close();
            });
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/");
                request.Timeout = 10000;
                // No proxy, so the request goes straight to the loopback listener.
                request.Proxy = null;
                var response = HttpHelper.GetResponse(request);
                // The server side must finish within the same ten seconds as the request timeout.
                Assert.True(served.Wait(10000));
                return response;
            }
            finally { listener.Close(); }
        }

        [Fact]
        public void GetCookieMergesSetCookieIntoCookieString()
        {
            using (var response = Fetch(r =>
            {
                r.Headers.Add("Set-Cookie", "b=3; path=/");
                r.Headers.Add("Set-Cookie", "c=4; expires=Wed, 09 Jun 2041 10:18:14 GMT");
            }))
            {
                // The response's Set-Cookie headers are merged into the given string: a keeps 1, b
                // becomes 3 and c is added.
                string cookie = HttpHelper.GetCookie(response, "a=1; b=2");
                Assert.Equal("1", HttpHelper.GetCookie(cookie, "a"));
                Assert.Equal("3", HttpHelper.GetCookie(cookie, "b"));
                Assert.Equal("4", HttpHelper.GetCookie(cookie, "c"));
                // The old b=2 pair is removed, not just shadowed by the later value.
                Assert.DoesNotContain("b=2", cookie);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void GetHtmlReadsPlainAndGzipBodies(bool gzip)
        {
            const string html = "<p>代理 ok</p>";
            using (var response = Fetch(r =>
            {
                byte[] b = Encoding.UTF8.GetBytes(html);
                if (gzip)
                {
                    var body = new MemoryStream();
                    // The GZipStream is disposed before ToArray because the gzip trailer is
                    // written on close. Reading the buffer earlier would give a cut-off body.
                    using (var z = new GZipStream(body, CompressionMode.Compress))
                        z.Write(b, 0, b.Length);
                    b = body.ToArray();
                    // The header tells GetHtml to decompress; the plain case sends the UTF-8 bytes
                    // unchanged.
                    r.AddHeader("Content-Encoding", "gzip");
                }
                r.ContentLength64 = b.Length;
                r.OutputStream.Write(b, 0, b.Length);
            }))
            {
                // Both cases give the same text back, non-ASCII characters included, so the
                // decoding matches the UTF-8 bytes that were sent.
                Assert.Equal(html, HttpHelper.GetHtml(response));
            }
        }
    }
}
