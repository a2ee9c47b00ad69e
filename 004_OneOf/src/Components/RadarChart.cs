/*
 * Draws a radar chart of average accuracy per vertical clock position into a Win2D drawing
 * session, either a caller's session or an offscreen render target returned as a PNG-backed
 * BitmapImage. Width, Height and Measurement must be set before drawing. UpdateColors refreshes
 * the theme colours and the printing flag, which changes stroke width, font weight and label
 * placement. DrawInternal works out the radii from the size and draws one axis and dot per
 * position in order. It then paints the reference rings and a smoothed closed curve through the
 * dots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;

using Windows.System;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;

using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas.Text;

using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Helpers;

using Measurement = OneOf.Core.Models.Measurement;

namespace OneOf.Components
{
    public class RadarChart
    {
        /// <summary>
        /// Set only through UpdateColors; read by DrawCircles to choose thinner strokes,
        /// normal-weight labels and labels placed further out.
        /// </summary>
        private bool _isPrinting;

        public float Height { get; set; }
        public float Width { get; set; }

        /// <summary>
        /// Fixed value scale: MinValue sits on the inner ring and MaxValue on the outer ring, with
        /// 5 extra units of margin on each side.
        /// </summary>
        public float MinValue { get => -20; }
        public float MaxValue { get => 20; }

        public Measurement Measurement { get; set; }

        /// <summary>
        /// These are read from application resources when the object is constructed, so
        /// Application.Current must already hold these keys.
        /// </summary>
        private Color _foreground = ((Color)Application.Current.Resources["SystemBaseHighColor"]);
        private Color _red = ((Windows.UI.Xaml.Media.SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color;
        private Color _systemBaseLowColor = ((Color)Application.Current.Resources["SystemBaseMediumColor"]);
        private Color _accent = ((Color)Application.Current.Resources["SystemAccentColor"]);

        /// <summary>
        /// Only the foreground comes from the caller; the other colours are re-read from resources,
        /// so a theme change takes effect on the next draw.
        /// </summary>
        public void UpdateColors(Windows.UI.Xaml.Media.SolidColorBrush foreground, bool isPrinting = false)
        {
            _foreground = foreground.Color;
            _red = ((Windows.UI.Xaml.Media.SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color;
            _systemBaseLowColor = ((Color)Application.Current.Resources["SystemBaseMediumColor"]);
            _accent = ((Color)Application.Current.Resources["SystemAccentColor"]);
            _isPrinting = isPrinting;
        }

        public void Draw(CanvasDrawingSession drawingSession)
        {
            DrawInternal(drawingSession);
        }

        public async Task<BitmapImage> DrawOffscreen()
        {
            // The size is given in device-independent units at 200 DPI, so the bitmap has more
            // pixels than an on-screen draw of the same Width and Height.
            using (var rt = new CanvasRenderTarget(CanvasDevice.GetSharedDevice(), Width, Height, 200f))
            {
                using (var drawingSession = rt.CreateDrawingSession())
                {
                    DrawInternal(drawingSession);
                }
                using (var stream = new InMemoryRandomAccessStream())
                {
                    await rt.SaveAsync(stream, CanvasBitmapFileFormat.Png);
                    BitmapImage image = new BitmapImage();
                    image.SetSource(stream);
                    return image;
                }
            }
        }

        private void DrawInternal(CanvasDrawingSession drawingSession)
        {
            float outerRadius;
            if (Width > Height)
            {
                outerRadius = (Height / 2) * 0.75f;
            }
            else
            {
                outerRadius = (Width / 2) * 0.75f;
            }
            // Always taken from Width, even when Height is the smaller side that limits
            // outerRadius.
            float innerRadius = Width * 0.05f;

            // One value unit spans (outer - inner) / 40 pixels, and each limit is pushed out by 5
            // units. Example: Width 400 and Height 300 give outer 112.5 and inner 20. One unit is
            // 2.3125, so maxRadius is 124.06 and minRadius is 8.44.
            var maxRadius = outerRadius + (outerRadius - innerRadius) / (MaxValue - MinValue) * 5;
            var minRadius = innerRadius - (outerRadius - innerRadius) / (MaxValue - MinValue) * 5;

            var center = new Vector2(Width / 2, Height / 2);

            // Returning here means nothing is drawn, not even the rings, when there is no
            // measurement.
            if (Measurement == null || Measurement.ActiveOrientedMeasurements == null) { return; }

            // Only vertical clock positions are plotted, and their ordered index fixes the order
            // of the axes around the circle.
            var positions = Measurement.OrientedMeasurements
                .Where(om => om.Position.IsVerticalClockPosition())
                .OrderBy(om => om.Position.GetVerticalClockOrderedPosition()).ToList();

            // Angle 0 points along +X. Because screen Y grows downward, each step of 2π/n turns
            // clockwise.
            float angle = 0;
            var points = new List<Vector2>();
            for (int i = 0; i < positions.Count; i++)
            {
                var om = positions[i];
                DrawAxis(drawingSession, om, center, angle, maxRadius);

                // A position without a value still gets its axis but no dot, so the curve joins
                // the nearest positions that do have values.
                if (om.AverageAccuracy.HasValue)
                {
                    // Clamping to ±25 keeps out-of-range values on the outermost or innermost
                    // radius instead of drawing them off the chart.
                    var length = Math.Clamp((float)om.AverageAccuracy.Value, MinValue - 5, MaxValue + 5).Map(MinValue - 5, MaxValue + 5, minRadius, maxRadius);
                    var point = AngleToPoint(center, angle, length);
                    drawingSession.FillCircle(point, 4, _accent);
                    points.Add(point);
                }

                angle += (float)(2 * Math.PI) / positions.Count;
            }

            // Rings and curve are drawn after the axes and dots, so they paint over them.
            DrawCircles(drawingSession, center, positions, innerRadius, outerRadius);
            DrawCurves(drawingSession, points);
        }

        private void DrawAxis(CanvasDrawingSession drawingSession, OrientedMeasurement measurement, Vector2 center, float angle, float length)
        {
            var textFormat = new CanvasTextFormat
            {
                VerticalAlignment = CanvasVerticalAlignment.Center,
                HorizontalAlignment = CanvasHorizontalAlignment.Center,
                FontSize = 16f
            };

            drawingSession.DrawLine(center, AngleToPoint(center, angle, length), _systemBaseLowColor);
            // The label sits at 1.1 times the axis length, just beyond its end, and is centred on
            // that point.
            drawingSession.DrawText(DevicePositionToShortPosition.Convert(measurement.Position), AngleToPoint(center, angle, 1.1f * length), _systemBaseLowColor, textFormat);
        }

        private void DrawCircles(CanvasDrawingSession drawingSession, Vector2 center, IList<OrientedMeasurement> positions, float innerRadius, float outerRadius)
        {
            // Because one step equals 10 value units, the rings mark -20, -10, 0, +10 and +20. The
            // two limits are red and the emphasised zero ring uses the foreground colour.
            var step = (outerRadius - innerRadius) / 4;
            drawingSession.DrawCircle(center, innerRadius, _red);
            drawingSession.DrawCircle(center, innerRadius + step, _systemBaseLowColor);
            var strokeWidth = _isPrinting ? 1.0f : 1.5f;
            drawingSession.DrawCircle(center, innerRadius + 2 * step, _foreground, strokeWidth);
            drawingSession.DrawCircle(center, innerRadius + 3 * step, _systemBaseLowColor);
            drawingSession.DrawCircle(center, innerRadius + 4 * step, _red);

            var mediumCenterTextFormat = new CanvasTextFormat
            {
                VerticalAlignment = CanvasVerticalAlignment.Center,
                HorizontalAlignment = CanvasHorizontalAlignment.Center,
                FontSize = 11f
            };

            var boldCenterTextFormat = new CanvasTextFormat
            {
                VerticalAlignment = CanvasVerticalAlignment.Center,
                HorizontalAlignment = CanvasHorizontalAlignment.Center,
                FontSize = 11f,
                FontWeight = _isPrinting ? FontWeights.Normal : FontWeights.Bold
            };

            var normalRadiusMultiplier = 1.05f;

            if (_isPrinting)
            {
                normalRadiusMultiplier = 1.1f;
            }

            var redRadiusMultiplier = 1.3f;

            if (_isPrinting)
            {
                redRadiusMultiplier = 1.7f;
            }


            // All three scale labels sit on the 60° ray, lower right on screen. The format gives
            // "-20.0" and "+20.0". The min label uses a larger multiplier because innerRadius is
            // small.
            drawingSession.DrawText($"{MinValue:+0.0;-0.0;0}", AngleToPoint(center, (float)Math.PI / 3, redRadiusMultiplier * innerRadius), _red, mediumCenterTextFormat);
            drawingSession.DrawText($"0", AngleToPoint(center, (float)Math.PI / 3, normalRadiusMultiplier * (innerRadius + 2 * step)), _foreground, boldCenterTextFormat);
            drawingSession.DrawText($"{MaxValue:+0.0;-0.0;0}", AngleToPoint(center, (float)Math.PI / 3, normalRadiusMultiplier * (innerRadius + 4 * step)), _red, mediumCenterTextFormat);
        }

        private void DrawCurves(CanvasDrawingSession drawingSession, List<Vector2> points)
        {
            // Fewer than three dots cannot form a closed shape, so no curve is drawn.
            if (points.Count < 3) { return; }
            // Repeating the first point makes the last segment return to the start and close the
            // loop.
            points.Add(points.First());

            using (var pathBuilder = new CanvasPathBuilder(drawingSession))
            {
                pathBuilder.BeginFigure(points[0]);
                for (int i = 0; i < points.Count - 1; i++)
                {
                    Vector2 p0;
                    var p1 = points[i];
                    var p2 = points[i + 1];
                    if (i == 0)
                    {
                        // Wrap-around neighbours: at the first segment the previous point is the
                        // last real dot (Count - 2 skips the duplicate). At the last segment the
                        // next point is points[1].
                        p0 = points[points.Count - 2];
                    }
                    else
                    {
                        p0 = points[i - 1];
                    }

                    Vector2 p3;
                    if (i == points.Count - 2)
                    {
                        p3 = points[1];
                    }
                    else
                    {
                        p3 = points[i + 2];
                    }

                    const float cp = 0.8f;

                    // Midpoints of the previous, current and following edges.
                    Vector2 q0 = (p0 + p1) / 2;
                    Vector2 q1 = (p1 + p2) / 2;
                    Vector2 q2 = (p2 + p3) / 2;

                    float d1 = (float)Math.Sqrt((p1.X - p0.X) * (p1.X - p0.X) + (p1.Y - p0.Y) * (p1.Y - p0.Y));
                    float d2 = (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
                    float d3 = (float)Math.Sqrt((p3.X - p2.X) * (p3.X - p2.X) + (p3.Y - p2.Y) * (p3.Y - p2.Y));

                    // Weights split by edge length, so a long edge pulls the joint toward its side
                    // and keeps the curve from overshooting.
                    float w1 = d1 / (d1 + d2);
                    float w2 = d2 / (d2 + d3);

                    Vector2 qm1 = q0 + (q1 - q0) * w1;
                    Vector2 qm2 = q1 + (q2 - q1) * w2;

                    // Algebraically p1 + cp·(q1 − qm1): each control point is the segment end
                    // shifted toward the current edge's midpoint. cp scales how far the curve
                    // bulges.
                    Vector2 cpm1 = qm1 + (q1 - qm1) * cp + p1 - qm1;
                    Vector2 cpm2 = qm2 + (q1 - qm2) * cp + p2 - qm2;
                    pathBuilder.AddCubicBezier(cpm1, cpm2, p2);
                }

                // Open is enough because the final Bezier already ends on the starting point.
                pathBuilder.EndFigure(CanvasFigureLoop.Open);
                drawingSession.DrawGeometry(CanvasGeometry.CreatePath(pathBuilder), _accent, 1.5f);
            }
        }

        /// <summary>
        /// Angle in radians, measured from +X and turning clockwise on screen.
        /// </summary>
        private Vector2 AngleToPoint(Vector2 center, float angle, float length)
        {
            return new Vector2
            {
                X = center.X + length * (float)Math.Cos(angle),
                Y = center.Y + length * (float)Math.Sin(angle)
            };
        }
    }
}
