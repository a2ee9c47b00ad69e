// Stand-in for WinUI 2 (Microsoft.UI.Xaml): NavigationViewItemBase, the container type that the
// NavigationView reports for an invoked item.
using Windows.UI.Xaml.Controls;

namespace Microsoft.UI.Xaml.Controls
{
    public class NavigationViewItemBase : ContentControl
    {
    }
}
