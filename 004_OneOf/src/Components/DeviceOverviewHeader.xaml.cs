/*
 * Partial XAML control code-behind that exposes an acoustic device object and a unit string as
 * dependency properties, so page markup can bind them; the constructor loads the control's markup.
 */
using Windows.UI.Xaml;
using OneOf.Core.Models;

namespace OneOf.Components
{
    public sealed partial class DeviceOverviewHeader
    {
        /// <summary>
        /// Registered with a null default, so bindings see no device until one is set.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register(
            nameof(Device), typeof(AccousticDevice), typeof(DeviceOverviewHeader), new PropertyMetadata(default(AccousticDevice)));

        public AccousticDevice Device { get => (AccousticDevice)GetValue(DeviceProperty); set => SetValue(DeviceProperty, value); }

        public static readonly DependencyProperty MagneticUnitProperty = DependencyProperty.Register(
            nameof(MagneticUnit), typeof(string), typeof(DeviceOverviewHeader), new PropertyMetadata(default(string)));

        public string MagneticUnit { get => (string)GetValue(MagneticUnitProperty); set => SetValue(MagneticUnitProperty, value); }

        public DeviceOverviewHeader()
        {
            // Loads the generated markup half of this partial class; named child elements exist
            // only after this call.
            InitializeComponent();
        }
    }
}
