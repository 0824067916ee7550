/*
 * Runs a delegate on the thread that owns a given WinForms control. When the control reports
 * InvokeRequired, the delegate is sent through Control.Invoke, which blocks until the UI thread
 * has run it; otherwise it runs directly on the calling thread. The three overloads differ only in
 * what the delegate gets and returns: nothing, the control itself, or the control with a typed
 * result handed back. Each overload catches and discards any exception from the delegate or from
 * Invoke, so the caller sees no error.
 */
using System;
using System.Windows.Forms;

namespace ControlLib
{
    public static class ControlHelper
    {
        /// <summary>
        /// THREAD , RUN INVOKE
        /// 线程执行方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static void RunInvokeMethod(Control control, Action method)
        {
            if (method != null)
            {
                try
                {
                    // A null control skips the thread check, so the delegate runs on the caller's
                    // thread.
                    if (control != null && control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() =>
                        {
                            method();
                        }));
                    }
                    else
                    {
                        method();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// THREAD , RUN INVOKE
        /// 线程执行方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static void RunInvokeMethod(Control control, Action<Control> method)
        {
            if (method != null)
            {
                try
                {
                    // The same control is passed to the delegate on either path, including null
                    // when no control was given.
                    if (control != null && control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() =>
                        {
                            method(control);
                        }));
                    }
                    else
                    {
                        method(control);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// THREAD , RUN INVOKE
        /// 线程执行方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static T RunInvokeMethod<T>(Control control, Func<Control, T> method)
        {
            // Result starts as default(T), so this value comes back when method is null or throws;
            // for int that is 0, for a reference type null.
            T result = default(T);
            if (method != null)
            {
                try
                {
                    if (control != null && control.InvokeRequired)
                    {
                        // Invoke returns only after the lambda has run, so result is already set
                        // when the return below reads it.
                        control.Invoke(new MethodInvoker(() =>
                        {
                            result = method(control);
                        }));
                    }
                    else
                    {
                        result = method(control);
                    }
                }
                catch
                {
                }
            }
            return result;
        }
    }
}
