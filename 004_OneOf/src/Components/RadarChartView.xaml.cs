/*
 * Hosts a RadarChart on a Win2D CanvasControl and redraws it whenever its input changes. The
 * Measurement dependency property hands the measurement to the chart and subscribes to its
 * NewDataPointAdded event, so each arriving point triggers a repaint. Size changes copy the
 * control's actual size into the chart first. Every path ends in Invalidate, which schedules
 * Canvas_Draw, where the chart draws itself into the drawing session.
 */
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.UI.Xaml;
using System.Numerics;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Microsoft.Graphics.Canvas.Geometry;
using Windows.UI.Xaml.Media;
using OneOf.Core.Models;

namespace OneOf.Components
{
	public sealed partial class RadarChartView : UserControl
    {
        RadarChart _chart;
        public static readonly DependencyProperty MeasurementProperty =
            DependencyProperty.Register("Measurement", typeof(Measurement), typeof(RadarChartView), new PropertyMetadata(null, OneMeasurementChange));


        public RadarChartView()
        {
            _chart = new RadarChart();
            InitializeComponent();
        }

        ~RadarChartView()
        {
        }

        private void RadarChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var me = sender as RadarChartView;
            if (me != null)
            {
                // The chart takes float dimensions, so the control's double sizes are narrowed
                // before the repaint.
                _chart.Height = (float)me.ActualHeight;
                _chart.Width = (float)me.ActualWidth;
                Invalidate();
            }

        }
                    
        public Measurement Measurement
        {
            get { return (Measurement)GetValue(MeasurementProperty); }
            set { SetValue(MeasurementProperty, value); }
        }


        private static void OneMeasurementChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadarChartView me = d as RadarChartView;

            if (me != null)
            {
                // Detaching from the previous measurement first means only the current one can
                // trigger repaints. Otherwise the old measurement would still invalidate this view
                // and keep it reachable through the handler.
                if (me._chart.Measurement != null)
                {
                    me._chart.Measurement.NewDataPointAdded -= me.Measurement_NewDataPointAdded;
                }
                me._chart.Measurement = e.NewValue as Measurement;
                if (me._chart.Measurement != null)
                {
                    me._chart.Measurement.NewDataPointAdded += me.Measurement_NewDataPointAdded;
                }

                me.Invalidate();
            }
        }

        private void Measurement_NewDataPointAdded(object sender, Core.Models.Point e)
        {
            Invalidate();
        }

        private void Canvas_Draw(CanvasControl sender, CanvasDrawEventArgs args)
        {
            if (!sender.IsLoaded)
                return;
            _chart.Draw(args.DrawingSession);
        }


        private void Invalidate()
        {
            if (Canvas != null)
            {
                Canvas.Invalidate();
            }
        }
    }
}
