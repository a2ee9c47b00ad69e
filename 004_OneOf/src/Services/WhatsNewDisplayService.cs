/*
 * Shows the packaged changelog in a dialog after an app update, at most once per process. All the
 * work runs on the main view's UI dispatcher, and a static flag set before any await keeps repeat
 * calls from opening a second dialog.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using OneOf.Views;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Microsoft.Toolkit.Uwp.Helpers;

#nullable enable

namespace OneOf.Services
{
    public static class WhatsNewDisplayService
    {
        private static bool shown;

        internal static async Task ShowIfAppropriateAsync()
        {
            // The async lambda runs as a void handler, so this await ends when the handler first
            // yields, not when the dialog closes.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () =>
            {
                // Only need to do this once. Be careful to set the value to false if this becomes some Settable
                // property, which one could reasonably assume would reshow the dialog the next time the app was
                // launched.
                if (SystemInformation.Instance.IsAppUpdated && !shown)
                {
                    shown = true;

                    var filePath = "Assets\\CHANGELOG.md";
                    var file = await Package.Current.InstalledLocation.GetFileAsync(filePath);
                    if (File.Exists(file.Path))
                    {
                        var text = await File.ReadAllTextAsync(file.Path);

                        WhatsNewDialog md = new WhatsNewDialog();
                        md.Changelog= text;

                        await md.ShowAsync();
                    }
                }
            });
        }
    }
}
