/*
 * Runs an action on the UI thread of the main view and returns a task that can be awaited. The
 * action runs immediately when no dispatcher exists or the caller is already on that thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace OneOf.Helpers
{
    public static class OneOfUtils
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task DispatchToUIAsync(Action action, CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
        {
            // Without a Windows host (the tests) there is no UI thread: the action runs inline
            var dispatcher = OperatingSystem.IsWindows() ? CoreApplication.MainView.CoreWindow.Dispatcher : null;

            // Running inline here makes any exception from the action propagate straight to the
            // caller.
            if (dispatcher == null || dispatcher.HasThreadAccess)
            {
                action();
            }
            else
            {
                // The action is queued at the given priority, and the returned task is awaited
                // until the dispatcher has run it.
                await dispatcher.RunAsync(priority, action.Invoke);
            }
        }
    }
}
