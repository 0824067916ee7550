/*
 * A Command subtype holding the proxy scheme, host, integer port and credentials; unset strings
 * stay null and the port stays zero.
 */
namespace BrowserController.Commands
{
    //设置代理
    public class SetProxyCommand : Command
    {
        public string scheme { get; set; }

        public string host { get; set; }

        public int port { get; set; }

        public string username { get; set; }

        public string password { get; set; }
    }
}
