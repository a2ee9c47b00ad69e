/*
 * Shows which test orientations are in use by the connected acoustic devices and raises
 * PositionClick when the user picks one. UpdateActivePositions rebuilds an OrientationDisplayList
 * from the Devices collection and copies its flags onto the six toggle buttons and the fourteen
 * flyout items. It runs when the Devices property is replaced and on each timer tick. Each tick
 * first sets IsEnabled, which is false only when every device from the IH2iService reports a
 * running sequence, and then refreshes the marks. IsCompact and BarHeight report their changes
 * through INotifyPropertyChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Core.Models;
using OneOf.Core.Services;

namespace OneOf.Components
{
    /// <summary>
    /// Carries the one position chosen by a click to PositionClick subscribers.
    /// </summary>
    public class PositionClickEventArgs : EventArgs
    {
        public PositionClickEventArgs(DevicePosition pos)
        {
            Position = pos;
        }

        /// <summary>
        /// The setter is private, so the position stays as the constructor set it.
        /// </summary>
        public DevicePosition Position { get; private set; }
    }

    public sealed partial class PositionBar : UserControl, ICommandBarElement, INotifyPropertyChanged
    {
        #region Dependency Properties

        /// <summary>
        /// The default ObservableCollection is created once in the metadata, so every PositionBar
        /// that never assigns Devices shares that one instance. The change callback runs only when
        /// the property value is replaced, not when items are added to or removed from the
        /// collection.
        /// </summary>
        public static readonly DependencyProperty DevicesProperty =
            DependencyProperty.Register(
                nameof(Devices),
                typeof(ObservableCollection<Device>),
                typeof(PositionBar), new PropertyMetadata(new ObservableCollection<Device>(), DevicesPropertyChanged));

        #endregion

        #region Private Members

        /// <summary>
        /// Backing field for IsCompact, written only through Set so PropertyChanged fires on real
        /// changes.
        /// </summary>
        private bool _isCompact;
        private DispatcherTimer _timer;
        private TimeSpan _timerInterval;

        #endregion

        #region Constructor and Destructor

        // ReSharper disable once EmptyConstructor
        public PositionBar()
        {
            InitializeComponent();
        }

        ~PositionBar()
        {
        }

        #endregion

        #region Event Handlers

        private void PositionBar_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void PositionBar_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Starts the timer that keeps the enabled state and the check marks up to date; the page that
        /// hosts the bar calls it once loaded.
        /// </summary>
        public void RegisterLoad()
        {
            if (_timer == null)
            {
                _timerInterval = TimeSpan.FromSeconds(1);
                _timer = new DispatcherTimer { Interval = _timerInterval };
                _timer.Tick += Timer_Tick;
            }
            _timer.Start();
        }

        /// <summary>
        /// Sets the enabled state before refreshing the check marks, so one tick brings both up to
        /// date from the current device state.
        /// </summary>
        private void Timer_Tick(object sender, object e)
        {
            DisableBarIfAllDevicesIsSequenceRunning();
            UpdateActivePositions();
        }

        /// <summary>
        /// Asks the IH2iService resolved from Ioc.Default for the current devices, not the Devices
        /// property. The bar is disabled only when the running count equals the total. With 3
        /// devices of which 2 run, 2 != 3, so the bar stays enabled. With no devices, 0 == 0, so
        /// the bar is disabled.
        /// </summary>
        private void DisableBarIfAllDevicesIsSequenceRunning()
        {
            var ioc = Ioc.Default;
            // GetRequiredService throws if IH2iService has not been registered with Ioc.Default.
            var torteren = ioc.GetRequiredService<IH2iService>();
            var list = torteren.GetDevices();
            if (list.Count(d => d.IsSequenceRunning) == list.Count())
            {
                IsEnabled = false;
            }
            else
            {
                IsEnabled = true;
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// The XAML binds this to every AppBarPosButton and to the grid height through BarHeight.
        /// </summary>
        public bool IsCompact
        {
            get => _isCompact;
            set
            {
                Set(ref _isCompact, value);
                // BarHeight has no setter of its own, so its change is announced here. This runs
                // on every set, even when Set returned early because the value was unchanged.
                OnPropertyChanged(nameof(BarHeight));
            }
        }

        public ObservableCollection<Device> Devices
        {
            get => (ObservableCollection<Device>) GetValue(DevicesProperty);
            set => SetValue(DevicesProperty, value);
        }

        /// <summary>
        /// Height in pixels for the UniformGrid: 56 in normal mode, 40 when IsCompact is true.
        /// </summary>
        public int BarHeight
        {
            get
            {
                if (!IsCompact)
                {
                    return 56;
                }

                return 40;
            }
            
        }

        /// <summary>
        /// Raised by the click handlers below with the fixed position of the pressed button or
        /// flyout item.
        /// </summary>
        public event EventHandler<PositionClickEventArgs> PositionClick;

        private static void DevicesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast and null-conditional call make this do nothing if d is not a
            // PositionBar.
            var bar = d as PositionBar;
            bar?.UpdateActivePositions();
        }

        private static void Device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change except DevicePosition is ignored, so other device updates
            // cause no refresh.
            if (e.PropertyName != nameof(AccousticDevice.DevicePosition)) return;
            var bar = (PositionBar) sender;
            bar.UpdateActivePositions();
        }

        /// <summary>
        /// Only AccousticDevice items count, because OfType skips every other Device in the
        /// collection. Each such device turns on the flag for its orientation's DevicePosition. A
        /// position shared by two devices is simply enabled twice and still reads true.
        /// </summary>
        public void UpdateActivePositions()
        {
            var dl = new OrientationDisplayList();
            // Passing DisplayOrientation.All with false before the loop means only positions
            // enabled inside the loop read as true below.
            dl.Enable(DisplayOrientation.All, false);
            foreach (var d in Devices.OfType<AccousticDevice>())
            {
                dl.Enable(d.DevicePosition, true);
            }

            DialUpButton.IsChecked = dl[DevicePosition.DialUp];
            DialDownButton.IsChecked = dl[DevicePosition.DialDown];
            TwelveUpButton.IsChecked = dl[DevicePosition.TwelveUp];
            ThreeUpButton.IsChecked = dl[DevicePosition.ThreeUp];
            SixUpButton.IsChecked = dl[DevicePosition.SixUp];
            NineUpButton.IsChecked = dl[DevicePosition.NineUp];

            // Menu flyout items have no IsChecked state, so these positions are shown by setting
            // or clearing an icon instead.
            CheckMenuFlyoutPosition(SixUp45Button, DevicePosition.SixUp45);
            CheckMenuFlyoutPosition(SixUpMinus45Button, DevicePosition.SixUpMinus45);
            CheckMenuFlyoutPosition(TwelveUpMinus45Button, DevicePosition.TwelveUpMinus45);
            CheckMenuFlyoutPosition(TwelveUp45Button, DevicePosition.TwelveUp45);
            CheckMenuFlyoutPosition(OneThirtyButton, DevicePosition.OneThirtyUp);
            CheckMenuFlyoutPosition(TenThirtyButton, DevicePosition.TenThirtyUp);
            CheckMenuFlyoutPosition(SevenThirtyButton, DevicePosition.SevenThirtyUp);
            CheckMenuFlyoutPosition(FourThirtyButton, DevicePosition.FourThirtyUp);
            CheckMenuFlyoutPosition(ThreeUp45Button, DevicePosition.ThreeUp45);
            CheckMenuFlyoutPosition(OneThirtyUp45Button, DevicePosition.OneThirtyUp45);
            CheckMenuFlyoutPosition(TenThirtyUp45Button, DevicePosition.TenThirtyUp45);
            CheckMenuFlyoutPosition(NineUp45Button, DevicePosition.NineUp45);
            CheckMenuFlyoutPosition(SevenThirtyUp45Button, DevicePosition.SevenThirtyUp45);
            CheckMenuFlyoutPosition(FourThirtyUp45Button, DevicePosition.FourThirtyUp45);
        }

        /// <summary>
        /// Builds its own OrientationDisplayList from Devices on each call rather than taking the
        /// one from UpdateActivePositions. The fourteen calls therefore walk the device collection
        /// fourteen more times per refresh.
        /// </summary>
        private void CheckMenuFlyoutPosition(MenuFlyoutItem item, DevicePosition position)
        {
            var dl = new OrientationDisplayList();
            dl.Enable(DisplayOrientation.All, false);
            foreach (var d in Devices.OfType<AccousticDevice>())
            {
                dl.Enable(d.DevicePosition, true);
            }
            if (dl[position])
            {
                // A font glyph from Segoe MDL2 Assets marks the item as a position in use.
                item.Icon = new FontIcon {FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = "\xE73E"};;
            }
            else
            {
                // Clearing the icon removes the mark from an item whose position no device uses
                // any longer.
                item.Icon = null;
            }
        }
       

        /// <summary>
        /// Every click handler follows this pattern: it raises PositionClick with a fixed
        /// DevicePosition. The null-conditional invoke makes a click do nothing when nobody has
        /// subscribed.
        /// </summary>
        private void DialUpButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.DialUp));
        }

        private void DialDownButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.DialDown));
        }

        private void TwelveUpButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.TwelveUp));
        }

        private void TenThirtyButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.TenThirtyUp));
        }

        private void OneThirtyButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.OneThirtyUp));
        }

        private void FourThirtyButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.FourThirtyUp));
        }

        private void SevenThirtyButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.SevenThirtyUp));
        }

        /// <summary>
        /// The handlers for the flyout entries use the same pattern, one fixed position per item,
        /// including the 45° tilt variants.
        /// </summary>
        private void NineUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.NineUp45));
        }

        private void SixUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.SixUp45));
        }

        private void SixUpMinus45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.SixUpMinus45));
        }

        private void ThreeUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.ThreeUp45));
        }

        private void TwelveUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.TwelveUp45));
        }

        private void TwelveUpMinus45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.TwelveUpMinus45));
        }

        private void SevenThirtyUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.SevenThirtyUp45));
        }

        private void FourThirtyUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.FourThirtyUp45));
        }

        private void OneThirtyUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.OneThirtyUp45));
        }

        private void TenThirtyUp45Button_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.TenThirtyUp45));
        }

        private void ThreeUpButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.ThreeUp));
        }

        private void SixUpButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.SixUp));
        }

        private void NineUpButton_Click(object sender, RoutedEventArgs e)
        {
            PositionClick?.Invoke(this, new PositionClickEventArgs(DevicePosition.NineUp));
        }

        #endregion

        #region Events (Callable Event Declarations)

        /// <summary>
        /// Raised by Set and by the direct OnPropertyChanged call for BarHeight.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods (-ies)

        /// <summary>
        /// Sets the specified field to the specified value and raises the 
        /// <seealso cref="PropertyChanged" /> event if the value changes.
        /// </summary> 
        private void Set<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Equals is the static object.Equals, so two nulls count as equal and a boxed value
            // type is compared by value. An unchanged value therefore raises no event.
            if (Equals(storage, value))
                return;

            storage = value;

            // propertyName comes from CallerMemberName, so a call from the IsCompact setter raises
            // the event for "IsCompact" without passing a name.
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
