/*
 * A Command subtype carrying a file path and a script string, both freely settable.
 */
namespace BrowserController.Commands
{
    public class ImageCommand : Command
    {
        public string filePath
        {
            set; get;
        }
        public string Js
        {
            set; get;
        }
    }
}
