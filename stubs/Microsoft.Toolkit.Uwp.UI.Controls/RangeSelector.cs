// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI.Controls): RangeSelector, as
// DisplayParametersDetailControl and H0H24Control subscribe to its thumb drag events.
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Microsoft.Toolkit.Uwp.UI.Controls
{
    public class RangeSelector : Control
    {
        public event EventHandler<DragStartedEventArgs> ThumbDragStarted;

        public event EventHandler<DragCompletedEventArgs> ThumbDragCompleted;
    }
}
