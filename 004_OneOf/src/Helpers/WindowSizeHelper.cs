/*
 * Holds one shared, lazily created instance whose IsFullScreenMode property raises PropertyChanged
 * only when its value actually changes, so bindings and listeners can react to full-screen
 * switches. A static check compares the current view's visible width against MIN_WIDTH, and a
 * static foreground flag is stored without any change notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Helpers
{
    public class WindowSizeHelper : INotifyPropertyChanged
    {
        public const int MIN_WIDTH = 1200;
        static WindowSizeHelper _instance;

        public static bool IsApplicationForeground
        {
            get;set;
        }

        public static WindowSizeHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WindowSizeHelper();
                }

                return _instance;
            }
        }

        private bool _isFullScreenMode;
        public bool IsFullScreenMode
        {
            get => _isFullScreenMode;
            set => Set(ref _isFullScreenMode, value);
        }


        /// <summary>
        /// Reads the view tied to the calling thread; a visible width of exactly 1200 already
        /// counts as wide enough.
        /// </summary>
        public static bool IsWideEnough()
        {
            return ApplicationView.GetForCurrentView().VisibleBounds.Width >= MIN_WIDTH;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values return early so no event fires, e.g. setting IsFullScreenMode to true
            // twice notifies listeners only once.
            if (Equals(storage, value))
            {
                return;
            }

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
