/*
 * Input for one custom-function run: a numeric function selector, a profile id, a close-browser
 * flag and an optional stop-check callback.
 */
using System;

namespace BrowserController.CustomFunc
{
    public class CustomFuncParamBase
    {
        public int FuncEnum
        {
            get; set;
        }

        public string ProfileId
        {
            get; set;
        }

        public bool CloseBrowser
        {
            get; set;
        }

        /// <summary>
        /// A predicate callers can supply; it stays null unless assigned.
        /// </summary>
        public Func<bool> CheckStop
        {
            get; set;
        }
    }
}
