/*
 * Parses a proxy string taken from the argument or a default and prints it. Round-trips its long
 * form without the type through IPEncryptor.IP and _IP. Then it picks a free loopback port, serves
 * one request there with HttpListener on a task, and fetches the page through HttpHelper.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using IPChecker;

namespace Examples
{
    // IPChecker: parse a proxy string, encrypt/decrypt it, fetch a page from a local server through HttpHelper.
    public static class IPCheckerExample
    {
        public static void Run(string[] args)
        {
            var proxy = ProxyServer.Parse(args.Length > 0 ? args[0] : "[SOCKS5]proxy.example:1080:user:pass");
            // A null result means the string couldn't be parsed, and the example ends.
            if (proxy == null)
            {
                Console.WriteLine("not a proxy string");
                return;
            }
            Console.WriteLine("parsed: " + proxy.ToLongString() + " (type " + proxy.Type + ", S5 with auth: " + proxy.IsS5WithAuth + ")");
            string secret = IPEncryptor.IP(proxy.ToNoTypeLongString());
            Console.WriteLine("encrypted: " + secret + " -> decrypted: " + IPEncryptor._IP(secret));

            // Port 0 lets the system pick a free port, which is released again before HttpListener
            // takes it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/page?id=7&id=8";
            probe.Stop();
            var listener = new HttpListener();
            // The prefix is the URL up to "page", ending in the slash that HttpListener requires.
            listener.Prefixes.Add(url.Substring(0, url.IndexOf("page")));
            listener.Start();
            // GetContext blocks for a single request, and the task answers it and ends.
            Task.Run(() =>
            {
                var ctx = listener.GetContext();
                byte[] body = System.Text.Encoding.UTF8.GetBytes("<h1>hello from " + ctx.Request.Url.AbsolutePath + "</h1>");
                ctx.Response.AddHeader("Set-Cookie", "session=abc; path=/");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            var request = (HttpWebRequest)WebRequest.Create(url);
            // With Proxy set to null, the request goes straight to the local server.
            request.Proxy = null;
            HttpHelper.SetCookie(request, "lang=en");
            using (var response = HttpHelper.GetResponse(request))
            {
                Console.WriteLine("GET " + url + " -> " + (int)response.StatusCode + ", id=" + HttpHelper.GetParameter(url, "id"));
                Console.WriteLine("cookie: " + HttpHelper.GetCookie(response, "lang=en"));
                Console.WriteLine("html: " + HttpHelper.GetHtml(response));
            }
            listener.Close();
        }
    }
}
