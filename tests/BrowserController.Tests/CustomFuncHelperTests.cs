/*
 * Tests the static CustomFuncHelper: its store of parameters keyed by id, and Run, which gets a
 * routine from the settable FuncGetCustomFuncObject factory and reports through an out error and a
 * result callback. The helper's state is static and outlives each test, so the second test sets
 * the factory back to null in finally.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using BrowserController;
using BrowserController.CustomFunc;
using Xunit;

namespace BrowserController.Tests
{
    public class CustomFuncHelperTests
    {
        // Any IBrowser will do: Run only hands it to the factory.
        private class AnyBrowser : RealProxy
        {
            public AnyBrowser() : base(typeof(IBrowser)) { }
            /// <summary>
            /// Every call made through this proxy throws, so a test fails if anything calls into
            /// the browser.
            /// </summary>
            public override IMessage Invoke(IMessage msg) => throw new NotSupportedException();
        }

        private class Routine : CustomFuncBase
        {
            public override void Run1(CustomFuncParamBase param, Action<CustomFuncResultBase> callback, out string error)
            {
                // Writes its own error text and echoes the profile id and function number into a
                // successful result, so the test can see what Run passes on.
                error = "routine error";
                callback(new CustomFuncResultBase { ProfileId = param.ProfileId, FuncEnum = param.FuncEnum, Success = true });
            }
        }

        [Fact]
        public void AddParams_UpsertsAndSkipsEmptyIdOrNullValue()
        {
            var first = new CustomFuncParamBase { FuncEnum = 1 };
            var second = new CustomFuncParamBase { FuncEnum = 2 };
            // Only p1 is expected to be stored from this dictionary: the empty key and the null
            // value are skipped.
            CustomFuncHelper.AddParams(new Dictionary<string, CustomFuncParamBase> { { "p1", first }, { "", first }, { "p2", null } });
            // Adding an id that already exists replaces its value, so p1 ends up holding second.
            CustomFuncHelper.AddParam("p1", second);
            CustomFuncHelper.AddParam("p3", null);

            Assert.True(CustomFuncHelper.GetCustomFuncParam("p1", out var got));
            Assert.Same(second, got);
            Assert.False(CustomFuncHelper.CheckCustomFuncParamExist("p2"));
            Assert.False(CustomFuncHelper.CheckCustomFuncParamExist("p3"));
            // A lookup by the empty id fails and sets the out value to null.
            Assert.False(CustomFuncHelper.GetCustomFuncParam("", out got));
            Assert.Null(got);

            CustomFuncHelper.RemoveCustomFuncParam("p1");
            Assert.False(CustomFuncHelper.CheckCustomFuncParamExist("p1"));
        }

        [Fact]
        public void Run_CallsTheFactoryRoutine_OrReportsNoInstance()
        {
            var browser = (IBrowser)new AnyBrowser().GetTransparentProxy();
            var param = new CustomFuncParamBase { ProfileId = "p9", FuncEnum = 7 };
            var results = new List<CustomFuncResultBase>();
            string error;
            try
            {
                // No factory at all and a factory that returns null both give the same error.
                CustomFuncHelper.FuncGetCustomFuncObject = null;
                CustomFuncHelper.Run(browser, "p9", param, results.Add, out error);
                Assert.Equal("No custom function instance found", error);

                CustomFuncHelper.FuncGetCustomFuncObject = (b, id, p) => null;
                CustomFuncHelper.Run(browser, "p9", param, results.Add, out error);
                Assert.Equal("No custom function instance found", error);

                IBrowser seen = null;
                CustomFuncHelper.FuncGetCustomFuncObject = (b, id, p) => { seen = b; return new Routine(); };
                CustomFuncHelper.Run(browser, "p9", param, results.Add, out error);
                // Run reports an empty error even though the routine wrote "routine error", so the
                // routine's own error text does not reach the caller.
                Assert.Equal("", error);
                Assert.Same(browser, seen);
                var r = Assert.Single(results);
                Assert.Equal(("p9", 7, true), (r.ProfileId, r.FuncEnum, r.Success));

                // With a null browser, Run still reports no error but adds no result, as the
                // unchanged single result shows.
                CustomFuncHelper.Run(null, "p9", param, results.Add, out error);
                Assert.Equal("", error);
                Assert.Single(results);
            }
            finally
            {
                CustomFuncHelper.FuncGetCustomFuncObject = null;
            }
        }
    }
}
