/*
 * Wraps an OxyPlot model that draws readings as lines, with one LineSeries per DevicePosition
 * value and the series index equal to the enum value. InitPlotModel builds the model on first load
 * and again on every theme change, replacing axes, colours and series, so points added earlier are
 * dropped at that time. Callers add points with AddData or AddDataRange, which push the axis
 * limits outward and send each point to the series for its position, joining lines where the
 * position changes. Changes to the X-axis range are raised as PlotAxisChanged, and UpdateZoom
 * applies a range from elsewhere without sending it back out. Points can only be added once the
 * model exists, which is after Loaded or a Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using Microsoft.Toolkit.Uwp.UI.Helpers;
using OneOf.Core.Models;
using OneOf.Helpers;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Windows.System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace OneOf.Components
{
    public sealed partial class MeasurementPlot : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Model creation waits for Loaded because InitPlotModel reads ActualTheme, Title,
        /// DefaultMin, DefaultMax and ForceColor, and values set from XAML attributes are applied
        /// only after the constructor runs.
        /// </summary>
        public MeasurementPlot()
        {
            InitializeComponent();
            Loaded += MeasurementPlot_Loaded;
            Unloaded += MeasurementPlot_Unloaded;
        }

        ~MeasurementPlot()
        {

        }

        /// <summary>
        /// Initial X-axis maximum in axis units. InitAxis restores it, and RescaleX only widens the
        /// axis from there.
        /// </summary>
        private const int InitialAxisXSize = 60;
        /// <summary>
        /// Indices into PlotModel.Axes. They are correct only because InitPlotModel adds the X axis
        /// before the Y axis.
        /// </summary>
        private const int XAxis = 0;
        private const int YAxis = 1;
        private const double ShrinkingRatio = 0.3333333333333333;
        private const double ValueMarginPercent = 0.1;

        private bool _alreadyLoaded;
        private PlotModel _plotModel;
        /// <summary>
        /// Position of the most recently added point, which AddDataPoint compares against to detect
        /// a position change. It starts at the enum's default value and Reset does not clear it.
        /// </summary>
        private DevicePosition _crtPosition;
        private ThemeListener _listener;

        private void MeasurementPlot_Loaded(object sender, RoutedEventArgs e)
        {
            // Guard stops a second Loaded from creating another listener and rebuilding the model,
            // which would throw away the points already plotted.
            if (!_alreadyLoaded)
            {
                _listener = new ThemeListener();
                _listener.ThemeChanged += ThemeListener_ThemeChanged;
                InitPlotModel();
                _alreadyLoaded = true;
            }
            else
            {
                _listener.ThemeChanged += ThemeListener_ThemeChanged;
                PlotModel.Axes[XAxis].AxisChanged += MeasurementPlot_AxisChanged;
            }
        }

        private void MeasurementPlot_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches from the listener and from the X axis of whichever model InitPlotModel
            // built last.
            _listener.ThemeChanged -= ThemeListener_ThemeChanged;
            PlotModel.Axes[XAxis].AxisChanged -= MeasurementPlot_AxisChanged;
            DataContext = null;
        }

        #region "Events"

        /// <summary>
        /// Raised with the X axis's actual minimum and maximum whenever that axis changes, except
        /// while UpdateZoom is applying a range.
        /// </summary>
        public event EventHandler<PlotAxisChangedArgs> PlotAxisChanged;

        #endregion

        #region "Dependency Properties"

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(MeasurementPlot), new PropertyMetadata(null));

        public static readonly DependencyProperty TrackerTemplateProperty =
            DependencyProperty.Register("TrackerTemplate", typeof(ControlTemplate), typeof(MeasurementPlot), new PropertyMetadata(null));

        /// <summary>
        /// Upper Y limit applied each time InitPlotModel builds the model. Values above it widen
        /// the axis through RescaleY.
        /// </summary>
        public static readonly DependencyProperty DefaultMaxProperty =
            DependencyProperty.Register("DefaultMax", typeof(double), typeof(MeasurementPlot), new PropertyMetadata(25.0));

        /// <summary>
        /// Lower Y limit applied each time InitPlotModel builds the model. Values below it widen
        /// the axis through RescaleY.
        /// </summary>
        public static readonly DependencyProperty DefaultMinProperty =
            DependencyProperty.Register("DefaultMin", typeof(double), typeof(MeasurementPlot), new PropertyMetadata(-25.0));

        public static readonly DependencyProperty IsOnlyPositiveProperty =
            DependencyProperty.Register("IsOnlyPositive", typeof(bool), typeof(MeasurementPlot), new PropertyMetadata(false));

        public static readonly DependencyProperty PlotControllerProperty = DependencyProperty.Register("PlotController",
            typeof(PlotController), typeof(MeasurementPlot), new PropertyMetadata(null));

        #endregion

        #region "Properties"

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ControlTemplate TrackerTemplate
        {
            get => (ControlTemplate)GetValue(TrackerTemplateProperty);
            set => SetValue(TrackerTemplateProperty, value);
        }

        public double DefaultMin
        {
            get => (double)GetValue(DefaultMinProperty);
            set => SetValue(DefaultMinProperty, value);
        }

        public double DefaultMax
        {
            get => (double)GetValue(DefaultMaxProperty);
            set => SetValue(DefaultMaxProperty, value);
        }

        public bool IsOnlyPositive
        {
            get => (bool)GetValue(IsOnlyPositiveProperty);
            set => SetValue(IsOnlyPositiveProperty, value);
        }

        public PlotController PlotController
        {
            get => (PlotController)GetValue(PlotControllerProperty);
            set => SetValue(PlotControllerProperty, value);
        }

        /// <summary>
        /// Backed by a field with change notification, so the TwoWay x:Bind in the XAML passes each
        /// model that InitPlotModel rebuilds to the PlotView.
        /// </summary>
        public PlotModel PlotModel
        {
            get => _plotModel;
            set => Set(ref _plotModel, value);
        }

        /// <summary>
        /// Chooses which reading of a point is plotted, Accuracy by default. A result of
        /// double.MaxValue is plotted as 0.
        /// </summary>
        public Func<Point, double> PointFilter { get; set; } = p => p.Accuracy;

        /// <summary>
        /// Read only inside InitPlotModel, so a change takes effect at the next rebuild (first load
        /// or a theme change). When true, every series uses ErrorColor.
        /// </summary>
        public bool ForceColor { get; set; }
        #endregion

        #region "Public Methods"

        /// <summary>
        /// Appends one point after widening the axes and needs PlotModel to exist. The redraw is
        /// skipped while the app is not in the foreground, so the point appears at the next
        /// invalidation.
        /// </summary>
        public void AddData(Point point)
        {
            var value = PointFilter(point);
            
            if (value == double.MaxValue)
            {
                value = 0;
            }

            // The timestamp is truncated to int for the axis check only; the stored DataPoint
            // keeps the original uint value.
            RescaleX((int)point.Timestamp);
            RescaleY(value);

            AddDataPoint(point.Timestamp, value, point.Position);

            if (WindowSizeHelper.IsApplicationForeground)
            {
                PlotModel.InvalidatePlot(true);
            }
        }

        /// <summary>
        /// Sets the X maximum back to InitialAxisXSize and the Y range to the given limits, leaving
        /// the X minimum unchanged. Runs synchronously and returns an already completed task.
        /// </summary>
        public async Task InitAxis(double yAxisMin, double yAxisMax)
        {
            PlotModel.Axes[XAxis].Maximum = InitialAxisXSize;
            PlotModel.Axes[YAxis].Maximum = yAxisMax;
            PlotModel.Axes[YAxis].Minimum = yAxisMin;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Bulk form of AddData. X is widened once to the largest timestamp, Y is widened per
        /// value, and the plot is redrawn once at the end whatever the foreground state. With
        /// rescaleAxes false, the axes keep their current limits.
        /// </summary>
        public async Task AddDataRange(ICollection<Point> points, bool rescaleAxes = true)
        {
            if (rescaleAxes)
            {
                // An empty collection gives 0, which never exceeds the X maximum, so the X axis
                // stays as it is.
                var maxTimeStamp = points.Count > 0 ? (int)points.Max(p => p.Timestamp) : 0;
                RescaleX(maxTimeStamp);
            }

            foreach (var point in points)
            {
                var value = PointFilter(point);
                
                if (value == double.MaxValue)
                {
                    value = 0;
                }

                if (rescaleAxes)
                {
                    RescaleY(value);
                }

                AddDataPoint(point.Timestamp, value, point.Position);
            }

            PlotModel.InvalidatePlot(true);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Clears the points of every series but keeps the axis limits and _crtPosition. If Loaded
        /// has not run yet, it creates the model first.
        /// </summary>
        public void Reset()
        {
            if (PlotModel == null)
            {
                InitPlotModel();
            }

            // Indexes Series by the enum's numeric value, which matches the order InitPlotModel
            // added them in only while the values run from 0 without gaps.
            foreach (var position in (DevicePosition[])Enum.GetValues(typeof(DevicePosition)))
            {
                ((LineSeries)PlotModel.Series[(int)position]).Points.Clear();
            }

            PlotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Applies an X range that comes from another chart.
        /// </summary>
        public void UpdateZoom(double actualMinimum, double actualMaximum)
        {
            var axis = PlotModel.Axes[XAxis];
            // The handler is detached first so this zoom does not raise PlotAxisChanged, and a
            // range received from elsewhere is not sent back out as a new change. It is reattached
            // after the redraw.
            axis.AxisChanged -= MeasurementPlot_AxisChanged;
            // Skips Zoom when the displayed range already matches, for example on the chart that
            // raised the change.
            if (axis.ActualMaximum != actualMaximum || axis.ActualMinimum != actualMinimum)
            {
                axis.Zoom(actualMinimum, actualMaximum);
            }
            PlotModel.InvalidatePlot(true);
            axis.AxisChanged += MeasurementPlot_AxisChanged;
        }

        #endregion
        
        #region "Private Methods"

        /// <summary>
        /// Every point goes to the series at index (int)pointPosition.
        /// </summary>
        private void AddDataPoint(uint timestamp, double value, DevicePosition pointPosition)
        {
            if (value == double.MaxValue)
            {
                value = 0;
            }

            ((LineSeries)PlotModel.Series[(int)pointPosition]).Points.Add(new DataPoint(timestamp, value));

            // On a position change, the previous series also gets this point so its line runs into
            // the new one, followed by a NaN point one unit later. OxyPlot draws the NaN as a gap,
            // so that series does not later join its next point across the break. Example: North
            // at t=10, then East at t=11 with value 4: East gets (11,4), and North gets (11,4) and
            // (12,NaN). A change at timestamp 0 is not joined.
            if (pointPosition != _crtPosition && timestamp > 0)
            {
                ((LineSeries)PlotModel.Series[(int)_crtPosition]).Points.Add(new DataPoint(timestamp, value));
                ((LineSeries)PlotModel.Series[(int)_crtPosition]).Points.Add(new DataPoint(timestamp + 1, double.NaN));
            }

            _crtPosition = pointPosition;
        }
        /// <summary>
        /// Rebuilds the whole model in the new theme colours. Points already drawn are not carried
        /// over.
        /// </summary>
        private void ThemeListener_ThemeChanged(ThemeListener sender)
        {
            InitPlotModel();
        }
        private void InitPlotModel()
        {
            // Replacing PlotModel raises PropertyChanged, which rebinds the PlotView. The model
            // title is kept but drawn transparent, while the Y axis shows the same text as its
            // title.
            PlotModel = new PlotModel
            {
                Title = Title, TitleColor = OxyColors.Transparent
            };
            // Text and line colour is SystemBaseHighColor, replaced by SystemChromeBlackHighColor
            // when the control's actual theme is Light.
            var colorText = OneOf.Helpers.ColorHelper.ToOxyColor((Color)Application.Current.Resources["SystemBaseHighColor"]);
            if (ActualTheme == ElementTheme.Light)
            {
                colorText = OneOf.Helpers.ColorHelper.ToOxyColor((Color)Application.Current.Resources["SystemChromeBlackHighColor"]);
            }
            // X axis, added first so that it is Axes[XAxis]. AbsoluteMinimum 0 stops panning or
            // zooming below 0, and tick values are truncated to int before SecondsToDHMSConverter
            // formats them.
            PlotModel.Axes.Add(new LinearAxis
            {
                Minimum = 0,
                Maximum = InitialAxisXSize,
                AbsoluteMinimum = 0,
                Position = AxisPosition.Bottom,
                LabelFormatter = value => SecondsToDHMSConverter.Convert((int)value, false),
                TitleColor = colorText,
                TextColor = colorText,
                AxislineStyle = LineStyle.Solid,
                AxislineColor = colorText,
                AxislineThickness = 1,
                MajorGridlineColor = colorText,
                TicklineColor = colorText
            });

            // Y axis, added second so that it is Axes[YAxis]. With no Position set, it uses
            // OxyPlot's default left placement.
            PlotModel.Axes.Add(new LinearAxis
            {
                Minimum = DefaultMin,
                Maximum = DefaultMax,
                Title = Title,
                TitleFontSize = 15,
                AxisTitleDistance = 30,
                TitleColor = colorText,
                TitleClippingLength = 1.5,
                AxislineStyle = LineStyle.Solid,
                AxislineColor = colorText,
                AxislineThickness = 1,
                IntervalLength = 30,
                MajorGridlineColor = colorText,
                TextColor = colorText,
                TicklineColor = colorText
            });

            PlotModel.PlotAreaBorderThickness = new OxyThickness(0, 0, 0, 0);
            
            // Smallest visible spans: zooming in cannot show fewer than 20 X units or 2 Y units.
            PlotModel.Axes[XAxis].MinimumRange = 20;
            PlotModel.Axes[YAxis].MinimumRange = 2;

            // Subscribed on each newly built X axis, so every rebuild reconnects PlotAxisChanged.
            PlotModel.Axes[XAxis].AxisChanged += MeasurementPlot_AxisChanged;
            // Each DevicePosition gets its own theme brush, and the reserved values share
            // NotStandardColor. Every key must be a SolidColorBrush in the application resources,
            // or the lookup or cast throws.
            if (!ForceColor)
            {
                var plotColors = new Dictionary<DevicePosition, OxyColor>
                {
                    { DevicePosition.DialDown, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["DialDownColor"]).Color) },
                    { DevicePosition.DialUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["DialUpColor"]).Color) },

                    { DevicePosition.TwelveUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["TwelveUpColor"]).Color) },
                    { DevicePosition.ThreeUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ThreeUpColor"]).Color) },
                    { DevicePosition.SixUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["SixUpColor"]).Color) },
                    { DevicePosition.NineUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NineUpColor"]).Color) },
                    { DevicePosition.NotStandard , OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },

                    { DevicePosition.SevenThirtyUp,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["SevenThirtyUpColor"]).Color) },
                    { DevicePosition.TenThirtyUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["TenThirtyUpColor"]).Color) },
                    { DevicePosition.FourThirtyUp,   OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["FourThirtyUpColor"]).Color)},
                    { DevicePosition.OneThirtyUp,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["OneThirtyUpColor"]).Color) },
                    { DevicePosition.NineUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.SixUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.SixUpMinus45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.ThreeUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.TwelveUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.TwelveUpMinus45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.SevenThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.FourThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.OneThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.TenThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) },
                    { DevicePosition.Charging,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["NotStandardColor"]).Color) }
                };

                // Adds one series per enum value in Enum.GetValues order, which is ascending by
                // value, so Series[(int)position] finds the right series. A position missing from
                // the dictionary throws KeyNotFoundException here.
                foreach (var rank in (DevicePosition[])Enum.GetValues(typeof(DevicePosition)))
                {
                    PlotModel.Series.Add(new LineSeries
                    {
                        Color = plotColors[rank]
                    });
                }
            }
            else
            {
                // Forced mode draws every position in ErrorColor. It still creates one series per
                // position, so point routing and line joining work the same way.
                var plotColors = new Dictionary<DevicePosition, OxyColor>
                {
                    { DevicePosition.DialDown, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.DialUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },

                    { DevicePosition.TwelveUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.ThreeUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.SixUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.NineUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.NotStandard , OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },

                    { DevicePosition.SevenThirtyUp,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.TenThirtyUp, OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.FourThirtyUp,   OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color)},
                    { DevicePosition.OneThirtyUp,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.NineUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.SixUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.SixUpMinus45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.ThreeUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.TwelveUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.TwelveUpMinus45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.SevenThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.FourThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.OneThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.TenThirtyUp45,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) },
                    { DevicePosition.Charging,  OneOf.Helpers.ColorHelper.ToOxyColor(((SolidColorBrush)Application.Current.Resources["ErrorColor"]).Color) }
                };

                foreach (var rank in (DevicePosition[])Enum.GetValues(typeof(DevicePosition)))
                {
                    PlotModel.Series.Add(new LineSeries
                    {
                        Color = plotColors[rank],
                    });
                }
            }
            
            PlotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Forwards the X axis's actual displayed range. The sender is always that axis, because it
        /// is the only one subscribed.
        /// </summary>
        private void MeasurementPlot_AxisChanged(object? sender, AxisChangedEventArgs e)
        {
            var axis = (Axis)sender;
            PlotAxisChanged?.Invoke(this, new PlotAxisChangedArgs(axis.ActualMinimum, axis.ActualMaximum));
        }

        /// <summary>
        /// Grows the X maximum to reach the timestamp and never shrinks it. Example: with a maximum
        /// of 60, timestamp 75 gives 75 and timestamp 40 leaves 60.
        /// </summary>
        private void RescaleX(int timestamp)
        {
            if (timestamp < PlotModel.Axes[XAxis].Maximum)
            {
                return;
            }
            PlotModel.Axes[XAxis].Maximum = timestamp;
        }

        /// <summary>
        /// Widens the Y range just enough to include the value, with no margin, and never narrows
        /// it. Example: with a range of -25 to 25, value 30 raises the maximum to 30, and a value
        /// equal to a limit changes nothing.
        /// </summary>
        private void RescaleY(double value)
        {
            if (value < PlotModel.Axes[YAxis].Maximum && value > PlotModel.Axes[YAxis].Minimum)
            {
                return;
            }

            if (value > PlotModel.Axes[YAxis].Maximum)
            {
                PlotModel.Axes[YAxis].Maximum = value;
            }

            if (value < PlotModel.Axes[YAxis].Minimum)
            {
                PlotModel.Axes[YAxis].Minimum = value;
            }
        }

        #endregion

        #region "INotifyPropertyChanged"

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores and notifies only when the value differs, so assigning the same model raises no
        /// PropertyChanged.
        /// </summary>
        private void Set<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
        {
            if (Equals(storage, value))
            {
                return;
            }

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string? propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
