/*
 * A Command subtype with a URL string and a cookies string, both null until set.
 */
namespace BrowserController.Commands
{
    public class CookieCommand : Command
    {
        //Cookie获取的Url
        public string Url { get; set; }

        //设置Cookie
        public string Cookies { get; set; }
    }
}
