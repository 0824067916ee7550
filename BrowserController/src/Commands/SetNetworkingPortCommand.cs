/*
 * A Command subtype carrying one integer port, which is zero until set.
 */
namespace BrowserController.Commands
{
    public class SetNetworkingPortCommand : Command
    {
        public int port { set; get; }
    }
}
