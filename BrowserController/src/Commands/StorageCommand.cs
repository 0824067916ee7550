/*
 * A Command subtype carrying a key string and a value string, both settable.
 */
namespace BrowserController.Commands
{
    public class StorageCommand : Command
    {
        public string TheKey { get; set; }

        public string TheValue { get; set; }
    }
}
