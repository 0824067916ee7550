using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace BrowserController.Utils
{
    /// <summary>
    /// user32 calls used to find, activate and click browser windows. They need Windows.
    /// </summary>
    public static class Win32Control
    {
        /// <summary>
        /// These are message codes for PostMessage. lParam carries x in the low 16 bits and y in
        /// the high 16 bits, both in client coordinates.
        /// </summary>
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        /// <summary>
        /// mouse_event flags act at the real cursor's current position, which is why callers move
        /// the cursor with SetCursorPos first.
        /// </summary>
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;
        public const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        public const int MOUSEEVENTF_RIGHTUP = 0x0010;
        /// <summary>
        /// SW_RESTORE is used with ShowWindow. Elsewhere ShowWindow is called with 0, which hides
        /// the window.
        /// </summary>
        public const int SW_RESTORE = 9;

        /// <summary>
        /// A callback that returns false stops its enumeration, and true continues it.
        /// </summary>
        public delegate bool CallBack(int hwnd, int lParam);
        public delegate bool NewCallBack(IntPtr hwnd, int lParam);
        public delegate bool EnumThreadDelegate(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// The two EnumWindows overloads bind to the same user32 export and differ only in the
        /// callback and parameter types.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int EnumWindows(CallBack lpEnumFunc, int lParam);
        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumThreadDelegate lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern int EnumChildWindows(IntPtr hWndParent, NewCallBack lpfn, int lParam);
        /// <summary>
        /// Without a CharSet the ANSI export is used, so callers decode the byte buffer with
        /// Encoding.Default.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowText(IntPtr hWnd, byte[] lpString, int nMaxCount);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetWindowTextW(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        /// <summary>
        /// CharSet.Auto picks the Unicode export on current Windows.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int GetClassNameW(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
        /// <summary>
        /// These return nonzero for true. Callers compare IsIconic with 1 and IsWindow with 0.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int IsWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern int IsIconic(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool SetCursorPos(int x, int y);
        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);
        [DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(IntPtr hWnd, ref System.Drawing.Point lpPoint);

        /// <summary>
        /// Restores the window if minimized, brings it to the front and waits wait milliseconds.
        /// </summary>
        public static void Win32ActiveWindow(IntPtr handle, int wait)
        {
            // A minimized window is restored first, so activation brings up a visible window.
            if (IsIconic(handle) == 1)
                ShowWindow(handle, SW_RESTORE);
            // The return values of both activation calls are ignored, and Windows can refuse a
            // foreground change.
            SetForegroundWindow(handle);
            SetActiveWindow(handle);
            // The pause gives the window time to become active before input is sent to it.
            Thread.Sleep(wait);
        }

        /// <summary>
        /// Moves the real cursor to the screen point, clicks there and waits wait milliseconds.
        /// </summary>
        public static void Win32MouseClick(int x, int y, int wait, bool isRightClick)
        {
            // Press and release follow each other with no delay. wait applies only after the
            // click.
            SetCursorPos(x, y);
            mouse_event(isRightClick ? MOUSEEVENTF_RIGHTDOWN : MOUSEEVENTF_LEFTDOWN, 0, 0, 0, 0);
            mouse_event(isRightClick ? MOUSEEVENTF_RIGHTUP : MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
            Thread.Sleep(wait);
        }
    }
}
