/*
 * Low-level helpers around HttpWebRequest and HttpWebResponse: reading query parameters and cookie
 * values out of strings, keeping a cookie string current from Set-Cookie headers, setting headers,
 * proxies and request bodies, and turning a response body into text. Cookies travel as one plain
 * "name=value;" string instead of a CookieContainer. After each response, the caller passes the
 * current string through GetCookie(response, cookie) and hands the result to SetCookie on the next
 * request. The private SetCookie and SetCookie2 turn Set-Cookie header text into Cookie objects
 * for that merge. Headers and proxy must be set before SubmitData, because opening the request
 * stream sends them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO.Compression;
using System.IO;

namespace IPChecker
{
    static class HttpHelper
    {
        #region 根据url和参数名获取参数值
        /// <summary>
        /// 根据url和参数名获取参数值
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name">参数名</param>
        /// <returns></returns>
        internal static string GetParameter(string url, string name)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            if (string.IsNullOrEmpty(name))
                return null;
            // new Uri throws UriFormatException for anything that is not an absolute URI, and
            // nothing here catches it.
            Uri uri = new Uri(url);
            url = uri.Query;
            if (string.IsNullOrEmpty(url))
                return null;
            // Drops the '?' that Uri.Query includes; the '&' appended next gives the last value an
            // end the loop can find with IndexOf.
            url = url.Substring(1, url.Length - 1);
            if (url[url.Length - 1] != '&')
                url += "&";
            Dictionary<string, string> dic = new Dictionary<string, string>();
            int startCount = 0;
            int endCount = url.IndexOf("=", startCount);
            while (endCount > -1)
            {
                // Keys and values are trimmed, and the dictionary compares keys case-sensitively.
                string key = url.Substring(startCount, endCount - startCount).Trim();
                startCount = endCount + 1;
                endCount = url.IndexOf("&", startCount);
                string value = url.Substring(startCount, endCount - startCount).Trim();
                if (!dic.ContainsKey(key))
                    dic.Add(key, value);
                else
                    dic[key] += "," + value;
                startCount = endCount + 1;
                endCount = url.IndexOf("=", startCount);
            }
            if (!dic.ContainsKey(name))
                return null;
            return dic[name];
        }
        #endregion

        #region 获取Response(不自动处理cookie)
        /// <summary>
        /// 获取Response(不自动处理cookie)
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        internal static HttpWebResponse GetResponse(HttpWebRequest request)
        {
            try
            {
                // Non-success statuses surface as WebException, so returning ex.Response lets
                // callers still read the status, headers and body of an error page.
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // ex.Response is null when no response arrived, for example on a timeout, and any
                // other exception also yields null, so callers must check for null.
                return (HttpWebResponse)ex.Response;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 从cookie字符串中获取cookie值
        /// <summary>
        /// 从cookie字符串中获取cookie值
        /// </summary>
        /// <param name="cookie"></param>
        /// <param name="name">cookie参数名</param>
        /// <returns></returns>
        internal static string GetCookie(string cookie, string name)
        {
            // Parses a "name=value; name=value" string and returns the trimmed value of the last
            // occurrence of name, or null if cookie or name is empty or the name is missing.
            // Example: "a=1; b=2; a=3" with name "a" collects ["1","3"] and returns "3".
            if (string.IsNullOrEmpty(cookie))
                return null;
            if (string.IsNullOrEmpty(name))
                return null;
            // Makes the last pair end in ';' so its value is cut out by the same IndexOf as the
            // others.
            if (cookie[cookie.Length - 1] != ';')
                cookie += ";";
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            int startCount = 0;
            int endCount = cookie.IndexOf("=", startCount);
            while (endCount > -1)
            {
                string key = cookie.Substring(startCount, endCount - startCount).Trim();
                startCount = endCount + 1;
                endCount = cookie.IndexOf(";", startCount);
                string value = cookie.Substring(startCount, endCount - startCount).Trim();
                if (!dic.ContainsKey(key))
                    dic.Add(key, new List<string>());
                dic[key].Add(value);
                startCount = endCount + 1;
                endCount = cookie.IndexOf("=", startCount);
            }
            if (!dic.ContainsKey(name))
                return null;
            if (dic[name].Count == 0)
                return null;
            return dic[name][dic[name].Count - 1];
        }
        #endregion

        #region 从基础cookie和Response中获取新的cookie值
        /// <summary>
        /// 从基础cookie和Response中获取新的cookie值
        /// </summary>
        /// <param name="response"></param>
        /// <param name="cookie">为了保留复制对象源的cookie</param>
        /// <returns></returns>
        internal static string GetCookie(HttpWebResponse response, string cookie)
        {
            // Merges the response's Set-Cookie cookies into the given cookie string and returns
            // the result. A null cookie starts from empty, and a null response or a missing header
            // returns the string unchanged.
            if (cookie == null)
                cookie = "";
            if (response != null && response.Headers["Set-Cookie"] != null)
            {
                try
                {
                    string btCookie = response.Headers["Set-Cookie"];
                    // Several cookies share one header value separated by commas, but Expires
                    // dates also contain ", ". Those are masked with "&*&" so SetCookie2 can split
                    // on ',' alone and restore them per cookie.
                    btCookie = btCookie.Replace(", ", "&*&");
                    // SetCookie2 parses the whole header before the loop starts, so a parse
                    // failure there is swallowed below and the incoming cookie string is returned
                    // untouched.
                    CookieCollection cc = SetCookie2(btCookie);
                    foreach (Cookie ck in cc)
                    {
                        // For each new cookie, existing pairs with the same name and blank
                        // segments are dropped, then the new pair is appended. Example: "a=1; b=2"
                        // plus a Set-Cookie for b=3 keeps "a=1;" and yields "a=1;b=3;".
                        string[] ct = cookie.Split(';');
                        string newCookieString = ck.ToString();
                        // item[0] is the new cookie's name, compared with the trimmed name of each
                        // existing pair.
                        string[] item = newCookieString.Split('=');
                        string newCookie = "";
                        for (int i = 0; i < ct.Length; i++)
                        {
                            if (ct[i].Split('=')[0].Trim() != item[0] && ct[i].Trim() != "")
                            {
                                newCookie = newCookie + ct[i] + ";";
                            }
                        }
                        cookie = newCookie + newCookieString + ";";
                    }

                }
                catch
                { }
            }
            return cookie;
        }
        #endregion

        #region 设置Request的cookie
        /// <summary>
        /// 设置Request的cookie
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cookie"></param>
        internal static void SetCookie(HttpWebRequest request, string cookie)
        {
            // Removing first makes each call replace the previous Cookie header; null or empty
            // leaves the request with no Cookie header at all.
            request.Headers.Remove("Cookie");
            if (string.IsNullOrEmpty(cookie))
                return;
            request.Headers.Add("Cookie", cookie);
        }
        #endregion

        internal static void AddHeader(HttpWebRequest request, string name, string value)
        {
            // Remove-then-Add replaces an existing value instead of appending a second one.
            // Headers that HttpWebRequest reserves for its own properties, such as User-Agent,
            // make these calls throw; the exception is swallowed, so such a header is silently not
            // set.
            try
            {
                request.Headers.Remove(name);
                request.Headers.Add(name, value);
            }
            catch
            { }
        }
        
        internal static void SetProxy(HttpWebRequest request, string proxy)
        {
            // An empty proxy leaves request.Proxy as it was.
            if (string.IsNullOrEmpty(proxy))
                return;
            WebProxy wp = new WebProxy();
            Uri uri;
            string[] p = proxy.Split(':');
            if (p.Length >= 4)
            {
                uri = new Uri("http://" + p[0] + ":" + p[1]);
                wp.Credentials = new System.Net.NetworkCredential(p[2], p[3]);
            }
            else
            {
                uri = new Uri("http://" + proxy);
            }
            wp.Address = uri;
            request.Proxy = wp;
        }

        /// <summary>
        /// Copies instream in 4096-byte chunks until Read returns 0. instream is not disposed, and
        /// the returned stream is left positioned at its end, which suits ToArray but must be
        /// rewound before reading.
        /// </summary>
        internal static MemoryStream StreamToMemoryStream(Stream instream)
        {
            MemoryStream outstream = new MemoryStream();
            byte[] buffer = new byte[4096];
            int bytesRead = 0;

            while ((bytesRead = instream.Read(buffer, 0, 4096)) > 0)
            {
                outstream.Write(buffer, 0, bytesRead);
            }
            return outstream;
        }

        internal static string GetHtml(HttpWebResponse response, Encoding encoding = null)
        {
            MemoryStream receiveStream = null;
            if (response != null)
            {
                // Only a gzip Content-Encoding is decompressed; any other encoding is read as raw
                // bytes. A null response yields null.
                if (response.ContentEncoding != null && response.ContentEncoding.Equals("gzip", StringComparison.InvariantCultureIgnoreCase))
                {
                    GZipStream gzip = new GZipStream(response.GetResponseStream(), CompressionMode.Decompress);
                    receiveStream = StreamToMemoryStream(gzip);
                }
                else
                {
                    receiveStream = StreamToMemoryStream(response.GetResponseStream());
                }
            }

            string content = null;
            if (receiveStream != null)
            {
                using (receiveStream)
                {
                    // Without an encoding the body is decoded as UTF-8, whatever charset the
                    // response declares.
                    encoding = encoding == null ? Encoding.UTF8 : encoding;
                    byte[] buffer = receiveStream.ToArray();
                    content = encoding.GetString(buffer);
                }
            }
            return content;
        }

        internal static string GetFoword(HttpWebRequest request, HttpWebResponse response)
        {
            // Returns the redirect target from Location, or null if absent; response must not be
            // null.
            if (response.Headers["Location"] == null)
                return null;
            string result = response.Headers["Location"];
            if (result.IndexOf("http") < 0)
            {
                if (result.StartsWith("/"))
                {
                    result = result.Substring(1, result.Length - 1);
                }
                result = request.RequestUri.Scheme + "://" + request.Headers["Host"] + "/" + result;
            }
            return result;
        }

        internal static void SubmitData(HttpWebRequest request, string data, Encoding encoding = null)
        {
            // Writes data as the request body after setting ContentLength to its byte count. Null
            // or empty data sends a zero-length body. The method and headers must already be set,
            // and a GET request rejects a body.
            if (string.IsNullOrEmpty(data))
                data = "";
            // ASCII is the default, so any character outside it is written as '?'.
            if (encoding == null)
                encoding = Encoding.ASCII;
            byte[] buffer = encoding.GetBytes(data);
            request.ContentLength = buffer.Length;
            using (Stream strem = request.GetRequestStream())
            {
                strem.Write(buffer, 0, buffer.Length);
            }
        }

        internal static long JsTimeStamp()
        {
            // Subtracting the epoch's ticks from UtcNow and dividing by ticks per millisecond
            // gives milliseconds since the Unix epoch, the scale of JavaScript's Date.now().
            long Jan1st1970 = 621355968000000000L;
            return (DateTime.UtcNow.Ticks - Jan1st1970) / TimeSpan.TicksPerMillisecond;
        }

        private static Cookie SetCookie(string cookie_str)
        {
            Queue quArrtibutes = null;
            // Parses one Set-Cookie entry: the first ';' segment is the cookie's name and value,
            // and the remaining segments are attributes.
            quArrtibutes = new Queue(cookie_str.Split(';'));
            string attr = quArrtibutes.Dequeue().ToString();
            int pos = attr.IndexOf("=");
            string name = "";
            string val = "";
            if (pos < 0)
            {
                name = attr;
                val = "";
            }
            else
            {
                name = attr.Substring(0, pos);
                try
                {
                    // Example: "t=ab==" gives name "t" and value "ab==", because only the first
                    // '=' splits.
                    val = attr.Substring(pos + 1, attr.Length - pos - 1);  //带等号
                }
                catch
                { }
            }
            // The Cookie constructor throws for names it rejects. That exception, like those from
            // new Uri, DateTime.Parse and int.Parse below, propagates to the caller.
            Cookie cookie = new Cookie(name, val);
            // 设置其他属性
            while (quArrtibutes.Count > 0)
            {
                attr = quArrtibutes.Dequeue().ToString();
                pos = attr.IndexOf("=");
                if (pos < 0)
                {
                    name = attr;
                    val = "";
                }
                else
                {
                    name = attr.Substring(0, pos);
                    try
                    {
                        val = attr.Substring(pos + 1, attr.Length - pos - 1);
                    }
                    catch
                    { }
                }
                // Attribute names are matched through ToUpper, so case does not matter;
                // unrecognised attributes are ignored.
                switch (name.ToUpper())
                {
                    case "COMMENT":
                        if (cookie.Comment == null)
                            cookie.Comment = val;
                        break;
                    case "COMMENTURL":
                        if (cookie.CommentUri == null)
                            cookie.CommentUri = new System.Uri(val);
                        break;
                    case "DISCARD":
                        cookie.Discard = true;
                        break;
                    case "DOMAIN":
                        if (cookie.Domain == null)
                            cookie.Domain = val;
                        break;
                    case "MAX-AGE":
                    case "EXPIRES":
                        if (cookie.Expires == DateTime.MinValue)
                            cookie.Expires = DateTime.Parse(val);
                        break;
                    case "PATH":
                        if (cookie.Path == null)
                            cookie.Path = val;
                        break;
                    case "PORT":
                        if (cookie.Port == null)
                            cookie.Port = val;
                        break;
                    case "SECURE":
                        cookie.Secure = true;
                        break;
                    case "VERSION":
                        cookie.Version = int.Parse(val);
                        break;
                }
            }
            return cookie;
        }

        private static CookieCollection SetCookie2(string cookies_str)
        {
            // 体格式: NAME=VALUE; comment=NEW_FOO; path=/;
            //            domain=127.0.0.1; port=8080; version=1
            CookieCollection cc = new CookieCollection();

            // Relies on the caller having replaced ", " with "&*&"; without that, splitting on ','
            // would also cut Expires dates apart.
            string[] arrtibutes = cookies_str.Split(',');
            foreach (string cookie_str in arrtibutes)
            {
                string c_s = cookie_str.Replace("&*&", ", ");
                cc.Add(SetCookie(c_s));
            }
            return cc;
        }
    }
}
