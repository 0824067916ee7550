/*
 * A Command subtype carrying script text and a flag for running it in all frames.
 */
namespace BrowserController.Commands
{
    public class JsCommand : Command
    {
        public string Js { get; set; }

        public bool AllFrames { get; set; }
    }
}
