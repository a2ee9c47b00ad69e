// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI.Controls): UniformGrid, the
// type of the element WatchesPage names Dates. It arranges nothing.
using Windows.UI.Xaml.Controls;

namespace Microsoft.Toolkit.Uwp.UI.Controls
{
    public class UniformGrid : Panel
    {
    }
}
