// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI.Controls): ListDetailsView, the
// type of the element the Sequences, Parameters and Watches pages name ListDetailsViewControl, and
// the ListDetailsViewState value their view models load with (each page passes its ViewState).
using Windows.UI.Xaml.Controls;

namespace Microsoft.Toolkit.Uwp.UI.Controls
{
    public class ListDetailsView : ItemsControl
    {
        public ListDetailsViewState ViewState { get; }
    }

    public enum ListDetailsViewState
    {
        Both
    }
}
