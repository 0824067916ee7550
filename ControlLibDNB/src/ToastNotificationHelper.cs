/*
 * Shows DotNetBar toast notifications on a parent control and switches to that control's UI thread
 * when called from another thread. The first overload takes a timeout and a position. The second
 * always uses the top right and temporarily changes the shared toast text colour. A null parent or
 * empty message shows nothing, and exceptions are swallowed.
 */
using DevComponents.DotNetBar;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibDNB
{
    public static class ToastNotificationHelper
    {

        public static void Show(Control parent, string message, int timeoutinterval = 2000, eToastPosition position = eToastPosition.TopRight)
        {
            try
            {
                if (string.IsNullOrEmpty(message))
                {
                    return;
                }

                // The parent both hosts the toast and decides which thread it runs on, so without
                // a parent there is no toast.
                if (parent != null)
                {
                    if (parent.InvokeRequired)
                    {
                        // Invoke is synchronous, so a worker thread waits here until the toast has
                        // been shown.
                        parent.Invoke(new MethodInvoker(() =>
                        {
                            ToastNotification.Show(parent, message, timeoutinterval, position);
                        }));
                    }
                    else
                        ToastNotification.Show(parent, message, timeoutinterval, position);
                }
            }
            catch
            {

            }
        }
        public static void Show(Control parent, string message, Color foreColor, int timeoutinterval = 2000)
        {
            try
            {
                if (string.IsNullOrEmpty(message))
                {
                    return;
                }

                if (parent != null)
                {
                    // ToastForeColor is a static shared by all toasts, so the previous value is
                    // captured on the UI thread and put back after showing, even if showing fails.
                    var ori_color = ToastNotification.ToastForeColor;
                    if (parent.InvokeRequired)
                    {
                        parent.Invoke(new MethodInvoker(() =>
                        {
                            // Reading, setting, showing and restoring run together on the UI thread
                            // so the colour applies only to this toast.
                            ori_color = ToastNotification.ToastForeColor;
                            ToastNotification.ToastForeColor = foreColor;
                            // This overload always places the toast at TopRight.
                            try { ToastNotification.Show(parent, message, timeoutinterval, eToastPosition.TopRight); }
                            finally { ToastNotification.ToastForeColor = ori_color; }
                        }));

                    }
                    else
                    {
                        // On the UI thread, the colour read before the branch is the one restored
                        // in finally.
                        ToastNotification.ToastForeColor = foreColor;
                        try { ToastNotification.Show(parent, message, timeoutinterval, eToastPosition.TopRight); }
                        finally { ToastNotification.ToastForeColor = ori_color; }
                    }
                }
            }
            catch
            {

            }
        }

    }
}
