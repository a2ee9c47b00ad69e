/*
 * Wraps one XAML Frame in static members so any code can move between pages without holding a
 * reference to it. The Frame is taken from the window's root content on first use, and its
 * Navigated and NavigationFailed events are re-raised through this class's own static events.
 * Navigate refuses to reopen the page type already shown unless a different non-null parameter is
 * given. _lastParamUsed is the state that check depends on, and it changes only after a successful
 * navigation.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Microsoft.Toolkit.Uwp.Helpers;

namespace OneOf.Services
{
    public static partial class NavigationService
    {
        private static Frame _frame;
        /// <summary>
        /// Holds the parameter of the last navigation that Frame.Navigate accepted, so later calls
        /// can tell whether they would repeat it.
        /// </summary>
        private static object _lastParamUsed;

        public static event NavigatedEventHandler? Navigated;

        public static event NavigationFailedEventHandler? NavigationFailed;

        public static Frame? Frame
        {
            get
            {
                // If the root content is not a Frame, _frame stays null and every later read tries
                // the lookup again.
                if (_frame == null)
                {
                    _frame = Window.Current.Content as Frame;
                    RegisterFrameEvents();
                }

                return _frame;
            }

            set
            {
                // The old frame is unhooked before the swap so it stops feeding the static events.
                // Setting null makes the next read fall back to the window content.
                UnregisterFrameEvents();
                _frame = value;
                RegisterFrameEvents();
            }
        }

        /// <summary>
        /// Reads the Frame property, so the first call also performs the lazy lookup.
        /// </summary>
        public static bool CanGoBack => Frame.CanGoBack;

        public static bool CanGoForward => Frame.CanGoForward;

        /// <summary>
        ///     Gets the most recent entry in back navigation history by navigating backward, if a
        ///     Frame manages its own navigation history.
        /// </summary>
        public static bool GoBack()
        {
            // Returns false instead of calling Frame.GoBack when the history is empty.
            if (CanGoBack)
            {
                Frame.GoBack();
                return true;
            }

            return false;
        }

        public static void GoForward()
        {
            Frame.GoForward();
        }

        public static bool Navigate(Type pageType, object? parameter = null, NavigationTransitionInfo? infoOverride = null)
        {
            if (pageType == null || !pageType.IsSubclassOf(typeof(Page)))
            {
                throw new ArgumentException($"Invalid pageType '{pageType}', please provide a valid pageType.", nameof(pageType));
            }

            // Don't open the same page multiple times
            if (Frame.Content?.GetType() != pageType || (parameter != null && !parameter.Equals(_lastParamUsed)))
            {
                var navigated = Frame.Navigate(pageType, parameter, infoOverride);
                if (navigated)
                {
                    // Recorded only on success, so a rejected navigation does not change which
                    // parameter counts as a repeat.
                    _lastParamUsed = parameter;
                }

                return navigated;
            }

            return false;
        }

        public static bool Navigate<T>(object parameter = null, NavigationTransitionInfo infoOverride = null)
            where T : Page
        {
            return Navigate(typeof(T), parameter, infoOverride);
        }

        private static void RegisterFrameEvents()
        {
            // This guard lets the lazy getter run without throwing when the window content is not
            // a Frame.
            if (_frame != null)
            {
                _frame.Navigated += Frame_Navigated;
                _frame.NavigationFailed += Frame_NavigationFailed;
            }
        }

        private static void UnregisterFrameEvents()
        {
            if (_frame != null)
            {
                _frame.Navigated -= Frame_Navigated;
                _frame.NavigationFailed -= Frame_NavigationFailed;
            }
        }

        private static void Frame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // The delegate is copied first so a handler removed between the null check and the
            // call cannot cause a null invocation.
            var handle = NavigationFailed;
            handle?.Invoke(sender, e);
        }

        private static void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            var handle = Navigated;
            handle?.Invoke(sender, e);
        }
    }
}
