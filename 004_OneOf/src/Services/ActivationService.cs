/*
 * Runs every activation of the app: on an interactive one it loads the saved theme, puts the shell
 * into the window, opens the default page in the shell's frame when nothing is shown yet,
 * activates the window and then applies the theme and shows the first-run and what's-new dialogs
 * when they apply.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Services
{
    internal class ActivationService
    {
        private readonly App _app;
        private readonly Type _defaultNavItem;
        private readonly Lazy<UIElement> _shell;

        public ActivationService(App app, Type defaultNavItem, Lazy<UIElement> shell = null)
        {
            _app = app;
            _shell = shell;
            _defaultNavItem = defaultNavItem;
        }

        public async Task ActivateAsync(object activationArgs)
        {
            if (IsInteractive(activationArgs))
            {
                await ThemeSelectorService.InitializeAsync();

                // Do not repeat app initialization when the Window already has content,
                // just ensure that the window is active
                if (Window.Current.Content == null)
                {
                    Window.Current.Content = _shell?.Value ?? new Frame();
                }
            }

            if (NavigationService.Frame.Content == null)
            {
                var arguments = (activationArgs as LaunchActivatedEventArgs)?.Arguments;
                NavigationService.Navigate(_defaultNavItem, arguments);
            }

            if (IsInteractive(activationArgs))
            {
                Window.Current.Activate();

                await ThemeSelectorService.SetRequestedThemeAsync();
                await FirstRunDisplayService.ShowIfAppropriateAsync();
                await WhatsNewDisplayService.ShowIfAppropriateAsync();
            }
        }

        private bool IsInteractive(object args)
        {
            return args is IActivatedEventArgs;
        }
    }
}
