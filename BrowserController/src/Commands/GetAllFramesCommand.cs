/*
 * A Command subtype adding no fields, so only its type tells it apart.
 */
namespace BrowserController.Commands
{
    public class GetAllFramesCommand : Command
    {
    }
}
