// Stand-in for Win2D (Microsoft.Graphics.Canvas): CanvasDrawingSession with the drawing calls
// RadarChart and ScopeGraph make. It draws nothing.
using System;
using System.Numerics;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas.Text;
using Windows.UI;

namespace Microsoft.Graphics.Canvas
{
    public sealed class CanvasDrawingSession : IDisposable
    {
        public void DrawLine(Vector2 point0, Vector2 point1, Color color)
        {
        }

        public void DrawLine(float x0, float y0, float x1, float y1, Color color, float strokeWidth)
        {
        }

        public void DrawCircle(Vector2 centerPoint, float radius, Color color)
        {
        }

        public void DrawCircle(Vector2 centerPoint, float radius, Color color, float strokeWidth)
        {
        }

        public void FillCircle(Vector2 centerPoint, float radius, Color color)
        {
        }

        public void DrawText(string text, Vector2 point, Color color, CanvasTextFormat format)
        {
        }

        public void DrawGeometry(CanvasGeometry geometry, Color color, float strokeWidth)
        {
        }

        public void Dispose()
        {
        }
    }
}
