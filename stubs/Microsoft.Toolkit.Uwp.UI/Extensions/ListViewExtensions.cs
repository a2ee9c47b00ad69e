// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI): DeselectAll, as MM2000OverviewControl
// clears the selection of the grid that holds its tile.
using Windows.UI.Xaml.Controls;

namespace Microsoft.Toolkit.Uwp.UI
{
    public static class ListViewExtensions
    {
        public static void DeselectAll(this ListViewBase list)
        {
            list.SelectedItems.Clear();
        }
    }
}
