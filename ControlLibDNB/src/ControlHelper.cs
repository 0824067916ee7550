/*
 * Runs a delegate on the thread that owns a WinForms control. Each overload goes through
 * Control.Invoke when InvokeRequired is true, which blocks the caller until the delegate has run,
 * and otherwise calls it directly on the current thread; a null control also takes the direct
 * path. Any exception, from the marshaling or from the delegate itself, is caught and discarded,
 * so callers get no sign that the call failed.
 */
using System;
using System.Windows.Forms;

namespace ControlLibDNB
{
    public static class ControlHelper
    {
        /// <summary>
        /// 执行主线程调用
        /// <para>需要跨线程异步执行方法的，请使用此方法</para>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static void RunInvokeMethod(Control control, Action method)
        {
            if (method != null)
            {
                try
                {
                    if (control != null && control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() =>
                        {
                            method();
                        }));
                    }
                    else
                    {
                        // Reached when control is null or the caller is already on the control's
                        // thread.
                        method();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 执行主线程调用
        /// <para>需要跨线程异步执行方法的，请使用此方法</para>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static void RunInvokeMethod(Control control, Action<Control> method)
        {
            if (method != null)
            {
                try
                {
                    if (control != null && control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() =>
                        {
                            // The control is passed on as given, so with a null control the
                            // delegate receives null.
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
        /// 执行主线程调用
        /// <para>需要跨线程异步执行方法的，请使用此方法</para>
        /// </summary>
        /// <param name="control"></param>
        /// <param name="method"></param>
        public static T RunInvokeMethod<T>(Control control, Func<Control, T> method)
        {
            // Stays default(T) if method is null or anything throws, so a failure looks the same
            // as a delegate that returned the default.
            T result = default(T);

            if (method != null)
            {
                try
                {
                    if (control != null && control.InvokeRequired)
                    {
                        control.Invoke(new MethodInvoker(() =>
                        {
                            // Because Invoke is synchronous, the lambda writes result before
                            // Invoke returns, so the return below sees the value.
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
