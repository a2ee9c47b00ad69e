/*
 * Tic-tac page of a device: the beat error, the gap between the tic and the tac, of the device's last
 * reading. The model holds no tic-tac series to plot.
 */
using OneOf.Core.Models;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
    public sealed partial class TicTacGraph : UserControl
    {
        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register(nameof(Device), typeof(AccousticDevice), typeof(TicTacGraph), new PropertyMetadata(null));

        public AccousticDevice Device
        {
            get => (AccousticDevice)GetValue(DeviceProperty);
            set => SetValue(DeviceProperty, value);
        }

        public TicTacGraph()
        {
            InitializeComponent();
        }
    }
}
