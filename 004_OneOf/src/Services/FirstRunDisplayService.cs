/*
 * Shows the first-run dialog only when the toolkit reports the app's first run, and at most once
 * per process, tracked by the static flag. The check and the dialog run on the main view's
 * dispatcher. Because the dispatched lambda is async, the returned task completes once the dialog
 * starts showing, not when it closes.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Toolkit.Uwp.Helpers;
using OneOf.Views;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace OneOf.Services
{
    public static class FirstRunDisplayService
    {
        static bool shown = false;

        internal static async Task ShowIfAppropriateAsync()
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal,
                async () =>
                {
                    if (SystemInformation.Instance.IsFirstRun && !shown)
                    {
                        // The flag is set before awaiting the dialog, so a second call made while
                        // the dialog is open does not open another.
                        shown = true;
                        FirstRunDialog dialog = new FirstRunDialog();
                        await dialog.ShowAsync();
                    }
                });
        }
    }
}
