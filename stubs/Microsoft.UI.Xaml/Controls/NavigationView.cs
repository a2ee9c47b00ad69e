// Stand-in for WinUI 2 (Microsoft.UI.Xaml): NavigationView as the shell uses it (selected item, back
// button, item and back events).
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace Microsoft.UI.Xaml.Controls
{
    public class NavigationView : ContentControl
    {
        public object SelectedItem { get; set; }

        public bool IsBackEnabled { get; set; }

        public event TypedEventHandler<NavigationView, NavigationViewItemInvokedEventArgs> ItemInvoked;

        public event TypedEventHandler<NavigationView, NavigationViewBackRequestedEventArgs> BackRequested;
    }

    public sealed class NavigationViewItemInvokedEventArgs
    {
        public NavigationViewItemBase InvokedItemContainer { get; }
    }

    public sealed class NavigationViewBackRequestedEventArgs
    {
    }
}
