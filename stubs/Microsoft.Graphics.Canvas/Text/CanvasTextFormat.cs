// Stand-in for Win2D (Microsoft.Graphics.Canvas.Text): CanvasTextFormat and the alignments RadarChart
// sets on it.
using Windows.UI.Text;

namespace Microsoft.Graphics.Canvas.Text
{
    public sealed class CanvasTextFormat
    {
        public CanvasVerticalAlignment VerticalAlignment { get; set; }

        public CanvasHorizontalAlignment HorizontalAlignment { get; set; }

        public float FontSize { get; set; }

        public FontWeight FontWeight { get; set; }
    }

    public enum CanvasVerticalAlignment
    {
        Center
    }

    public enum CanvasHorizontalAlignment
    {
        Center
    }
}
