/*
 * Parses proxy descriptions such as "[TYPE]server:port" or "[TYPE]server:port:user:password" into
 * ProxyServer objects and formats them back into the same text. The string overload strips the
 * optional bracketed type and passes the rest to the typed overload. That overload splits on
 * Separator and hands server, port and credentials to the last overload, which validates them and
 * builds the object. Separator is static, so changing it affects parsing and formatting for every
 * instance at once.
 */
using System;
using System.Linq;

namespace IPChecker
{
    class ProxyServer
    {
        /// <summary>
        /// 代理类型
        /// </summary>
        public ProxyType Type { get; set; }

        /// <summary>
        /// 代理服务器
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// 代理端口
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// 代理用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 代理密码
        /// </summary>
        public string Password { get; set; }

        public static string Separator { get; set; } = ":";

        /// <summary>
        /// 解析代理
        /// </summary>
        /// <param name="proxy"></param>
        /// <returns></returns>
        public static ProxyServer Parse(string proxy)
        {
            // Empty input, or input without Separator, gives null. The bracket must be the first
            // character, and an unrecognised bracketed type stays HTTP. Example:
            // "[socks5]h:1080:u:pw" gives SOCKS5 with server h, port 1080, user u and password pw.
            if (!string.IsNullOrEmpty(proxy) && proxy.Contains(Separator))
            {
                if (proxy.Length > 3 && proxy.IndexOf("[") == 0 && proxy.IndexOf("]") > 0)
                {
                    ProxyType type = ProxyType.HTTP;
                    int index = proxy.IndexOf("]");
                    string typeString = proxy.Substring(1, index - 1);
                    switch (typeString.ToUpper())
                    {
                        case "HTTP":
                            type = ProxyType.HTTP;
                            break;    
                        case "HTTPS":
                            type = ProxyType.HTTPS;
                            break;
                        case "SOCKS4":
                            type = ProxyType.SOCKS4;
                            break;
                        case "SOCKS5":
                            type = ProxyType.SOCKS5;
                            break;
                    }
                    return Parse(type,proxy.Substring(index + 1));
                }
                else
                {
                    return Parse(ProxyType.HTTP, proxy);
                }
            }
            return null;
        }

        public static ProxyServer Parse(ProxyType type,string proxy)
        {
            if (!string.IsNullOrEmpty(proxy) && proxy.Contains(Separator))
            {
                // Only exactly two or four parts are accepted; three, or five and more, return
                // null. A port that Convert.ToInt32 cannot read is caught and also yields null.
                string[] item = proxy.Split(new string[] { Separator }, StringSplitOptions.None);
                if (item.Length >= 2)
                {
                    try
                    {
                        int port = Convert.ToInt32(item[1]);
                        if (item.Length == 2)
                        {
                            return Parse(type, item[0], port, null, null);
                        }
                        else if (item.Length == 4)
                        {
                            return Parse(type, item[0], port, item[2], item[3]);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return null;
        }

        public static ProxyServer Parse(ProxyType type, string server, int port, string username, string password)
        {
            // Requires a non-empty server and a port above zero; the port has no upper bound
            // check.
            if (!string.IsNullOrEmpty(server) && port > 0)
            {
                return new ProxyServer() { Type = type, Server = server, Port = port, Username = username, Password = password };
            }
            return null;
        }

        public string ToLongString()
        {
            if (!string.IsNullOrEmpty(Server))
            {
                // Produces text like "[HTTP]h:8080", which Parse(string) reads back; an empty
                // Server gives an empty string.
                return string.Format("[{0}]", Type) + ToNoTypeLongString();
            }
            return string.Empty;
        }

        public string ToNoTypeLongString()
        {
            if (!string.IsNullOrEmpty(Server))
            {
                string output = Server + Separator + Port;
                // Credentials are appended only when both username and password are non-empty, so
                // a username without a password is dropped from the text.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    output = output + Separator + Username + Separator + Password;
                }
                return output;
            }
            return string.Empty;
        }

        public string ToShortString()
        {
            if (!string.IsNullOrEmpty(Server))
            {
                // Same as ToLongString but never includes credentials.
                return string.Format("[{0}]", Type) + ToNoTypeShortString();
            }
            return string.Empty;
        }

        public string ToNoTypeShortString()
        {
            if (!string.IsNullOrEmpty(Server))
            {
                return Server + Separator + Port;
            }
            return string.Empty;
        }

        public bool IsS5WithAuth
        {
            get
            {
                // True for any type other than HTTP whenever a username is set; the password is
                // not checked.
                if (Type != ProxyType.HTTP && !string.IsNullOrEmpty(Username))
                    return true;
                return false;
            }
        }


    }
}
