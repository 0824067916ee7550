/*
 * Shows a DotNetBar message box from any thread. The two overloads differ only in whether they
 * take a Form or any Control. A null or empty message shows nothing.
 */
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace ControlLibDNB
{
    public static class MessageBoxExHelper
    {
        public static void Show(Form form, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            // Unlike the other helpers, a null form still shows the box, on the calling thread.
            // Invoke makes a worker thread wait until the Show call returns.
            if (form != null && form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(() =>
                {
                    MessageBoxEx.Show(message);
                }));
            }
            else
                MessageBoxEx.Show(message);
        }
        public static void Show(Control control, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            if (control != null && control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(() =>
                {
                    MessageBoxEx.Show(message);
                }));
            }
            else
                MessageBoxEx.Show(message);
        }
    }
}
