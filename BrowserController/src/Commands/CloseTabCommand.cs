/*
 * A Command subtype adding a URL and a boolean mode flag.
 */
namespace BrowserController.Commands
{
    public class CloseTabCommand : Command
    {
        //关闭某个标签页
        public string Url { get; set; }

        //为TRUE时：关闭其他标签页;为False时：关闭指定标签页
        public bool CloseOhter { get; set; }
    }
}
