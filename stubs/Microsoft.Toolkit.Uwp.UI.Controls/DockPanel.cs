// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI.Controls): DockPanel, created
// in code and filled through Children, and named in NIHSControl and H0H24Control. It arranges nothing.
using Windows.UI.Xaml.Controls;

namespace Microsoft.Toolkit.Uwp.UI.Controls
{
    public class DockPanel : Panel
    {
    }
}
