using System;
using System.Threading;
using System.Threading.Tasks;

namespace OneOf.Helpers
{
    public static class DebounceHelper
    {
        /// <summary>
        /// Returns an action that runs the given one once no further call came for the given
        /// milliseconds; each call restarts the wait.
        /// </summary>
        public static Action Debounce(Action action, int milliseconds)
        {
            CancellationTokenSource lastCancellation = null;

            return () =>
            {
                lastCancellation?.Cancel();
                var cancellation = new CancellationTokenSource();
                lastCancellation = cancellation;

                Task.Delay(milliseconds, cancellation.Token).ContinueWith(task =>
                {
                    if (!task.IsCanceled)
                    {
                        action();
                    }
                }, TaskScheduler.Default);
            };
        }
    }
}
