using System.Threading;

namespace ChromeController.Utils
{
    /// <summary>
    /// The real mouse and keyboard are one for all browser instances; this semaphore guards them.
    /// </summary>
    public static class LockHelper
    {
        private static readonly SemaphoreSlim input = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Frees the mouse and keyboard if they are held.
        /// </summary>
        public static void UnLock()
        {
            lock (input)
            {
                if (input.CurrentCount == 0)
                    input.Release();
            }
        }
    }
}
