/*
 * Puts three parameter entries into CustomFuncHelper's store, keyed by profile id, and prints
 * which ids it holds. Run is then called once before any routine factory is set, and its error is
 * printed. After that, Run is called for each profile with FuncGetCustomFuncObject set to build a
 * CountdownRoutine around the browser. Each stored CheckStop decides how far that routine counts,
 * and every result goes to the one shared callback. Last, one profile's entry is removed and the
 * store is checked again.
 */
using BrowserController;
using BrowserController.CustomFunc;
using ChromeController;
using System;
using System.Collections.Generic;

namespace Examples
{
    // Stores per-profile parameters in CustomFuncHelper and runs a routine of this example through
    // Run; the routine's result reaches the callback.
    public static class BrowserControllerExample
    {
        // A routine that works on a profile until its CheckStop says stop.
        private class CountdownRoutine : CustomFuncBase
        {
            private readonly IBrowser browser;

            public CountdownRoutine(IBrowser browser) { this.browser = browser; }

            /// <summary>
            /// The routine sets error to empty on every run, so this routine never reports an error
            /// through it.
            /// </summary>
            public override void Run1(CustomFuncParamBase param, Action<CustomFuncResultBase> callback, out string error)
            {
                error = string.Empty;
                int steps = 0;
                // Counts up to 5 and stops early once CheckStop returns true. A null CheckStop
                // counts as false through ?. and ??, so with no CheckStop the loop runs to 5.
                while (steps < 5 && !(param.CheckStop?.Invoke() ?? false))
                    steps++;
                Console.WriteLine($"  routine {param.FuncEnum} for {param.ProfileId} on a {browser.GetType().Name}: {steps} steps");
                // Success is true only when all five steps ran, so a routine stopped early reports
                // false.
                callback(new CustomFuncResultBase { FuncEnum = param.FuncEnum, ProfileId = param.ProfileId, Success = steps == 5 });
            }
        }

        public static void Run(string[] args)
        {
            // This counter is captured by profile-2's CheckStop and is never reset. The first two
            // calls give 1 > 2 and 2 > 2, both false, and the third gives 3 > 2, true. If that
            // routine gets this parameter, it stops after 2 steps.
            int calls = 0;
            // The third entry has an empty string as its key and default values, and its presence
            // is printed just below.
            CustomFuncHelper.AddParams(new Dictionary<string, CustomFuncParamBase>
            {
                { "profile-1", new CustomFuncParamBase { FuncEnum = 1, ProfileId = "profile-1", CheckStop = () => false } },
                { "profile-2", new CustomFuncParamBase { FuncEnum = 2, ProfileId = "profile-2", CheckStop = () => ++calls > 2 } },
                { "", new CustomFuncParamBase() },
            });
            Console.WriteLine("profile-2 stored: " + CustomFuncHelper.CheckCustomFuncParamExist("profile-2"));
            Console.WriteLine("empty id stored: " + CustomFuncHelper.CheckCustomFuncParamExist(""));

            IBrowser browser = new Chrome();
            Action<CustomFuncResultBase> callback = r => Console.WriteLine($"callback: routine {r.FuncEnum} for {r.ProfileId} Success={r.Success}");

            // No factory has been assigned yet, and the parameter passed is null. The error text
            // that Run sets is printed next.
            CustomFuncHelper.Run(browser, "profile-1", null, callback, out var error);
            Console.WriteLine("Run without a factory: " + error);

            // The factory ignores the id and the parameter, and only wraps the browser that Run
            // passes in.
            CustomFuncHelper.FuncGetCustomFuncObject = (b, id, p) => new CountdownRoutine(b);
            foreach (var id in new[] { "profile-1", "profile-2" })
            {
                // Reads back each profile's stored parameter, so each routine gets its own
                // CheckStop.
                CustomFuncHelper.GetCustomFuncParam(id, out var param);
                CustomFuncHelper.Run(browser, id, param, callback, out error);
            }
            CustomFuncHelper.RemoveCustomFuncParam("profile-1");
            Console.WriteLine("profile-1 stored after removal: " + CustomFuncHelper.CheckCustomFuncParamExist("profile-1"));
        }
    }
}
