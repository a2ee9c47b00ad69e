// Stand-in for WinUI 2 (Microsoft.UI.Xaml): NavigationViewItem, which NavHelper's attached property
// is read from and written to.
namespace Microsoft.UI.Xaml.Controls
{
    public class NavigationViewItem : NavigationViewItemBase
    {
    }
}
