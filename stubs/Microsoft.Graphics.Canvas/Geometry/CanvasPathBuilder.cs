// Stand-in for Win2D (Microsoft.Graphics.Canvas.Geometry): CanvasPathBuilder, CanvasGeometry and
// CanvasFigureLoop, as RadarChart builds its curve. No path is kept.
using System;
using System.Numerics;

namespace Microsoft.Graphics.Canvas.Geometry
{
    public sealed class CanvasPathBuilder : IDisposable
    {
        public CanvasPathBuilder(CanvasDrawingSession resourceCreator)
        {
        }

        public void BeginFigure(Vector2 startPoint)
        {
        }

        public void AddCubicBezier(Vector2 controlPoint1, Vector2 controlPoint2, Vector2 endPoint)
        {
        }

        public void EndFigure(CanvasFigureLoop figureLoop)
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class CanvasGeometry
    {
        public static CanvasGeometry CreatePath(CanvasPathBuilder pathBuilder)
        {
            return new CanvasGeometry();
        }
    }

    public enum CanvasFigureLoop
    {
        Open
    }
}
