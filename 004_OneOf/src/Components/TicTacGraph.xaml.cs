/*
 * Tic-tac page of a device: the last tic-tac values the device reported, in the order they came.
 * Changing the device starts a new curve.
 */
using OneOf.Core.Models;
using OxyPlot;
using OxyPlot.Series;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
    public sealed partial class TicTacGraph : UserControl
    {
        /// <summary>
        /// Older values are dropped, so the curve scrolls.
        /// </summary>
        private const int MaxPoints = 200;

        private readonly LineSeries _series = new LineSeries();
        private int _count;

        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register(nameof(Device), typeof(AccousticDevice), typeof(TicTacGraph), new PropertyMetadata(null, OnDeviceChanged));

        public AccousticDevice Device
        {
            get => (AccousticDevice)GetValue(DeviceProperty);
            set => SetValue(DeviceProperty, value);
        }

        public PlotModel PlotModel { get; } = new PlotModel();

        public TicTacGraph()
        {
            PlotModel.Series.Add(_series);
            InitializeComponent();
        }

        private static void OnDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var graph = (TicTacGraph)d;
            if (e.OldValue is AccousticDevice oldDevice)
            {
                oldDevice.TicTacAdded -= graph.Device_TicTacAdded;
            }
            graph._series.Points.Clear();
            graph._count = 0;
            if (e.NewValue is AccousticDevice newDevice)
            {
                newDevice.TicTacAdded += graph.Device_TicTacAdded;
            }
            graph.PlotModel.InvalidatePlot(true);
        }

        private void Device_TicTacAdded(object sender, double value)
        {
            _series.Points.Add(new DataPoint(_count++, value));
            if (_series.Points.Count > MaxPoints)
            {
                _series.Points.RemoveAt(0);
            }
            PlotModel.InvalidatePlot(true);
        }
    }
}
