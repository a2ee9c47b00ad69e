// Stand-in for Win2D (Microsoft.Graphics.Canvas): CanvasRenderTarget and CanvasBitmapFileFormat, as
// RadarChart draws offscreen and saves the result as PNG. Nothing is drawn and nothing is written.
using System;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Microsoft.Graphics.Canvas
{
    public sealed class CanvasRenderTarget : IDisposable
    {
        public CanvasRenderTarget(CanvasDevice device, float width, float height, float dpi)
        {
        }

        public CanvasDrawingSession CreateDrawingSession()
        {
            return new CanvasDrawingSession();
        }

        public Task SaveAsync(IRandomAccessStream stream, CanvasBitmapFileFormat fileFormat)
        {
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }

    public enum CanvasBitmapFileFormat
    {
        Png
    }
}
