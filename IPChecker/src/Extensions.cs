/*
 * Adds a timeout wrapper for tasks, plus a shared static debug flag.
 */
using System;
using System.Threading.Tasks;

namespace IPChecker
{
    static class Extensions
    {
        public static bool IsDebugMode { get; set; } = false;

        /// <summary>
        /// Races task against a delay: if task wins, the delay is cancelled and the awaited result,
        /// which rethrows any fault, goes to successor, returning true. On timeout it returns false
        /// while task keeps running, uncancelled and unobserved.
        /// </summary>
        public static async Task<bool> TryWithTimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout, Action<TResult> successor)
        {
            using (var timeoutCancellationTokenSource = new System.Threading.CancellationTokenSource())
            {
                var completedTask = await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)).ConfigureAwait(false);
                if (completedTask == task)
                {
                    timeoutCancellationTokenSource.Cancel();
                    TResult result = await task.ConfigureAwait(false);
                    successor?.Invoke(result);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
