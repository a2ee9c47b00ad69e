/*
 * One device tile of the accuracy page. The page's item template gives it the device, the page's view
 * model, the command that opens the details page and the device's position requests; the tile shows the
 * status line that follows those requests, and its "Done" button confirms that the watch stands in the
 * required position. "Open in new window" moves the tile into its own window, whose placement is kept in
 * the settings so that a window the application closed is opened again at the next start.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.ViewModels;
using Windows.Foundation;
using Windows.UI.WindowManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Hosting;

namespace OneOf.Components
{
    public sealed partial class DeviceOverviewControl : UserControl, INotifyPropertyChanged
    {
        public DeviceOverviewControl()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty DeviceProperty =
            DependencyProperty.Register(nameof(Device), typeof(AccousticDevice), typeof(DeviceOverviewControl), new PropertyMetadata(null, OnDeviceChanged));

        public AccousticDevice Device
        {
            get => (AccousticDevice)GetValue(DeviceProperty);
            set => SetValue(DeviceProperty, value);
        }

        public static readonly DependencyProperty AccuracyVmProperty =
            DependencyProperty.Register(nameof(AccuracyVm), typeof(AccuracyViewModel), typeof(DeviceOverviewControl), new PropertyMetadata(null));

        public AccuracyViewModel AccuracyVm
        {
            get => (AccuracyViewModel)GetValue(AccuracyVmProperty);
            set => SetValue(AccuracyVmProperty, value);
        }

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(DeviceOverviewControl), new PropertyMetadata(null));

        /// <summary>
        /// Run with the device as parameter by the tile's details button and menu item.
        /// </summary>
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly DependencyProperty RequiredPositionProperty =
            DependencyProperty.Register(nameof(RequiredPosition), typeof(DevicePosition), typeof(DeviceOverviewControl), new PropertyMetadata(DevicePosition.DialUp));

        public DevicePosition RequiredPosition
        {
            get => (DevicePosition)GetValue(RequiredPositionProperty);
            set => SetValue(RequiredPositionProperty, value);
        }

        public static readonly DependencyProperty RequiresPositionChangeProperty =
            DependencyProperty.Register(nameof(RequiresPositionChange), typeof(bool), typeof(DeviceOverviewControl), new PropertyMetadata(false, OnRequestChanged));

        public bool RequiresPositionChange
        {
            get => (bool)GetValue(RequiresPositionChangeProperty);
            set => SetValue(RequiresPositionChangeProperty, value);
        }

        public static readonly DependencyProperty RequiresUserValidationProperty =
            DependencyProperty.Register(nameof(RequiresUserValidation), typeof(bool), typeof(DeviceOverviewControl), new PropertyMetadata(false, OnRequestChanged));

        public bool RequiresUserValidation
        {
            get => (bool)GetValue(RequiresUserValidationProperty);
            set => SetValue(RequiresUserValidationProperty, value);
        }

        public static readonly DependencyProperty RequiresDemagProperty =
            DependencyProperty.Register(nameof(RequiresDemag), typeof(bool), typeof(DeviceOverviewControl), new PropertyMetadata(false));

        public bool RequiresDemag
        {
            get => (bool)GetValue(RequiresDemagProperty);
            set => SetValue(RequiresDemagProperty, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private bool _isEditing;

        /// <summary>
        /// Shows the name box in place of the device name.
        /// </summary>
        public bool IsEditing
        {
            get => _isEditing;
            set => Set(ref _isEditing, value);
        }

        private bool _displayUserValidation;

        public bool DisplayUserValidation
        {
            get => _displayUserValidation;
            set => Set(ref _displayUserValidation, value);
        }

        private bool _displayAskMove;

        public bool DisplayAskMove
        {
            get => _displayAskMove;
            set => Set(ref _displayAskMove, value);
        }

        private bool _displayState = true;

        /// <summary>
        /// The frequency and the process state are shown while the device asks for nothing.
        /// </summary>
        public bool DisplayState
        {
            get => _displayState;
            set => Set(ref _displayState, value);
        }

        /// <summary>
        /// During the three MM2000 steps, unless the magnetizer is in MANUAL state, the button waits for the watch
        /// placement; otherwise it is enabled.
        /// </summary>
        public bool IsDoneButtonEnable
        {
            get
            {
                if (Device?.CurrentOperation is MM2000Demag || Device?.CurrentOperation is MM2000Magnetization
                    || Device?.CurrentOperation is MM2000MagnetizedMeasure)
                {
                    if (AccuracyVm?.MM2000ViewModel?.MM2000Module?.State != MagnetizerStates.Manual)
                    {
                        return Device?.RequiresWatchPlacement ?? false;
                    }
                }
                return true;
            }
        }

        private ICommand _changePositionCommand;

        public ICommand ChangePositionCommand => _changePositionCommand ??= new AsyncRelayCommand(ChangePosition);

        private static void OnDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DeviceOverviewControl)d;
            control.OnPropertyChanged(nameof(Device));
            control.OnPropertyChanged(nameof(IsDoneButtonEnable));
        }

        private static void OnRequestChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DeviceOverviewControl)d;
            control.DisplayUserValidation = control.RequiresUserValidation;
            control.DisplayAskMove = control.RequiresPositionChange;
            control.DisplayState = !control.RequiresUserValidation && !control.RequiresPositionChange;
            control.OnPropertyChanged(nameof(IsDoneButtonEnable));
        }

        /// <summary>
        /// Confirms that the watch stands in the required position: records that orientation, resumes the
        /// measurement and clears the requests, as the details page does.
        /// </summary>
        private async Task ChangePosition()
        {
            var device = Device;
            if (device == null)
            {
                return;
            }

            if (device.RequiresUserValidation
                && (device.CurrentOperation is MM2000Demag || device.CurrentOperation is MM2000Magnetization || device.CurrentOperation is MM2000MagnetizedMeasure)
                && AccuracyVm?.MM2000ViewModel?.MM2000Module?.State == MagnetizerStates.Manual)
            {
                return;
            }

            device.Orientation = new DeviceOrientation(PositionUtils.GetAlpha(device.RequiredPosition), PositionUtils.GetBeta(device.RequiredPosition), device.RequiredPosition);

            await Ioc.Default.GetRequiredService<IH2iService>().SendMeasurementPause(device.SerialNumber, false);
            device.RequiresPositionChange = false;
            device.RequiresWatchPlacement = false;
            device.RequiresUserValidation = false;
            device.MoveToText = "";
            if (device.CurrentOperation is MM2000Operation operation)
            {
                operation.RequireUserValidation = false;
                operation.Delay = device.CurrentParameterSet.StabilizationTime + device.CurrentParameterSet.IntegrationTime + 3;
                await Ioc.Default.GetRequiredService<ISettingsService>().SetAsync(SettingsItems.MagnetizedDeviceSerial, device.SerialNumber);
            }
        }

        private async void MenuFlyoutItem_Open_Click(object sender, RoutedEventArgs e)
        {
            await TryOpenAndRestorePosition(false);
        }

        /// <summary>
        /// Moves the device out of the page's grid into a tile of its own window. With restorePosition the
        /// window takes the placement saved when it was last closed.
        /// </summary>
        public async Task TryOpenAndRestorePosition(bool restorePosition)
        {
            var device = Device;
            if (device == null)
            {
                return;
            }

            var settings = Ioc.Default.GetRequiredService<ISettingsService>();
            var key = $"{SettingsItems.DeviceAppWindowInfos}_{device.SerialNumber}";
            var accuracyVm = AccuracyVm;
            try
            {
                accuracyVm?.Devices.Remove(device);
                device.IsVisible = false;

                var newWindow = await AppWindow.TryCreateAsync();
                var flyingControl = new DeviceOverviewControl { Device = device, AccuracyVm = accuracyVm, Command = Command };
                ElementCompositionPreview.SetAppWindowContent(newWindow, flyingControl);
                newWindow.Title = device.Name ?? device.SerialNumber;

                if (restorePosition)
                {
                    var infos = await Json.ToObjectWithTypeNameHandlingAsync<AppWindowInfos>(await settings.GetOrAsync(key, ""));
                    if (infos != null)
                    {
                        newWindow.RequestMoveRelativeToDisplayRegion(newWindow.GetPlacement().DisplayRegion, new Windows.Foundation.Point(infos.X, infos.Y));
                        newWindow.RequestSize(new Size(infos.Width, infos.Height));
                    }
                }

                newWindow.Closed += async (s, args) =>
                {
                    var placement = s.GetPlacement();
                    var closedInfos = new AppWindowInfos
                    {
                        AutoClosed = args.Reason != AppWindowClosedReason.UserInitiated,
                        X = placement.Offset.X,
                        Y = placement.Offset.Y,
                        Width = placement.Size.Width,
                        Height = placement.Size.Height
                    };
                    await settings.SetAsync(key, await Json.StringifyWithTypeNameHandlingAsync(closedInfos));
                    FlyingDeviceHelper.FlyingControls.Remove(flyingControl);
                    device.IsVisible = true;
                    flyingControl.AccuracyVm?.Devices.Add(device);
                };
                FlyingDeviceHelper.FlyingControls.Add(flyingControl);
                await newWindow.TryShowAsync();
                await settings.SetAsync(key, await Json.StringifyWithTypeNameHandlingAsync(new AppWindowInfos { AutoClosed = true }));
            }
            catch (Exception)
            {
                device.IsVisible = true;
            }
        }

        private void Set<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return;
            }

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
