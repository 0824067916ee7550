using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ChromeController.Utils
{
    /// <summary>
    /// HTTP on 127.0.0.1:port: each request's body goes to the handler, the handler's answer back.
    /// </summary>
    public class LocalListener
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string> handler;

        public LocalListener(int port, Func<string, string> handler)
        {
            this.handler = handler;
            // Bound to loopback only. HttpListener requires the trailing slash on the prefix.
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        }

        public bool Start()
        {
            try
            {
                listener.Start();
            }
            catch (Exception)
            {
                // A start failure, such as the port already being taken, returns false and starts
                // no thread.
                return false;
            }
            // Background thread, so it does not keep the process alive.
            new Thread(Listen) { IsBackground = true }.Start();
            return true;
        }

        public void Stop()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // GetContext throws once Stop or Close runs, and that ends this thread.
                    return;
                }
                // Each request is answered on the thread pool, so a slow handler does not delay
                // the next GetContext.
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                // A null answer from the handler is sent as an empty body.
                var bytes = Encoding.UTF8.GetBytes(handler(body) ?? "");
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.AddHeader("Access-Control-Allow-Origin", "*");
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // Any failure, including one in the handler, aborts the connection instead of
                // sending an error response.
                context.Response.Abort();
            }
        }
    }
}
