/*
 * Shows a DotNetBar desktop alert and moves the call onto the thread that owns the given form when
 * needed. The form only chooses the thread, so a null form shows nothing, just like an empty
 * message. Any exception raised while showing is swallowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibDNB
{
    public static class DesktopAlertHelper
    {


        // 桌面

        public static void Show(Form form, string message, int alertDurationSeconds = 3, Image image = null, DevComponents.DotNetBar.Controls.eDesktopAlertColor alertColor = DevComponents.DotNetBar.Controls.eDesktopAlertColor.Default, DevComponents.DotNetBar.Controls.eAlertPosition position = DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight, long alertId = 0, Action<long> alertClickAction = null)
        {
            try
            {
                if (string.IsNullOrEmpty(message))
                {
                    return;
                }
                if (form != null)
                {
                    if (form.InvokeRequired)
                    {
                        // Invoke blocks the calling thread until the UI thread has run Show. The
                        // id and the click action are passed straight through to
                        // DesktopAlert.Show.
                        form.Invoke(new MethodInvoker(() =>
                        {
                            DevComponents.DotNetBar.Controls.DesktopAlert.Show(message, image, alertColor, position, alertDurationSeconds, alertId, alertClickAction);
                        }));
                    }
                    else
                        DevComponents.DotNetBar.Controls.DesktopAlert.Show(message, image, alertColor, position, alertDurationSeconds, alertId, alertClickAction);
                }
            }
            catch
            {

            }
        }
    }
}
