// Stand-in for Win2D (Microsoft.Graphics.Canvas.UI.Xaml): CanvasControl, the element RadarChartView
// names Canvas, with its Draw event and Invalidate. It never draws, so Draw is never raised.
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace Microsoft.Graphics.Canvas.UI.Xaml
{
    public sealed class CanvasControl : UserControl
    {
        public event TypedEventHandler<CanvasControl, CanvasDrawEventArgs> Draw;

        public void Invalidate()
        {
        }
    }

    public sealed class CanvasDrawEventArgs
    {
        public CanvasDrawingSession DrawingSession { get; }
    }
}
