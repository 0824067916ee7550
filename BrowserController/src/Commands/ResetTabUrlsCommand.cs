/*
 * A Command subtype carrying an array of URLs, which stays null until assigned.
 */
namespace BrowserController.Commands
{
    public class ResetTabUrlsCommand : Command
    {
        public string[] Urls { get; set; }
    }
}
