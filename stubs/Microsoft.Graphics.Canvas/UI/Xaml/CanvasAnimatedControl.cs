// Stand-in for Win2D (Microsoft.Graphics.Canvas.UI.Xaml): CanvasAnimatedControl, the element ScopeGraph
// names canvas, with Paused, Size and its Draw and Update events. It runs no game loop, so neither
// event is raised.
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    public interface ICanvasAnimatedControl
    {
        Size Size { get; }
    }

    public sealed class CanvasAnimatedControl : UserControl, ICanvasAnimatedControl
    {
        public bool Paused { get; set; }

        public Size Size => new Size(ActualWidth, ActualHeight);

        public event TypedEventHandler<ICanvasAnimatedControl, CanvasAnimatedDrawEventArgs> Draw;

        public event TypedEventHandler<ICanvasAnimatedControl, CanvasAnimatedUpdateEventArgs> Update;
    }

    public sealed class CanvasAnimatedDrawEventArgs
    {
        public CanvasDrawingSession DrawingSession { get; }
    }

    public sealed class CanvasAnimatedUpdateEventArgs
    {
    }
}
