/*
 * A Command subtype carrying a single URL string, null until set.
 */
namespace BrowserController.Commands
{
    public class LoadUrlCommand : Command
    {
        public string Url { get; set; }
    }
}
