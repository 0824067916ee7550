/*
 * A contract for controlling one browser instance. It exposes read-write port, process and
 * window-pointer state, and an Init that requires a browser path and a data directory. The rest
 * covers navigation, tabs, frames, element lookup and interaction, keyboard input, cookies, proxy,
 * local storage, content settings and screenshots. Every member returns a BrowserResult except
 * Dispose and LoopRunFunction. Most element operations come in pairs: a short form taking a
 * control string and a required allFrames flag, and a long selector form with an optional finder
 * tail.
 */
using BrowserController.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using BrowserController.Commands;
using System.Drawing.Imaging;

namespace BrowserController
{
    public interface IBrowser
    {

        /// <summary>
        /// These three members are settable as well as readable, so both callers and
        /// implementations can replace the port, process and window pointer.
        /// </summary>
        int Port { get; set; }
        Process BrowserProcess { get; set; }
        IntPtr CurrentWindowPtr { get; set; }


        /// <summary>
        /// Only browser_path and user_data_dir are required; args defaults to null and
        /// cmd_execute_timeout to 10.
        /// </summary>
        BrowserResult Init(string browser_path, string user_data_dir, List<string> args = null, int cmd_execute_timeout = 10);
        /// <summary>
        /// Declared directly rather than by implementing IDisposable, so a using statement cannot
        /// take an IBrowser and Dispose must be called explicitly.
        /// </summary>
        void Dispose();
        BrowserResult ExecuteJs(string js, bool allFrames = false, string frameInnerElementSelector = null);
        /// <summary>
        /// newWindow has no default, so every call must choose one; the page-load wait defaults to
        /// 40.
        /// </summary>
        BrowserResult LoadUrl(string url, bool newWindow, int WaitPageLoadTime = 40);
        BrowserResult GetTabUrls();
        BrowserResult ResetTabUrls(string[] urls);
        BrowserResult SetCurrentTab(string url, bool IsNewWindow = false);
        BrowserResult SetLastCurrentTab(bool IsNewWindow = false);
        /// <summary>
        /// closeOhter defaults to false; CloseTabCommand carries the same flag as CloseOhter.
        /// </summary>
        BrowserResult CloseTab(string url, bool closeOhter = false, bool IsNewWindow = false);
        BrowserResult CloseEmptyTabs();
        BrowserResult CloseLastOpenTab(bool IsNewWindow = false);
        BrowserResult GetAllFrames();
        BrowserResult NewExccuteJS(string js, int id = -1);
        /// <summary>
        /// The only member here returning bool; it takes a bool predicate with defaults of 60 loops
        /// and an interval of 1.
        /// </summary>
        bool LoopRunFunction(Func<bool> act, int LoopCount = 60, int IntervalTime = 1);
        /// <summary>
        /// The selector-based members share one optional tail: filters, index, parent, allFrames,
        /// frameInnerElementSelector and IsXpath, defaulting to null, 0, null, false, null and
        /// false.
        /// </summary>
        BrowserResult FindControl(string name, string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        /// <summary>
        /// Combines the finder tail with LoopRunFunction's loop defaults of 60 and 1.
        /// </summary>
        BrowserResult PageLoadWait(string name, string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, int LoopCount = 60, int IntervalTime = 1);
        BrowserResult GetPageHtml(bool allFrames = false, string frameInnerElementSelector = null);
        BrowserResult GetPageTitle(bool allFrames = false, string frameInnerElementSelector = null);
        BrowserResult GetPageBodyHtml(bool allFrames = false, string frameInnerElementSelector = null);
        BrowserResult GetPageUrl(bool allFrames = false, string frameInnerElementSelector = null);
        /// <summary>
        /// The short overloads make allFrames required. A two-argument call such as
        /// GetOneText("#a", "text") therefore binds to the selector form below. Adding true binds
        /// here, because a bool cannot convert to List&lt;FilterConditionInfo&gt;.
        /// </summary>
        BrowserResult GetOneText(string control, string property, bool allFrames);
        BrowserResult GetOneText(string selector, string property, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult GetSomeText(string selector, string property, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        /// <summary>
        /// By the same rule, ControlClickOperate("#a") reaches the selector overload and
        /// ControlClickOperate("#a", true) reaches this one.
        /// </summary>
        BrowserResult ControlClickOperate(string control, bool allFrames);
        BrowserResult ControlClickOperate(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlTouchOperate(string control, bool allFrames);
        BrowserResult ControlTouchOperate(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlMouseClickOperate(string control, bool allFrames, bool isRightClick = false);
        BrowserResult ControlMouseClickOperate(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, bool isRightClick = false);
        /// <summary>
        /// The control form takes moveto and an optional Rect, while its selector twin takes
        /// isRightClick instead.
        /// </summary>
        BrowserResult ControlMouseClickOperate2(string control, bool allFrames, bool moveto = true, BrowserResult Rect = null);
        BrowserResult ControlMouseClickOperate2(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, bool isRightClick = false);
        /// <summary>
        /// scroll defaults to -150 in both forms; the selector form names its rectangle parameter
        /// appendRect.
        /// </summary>
        BrowserResult ControlMouseClickOperate3(string control, bool allFrames, bool moveto = true, int scroll = -150, BrowserResult Rect = null);
        BrowserResult ControlMouseClickOperate3(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false, bool moveto = true, int scroll = -150, BrowserResult appendRect = null);
        BrowserResult ControlDragOperate(string control, Point MovePoint, int WaitTime, bool allFrames, BrowserResult Rect = null);
        BrowserResult ControlDragOperate(string selector, Point MovePoint, int WaitTime, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        /// <summary>
        /// These four overloads differ by the type of the second parameter, a Point or a string
        /// naming the drag end, each in a control form and a selector form.
        /// </summary>
        BrowserResult ControlDragOperate2(string control, Point MovePoint, int WaitTime, bool allFrames, BrowserResult Rect = null);
        BrowserResult ControlDragOperate2(string selector, Point MovePoint, int WaitTime, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlDragOperate2(string control, string DragEndControl, int WaitTime, bool allFrames, BrowserResult Rect = null);
        BrowserResult ControlDragOperate2(string selector, string DragEndControl, int WaitTime, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlDoubleClickOperate(string control, bool allFrames);
        BrowserResult ControlDoubleClickOperate(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlMouseDoubleClickOperate(string control, bool allFrames);
        BrowserResult ControlMouseDoubleClickOperate(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlMouseMoveOperate(string control, int time, bool allFrames);
        BrowserResult ControlMouseMoveOperate(string selector, int time, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlScrollTop(string control, bool allFrames);
        BrowserResult ControlScrollTop(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlScrollBottom(string control, bool allFrames);
        BrowserResult ControlScrollBottom(string selector, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlScrollPx(string control, int MovePx, bool allFrames);
        BrowserResult ControlScrollPx(string selector, int MovePx, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult ControlOperate(string control, string eventName, bool allFrames);

        /// <summary>
        /// Cookies are set from one JSON string, while reads take either a URL or nothing.
        /// </summary>
        BrowserResult SetCookie(string json);
        BrowserResult GetCookie(string url);
        BrowserResult GetAllCookie();
        BrowserResult ClearCookies();
        /// <summary>
        /// Takes the same five values that SetProxyCommand carries, in the same order.
        /// </summary>
        BrowserResult SetProxy(string scheme, string host, int port, string username, string password);
        BrowserResult SetValue(string control, string property, string value, bool allFrames);
        BrowserResult SetValue(string selector, string property, string value, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult SetValueAndRefresh(string control, string property, string value, bool allFrames);
        BrowserResult SetValueAndRefresh(string selector, string property, string value, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        /// <summary>
        /// SendTimes defaults to 1, and both millisecond bounds default to 50.
        /// </summary>
        BrowserResult KeywordEmulationSpecialKeys(SpecialKey specialKey, int SendTimes = 1, int MinMilliseconds = 50, int MaxMilliseconds = 50);
        BrowserResult KeywordEmulation(string text, int MinMilliseconds = 50, int MaxMilliseconds = 50);
        BrowserResult UploadFile(string FilePath, string OpenName);

        /// <summary>
        /// GetRect("x", true) binds to this overload, because it needs no default filled in, while
        /// the other would need one for addTool. Reaching the second overload requires passing
        /// addTool.
        /// </summary>
        BrowserResult GetRect(string control, bool allFrames = false);
        BrowserResult GetRect(string name, bool allFrames = false, bool addTool = false);

        BrowserResult GetChromeWindowImage(string filePath, ImageFormat format);
        /// <summary>
        /// Follows the selector and control pairing, with the file path and ImageFormat placed
        /// before the finder tail.
        /// </summary>
        BrowserResult GetImage(string selector, string filePath, ImageFormat format, List<FilterConditionInfo> filters = null, int index = 0, string parent = null, bool allFrames = false, string frameInnerElementSelector = null, bool IsXpath = false);
        BrowserResult GetImage(string control, string filePath, ImageFormat format, bool allFrames);


        BrowserResult ActiveBrowser();


        BrowserResult SetLocalStorage(string key, string value);
        BrowserResult GetLocalStorage(string key);
        /// <summary>
        /// Takes the enums directly; SetContentSettingsCommand holds the same pair and exposes
        /// their lower-cased names.
        /// </summary>
        BrowserResult SetContentSettings(ContentSettingsType type, ContentSettingsValue value);

    }
}
