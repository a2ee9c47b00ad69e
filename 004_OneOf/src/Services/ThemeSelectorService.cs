/*
 * Keeps the app's colour theme in the static Theme property and applies it to the root element of
 * every open view. Startup calls InitializeAsync, which loads the saved name and applies it.
 * SetThemeAsync applies a new choice, saves it and then raises ThemeChanged.
 */
using System;
using System.Threading.Tasks;

using OneOf.Helpers;

using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.UI.Xaml;

namespace OneOf.Services
{
    // For more information on app settings please see
    // https://docs.microsoft.com/windows/uwp/design/app-settings/store-and-retrieve-app-data
    public static class ThemeSelectorService
    {
        private const string SettingsKey = "AppBackgroundRequestedTheme";

        public static event EventHandler ThemeChanged;
        
        public static ElementTheme Theme { get; set; } = ElementTheme.Default;

        public static async Task InitializeAsync()
        {
            await RestoreThemeAsync();
            await Task.CompletedTask;
        }

        public static async Task SetThemeAsync(ElementTheme theme)
        {
            // Theme must be assigned first because SetRequestedThemeAsync reads the property
            // rather than taking a parameter.
            Theme = theme;
            await SetRequestedThemeAsync();
            await SaveThemeInSettingsAsync(Theme);
            // Raised only after the choice is saved; the sender is null because the class is
            // static.
            ThemeChanged?.Invoke(null, EventArgs.Empty);
        }

        public static async Task RestoreThemeAsync()
        {
            ElementTheme savedTheme = await LoadThemeFromSettingsAsync();

            Theme = savedTheme;

            foreach (var view in CoreApplication.Views)
            {
                // Each view has its own dispatcher thread, and Window.Current is tied to the
                // calling thread, so this lambda reaches that view's own window.
                await view.Dispatcher.RunAsync(
                    Windows.UI.Core.CoreDispatcherPriority.Normal,
                    () =>
                    {
                        // Windows whose content is null or not a FrameworkElement are skipped.
                        if (Window.Current.Content is FrameworkElement rootElement)
                        {
                            rootElement.RequestedTheme = Theme;
                        }
                    });
            }

            ThemeChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Reapplies the current Theme without saving it or raising ThemeChanged.
        /// </summary>
        public static async Task SetRequestedThemeAsync()
        {
            foreach (var view in CoreApplication.Views)
            {
                await view.Dispatcher.RunAsync(
                    Windows.UI.Core.CoreDispatcherPriority.Normal,
                    () =>
                    {
                        if (Window.Current.Content is FrameworkElement rootElement)
                        {
                            rootElement.RequestedTheme = Theme;
                        }
                    });
            }
        }

        private static async Task<ElementTheme> LoadThemeFromSettingsAsync()
        {
            ElementTheme themeResult = ElementTheme.Dark;

            string themeName = await ApplicationData.Current.LocalSettings.ReadAsync<string>(SettingsKey);

            // A null or empty stored name keeps Dark, but an unparsable name makes TryParse reset
            // themeResult to ElementTheme.Default.
            if (!string.IsNullOrEmpty(themeName))
            {
                Enum.TryParse(themeName, out themeResult);
            }

            return themeResult;
        }

        private static async Task SaveThemeInSettingsAsync(ElementTheme theme)
        {
            // Saved as the enum name, for example "Light", which LoadThemeFromSettingsAsync parses
            // back.
            await ApplicationData.Current.LocalSettings.SaveAsync(SettingsKey, theme.ToString());
        }
    }
}
