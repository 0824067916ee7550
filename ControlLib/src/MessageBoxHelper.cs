using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// Shows message boxes from any thread by marshalling to the owner's UI thread.
    /// </summary>
    public static class MessageBoxHelper
    {
        /// <summary>
        /// 线程内 需要显示 MessageBox, 但当前线程 无权限
        /// INVOKE
        /// </summary>
        /// <param name="form"></param>
        /// <param name="message"></param>
        public static void Show(Form form, string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            // Invoke blocks the worker until the modal box is closed. A null form shows the box on
            // the calling thread.
            if (form != null && form.InvokeRequired)
            {
                form.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(message);
                }));
            }
            else MessageBox.Show(message);
        }

        /// <summary>
        /// 线程内 需要显示 MessageBox, 但当前线程 无权限
        /// INVOKE
        /// </summary>
        /// <param name="control"></param>
        /// <param name="message"></param>
        public static void Show(Control control, string message)
        {
            if (string.IsNullOrEmpty(message)) return;
            // Same rule as the Form overload, for any control.
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(message);
                }));
            }
            else MessageBox.Show(message);
        }
    }
}
