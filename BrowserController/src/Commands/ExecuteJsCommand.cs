/*
 * A Command subtype pairing an integer frame id with a script string.
 */
namespace BrowserController.Commands
{
    public class ExecuteJsCommand : Command
    {
        public int frameId { get; set; }
        public string script { get; set; }
    }
}
