/*
 * The outcome of a custom function: the numeric function selector and profile id, plus a success
 * flag and error text.
 */
namespace BrowserController.CustomFunc
{
    public class CustomFuncResultBase
    {
        public int FuncEnum
        {
            get; set;
        }

        public string ProfileId
        {
            get; set;
        }

        public bool Success
        {
            get; set;
        }

        public string Error
        {
            get; set;
        }
    }
}
