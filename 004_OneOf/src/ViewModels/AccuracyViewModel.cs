/*
 * Drives the accuracy screen. It keeps an ordered list of connected acoustic devices plus an
 * optional MM2000 module, and turns the user's selection into packets, scripts, dialogs, saves,
 * exports and print jobs. SelectedDevices is the shared state that almost every command reads.
 * Acoustic paths go through GetDeviceSelection, which keeps only AccousticDevice entries, while
 * MM2000 paths check the same collection for an MM2000Module and hand off to MM2000ViewModel.
 * Connection, sequence, measurement and parameter messages all end in UpdateButtons, which
 * recomputes the start, stop and demag flags from the selection. LoadData has to run first so
 * parameter sets and the device order exist, and SetPrinterHelper has to run before any label or
 * report is printed.
 */
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using OneOf.Components;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using OneOf.Views.Printing;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Graphics.Printing;
using Windows.Media.Capture;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Printing;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.UI;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;
using Windows.Foundation;
using OxyPlot;
using OxyPlot.Axes;
using System.Text;
using Windows.Devices.Enumeration;
using ESC_POS_USB_NET.Printer;
using OneOf.Core.Models.Sequences;
using InfoBarSeverity = Microsoft.UI.Xaml.Controls.InfoBarSeverity;

namespace OneOf.ViewModels
{
    /// <summary>
    /// As an ObservableRecipient, the Receive handlers below are registered with the Messenger when
    /// IsActive becomes true and unregistered when it becomes false, so messages sent while the
    /// screen is inactive are not seen here.
    /// </summary>
    public class AccuracyViewModel : ObservableRecipient, IRecipient<DeviceConnectionChangedMessage>, IRecipient<SequenceStateChangedMessage>, IRecipient<MeasurementStateChangedMessage>,
        IRecipient<ParameterSetUpdatedForVisualUpdate>, IRecipient<MM2000DetectedMessage>, IRecipient<MM2000ParameterChanged>
    {
        /// <summary>
        /// All services are resolved while the object is being constructed, so the Ioc container
        /// must be configured before this view model is created; GetRequiredService throws if a
        /// service is missing.
        /// </summary>
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
        private readonly IMeasurementService _measurementService = Ioc.Default.GetRequiredService<IMeasurementService>();
        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();
        private readonly IFileService _fileService = Ioc.Default.GetRequiredService<IFileService>();
        private readonly IMeasurementRepository _measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();

        /// <summary>
        /// Stays null until SetPrinterHelper is called; PrintLabel and PrintReport call it
        /// directly.
        /// </summary>
        private PrintHelper _printHelper;

        /// <summary>
        /// Created inline so that it exists before the constructor runs; Cleanup later sets it to
        /// null.
        /// </summary>
        public ParametersBarViewModel ParametersBarViewModel { get; private set; } = new ParametersBarViewModel();

        /// <summary>
        /// Registered in the constructor and unregistered in Cleanup, so its data registration
        /// lasts as long as this view model.
        /// </summary>
        public MM2000ViewModel MM2000ViewModel { get; private set; } = new MM2000ViewModel();

        public AccuracyViewModel()
        {
            // Both collections must exist before anything else reads them, because the getters and
            // UpdateButtons use them without creating them.
            Devices = new ObservableCollection<Device>();
            SelectedDevices = new ObservableCollection<Device>();
            // Goes through the property setter, so the value just read is written back to settings
            // once at startup.
            ZoomValue = _settings.GetOr(SettingsItems.ZoomValue, 1.0);

            // Register and RegisterData are called in this order here;
            // Receive(MM2000DetectedMessage) calls RegisterData again after swapping in a newly
            // found module.
            MM2000ViewModel.Register();
            MM2000ViewModel.RegisterData();
        }


        double _zoomValue = 1;
        public double ZoomValue
        {
            get => _zoomValue;
            // Every assignment is persisted, even one that SetProperty finds unchanged. SetAsync
            // is not awaited, so the setter returns before the settings write completes.
            set { SetProperty(ref _zoomValue, value); _settings.SetAsync(SettingsItems.ZoomValue, value); }
        }

        /// <summary>
        /// True only when exactly one device is selected and that device is an MM2000Module; two
        /// selected modules give false. Bindings are told to re-read it only when the
        /// SelectedDevices property itself is replaced, not when items are added to or removed from
        /// the collection.
        /// </summary>
        public bool DisplayMM2000ParameeterBar
        {
            get 
            {
                if (SelectedDevices != null && SelectedDevices.Count == 1)
                {
                    return SelectedDevices.All(x => x is MM2000Module);
                }
                return false;
            }
        }


        /// <summary>
        /// Shows the demag action; set only by UpdateButtons when at least one selected device
        /// supports demag with orientation.
        /// </summary>
        bool _isDemagVisible;
        public bool IsDemagVisible
        {
            get { return _isDemagVisible; }
            set { SetProperty(ref _isDemagVisible, value); }
        }

        bool _isParametersPaneOpen;
        public bool IsParametersPaneOpen
        {
            get { return _isParametersPaneOpen; }
            set { SetProperty(ref _isParametersPaneOpen, value); }
        }

        bool _isDetailsViewOpen;
        public bool IsDetailsViewOpen
        {
            get { return _isDetailsViewOpen; }
            set { SetProperty(ref _isDetailsViewOpen, value); }
        }

        /// <summary>
        /// This flag and the three that follow are written only by UpdateButtons, and the XAML
        /// binds the start and stop buttons to them.
        /// </summary>
        bool _isMeasurementStartable = false;
        public bool IsMeasurementStartable
        {
            get { return _isMeasurementStartable; }
            set { SetProperty(ref _isMeasurementStartable, value); }
        }

        bool _isMeasurementStoppable = false;
        public bool IsMeasurementStoppable
        {
            get { return _isMeasurementStoppable; }
            set { SetProperty(ref _isMeasurementStoppable, value); }
        }

        bool _isSequenceStartable = false;
        public bool IsSequenceStartable
        {
            get { return _isSequenceStartable; }
            set { SetProperty(ref _isSequenceStartable, value); }
        }

        bool _isSequenceStoppable = false;
        public bool IsSequenceStoppable
        {
            get { return _isSequenceStoppable; }
            set { SetProperty(ref _isSequenceStoppable, value); }
        }

        /// <summary>
        /// Counts every selected entry, MM2000 module included, whereas the print commands later
        /// keep only idle acoustic devices that hold a measurement.
        /// </summary>
        public bool IsMeasurePrintable => SelectedDevices.Count() > 0;

        ObservableCollection<Device> _devices;
        public ObservableCollection<Device> Devices
        {
            get { return _devices; }
            set
            {
                // broadcast: true also sends a PropertyChangedMessage carrying the old and new
                // collection through the Messenger. ActionnableDevices is raised as well because
                // bindings may read it instead of Devices.
                SetProperty(ref _devices, value, broadcast: true);
                OnPropertyChanged(nameof(ActionnableDevices));
            }
        }

        ObservableCollection<Device> _selectedDevices;
        public ObservableCollection<Device> SelectedDevices
        {
            get { return _selectedDevices; }
            set
            {
                // Replacing the selection collection raises every property derived from it, so
                // bindings on those properties re-read their values.
                SetProperty(ref _selectedDevices, value, broadcast: true);
                OnPropertyChanged(nameof(ActionnableDevices));
                OnPropertyChanged(nameof(IsMeasurePrintable));
                OnPropertyChanged(nameof(DisplayMM2000ParameeterBar));
            }
        }

        public void SetPrinterHelper(PrintHelper printHelper)
        {
            // The print helper belongs to the view and is injected here; ClearPages,
            // PreparePrintContent and ShowPrintUIAsync all run on this instance.
            _printHelper = printHelper;
        }

        /// <summary>
        /// An alias that returns the same instance as SelectedDevices; raising a change for it
        /// makes bindings re-read the current selection.
        /// </summary>
        public ObservableCollection<Device> ActionnableDevices => SelectedDevices;

        RelayCommand _closeDetailViewCommand;
        /// <summary>
        /// Each command is created on first access through ??=, so a property always returns the
        /// same command instance afterwards.
        /// </summary>
        public ICommand CloseDetailsViewCommand => _closeDetailViewCommand ??= new RelayCommand(CloseDetailsView);

        AsyncRelayCommand _loadDataCommand;
        public IAsyncRelayCommand LoadDataCommand => _loadDataCommand ??= new AsyncRelayCommand(LoadData);

        AsyncRelayCommand _startSequenceCommand;
        /// <summary>
        /// AsyncRelayCommand awaits StartSequence, so an exception thrown inside it, for example
        /// from SendScript, surfaces through the command's task.
        /// </summary>
        public IAsyncRelayCommand StartSequenceCommand => _startSequenceCommand ??= new AsyncRelayCommand(StartSequence);

        AsyncRelayCommand _saveMeasurementCommand;
        public IAsyncRelayCommand SaveMeasurementCommand => _saveMeasurementCommand ??= new AsyncRelayCommand(SaveMeasurement);

        AsyncRelayCommand _demagCommand;
        public IAsyncRelayCommand DemagCommand => _demagCommand ??= new AsyncRelayCommand(Demag);

        AsyncRelayCommand _printLabelMeasurementCommand;
        public IAsyncRelayCommand PrintLabelMeasurementCommand => _printLabelMeasurementCommand ??= new AsyncRelayCommand(PrintLabel);

        AsyncRelayCommand _printReportMeasurementCommand;
        public IAsyncRelayCommand PrintReportMeasurementCommand => _printReportMeasurementCommand ??= new AsyncRelayCommand(PrintReport);

        AsyncRelayCommand _csvExportCommand;
        public IAsyncRelayCommand CsvExportCommand => _csvExportCommand ??= new AsyncRelayCommand(ExportAsCsv);

        AsyncRelayCommand _printTicketMeasurementCommand;
        public IAsyncRelayCommand PrintTicketMeasurementCommand => _printTicketMeasurementCommand ??= new AsyncRelayCommand(PrintTicket);

        RelayCommand<AccousticDevice> _navigateToDetailCommand;
        /// <summary>
        /// Receives the device from the command parameter of the item that was clicked.
        /// </summary>
        public ICommand NavigateToDetailsCommand => _navigateToDetailCommand ??= new RelayCommand<AccousticDevice>(NavigateToDetails);

        RelayCommand _stopSequenceCommand;
        /// <summary>
        /// StopSequence and StopMeasurement are async void methods, so these commands return at
        /// their first await and have no task to track.
        /// </summary>
        public ICommand StopSequenceCommand => _stopSequenceCommand ??= new RelayCommand(StopSequence);
        RelayCommand _stopMeasurementCommand;
        public ICommand StopMeasurementCommand => _stopMeasurementCommand ??= new RelayCommand(StopMeasurement);

        RelayCommand _startMeasurementCommand;
        /// <summary>
        /// StartMeasurement is synchronous and returns as soon as every start request has been
        /// issued.
        /// </summary>
        public ICommand StartMeasurementCommand => _startMeasurementCommand ??= new RelayCommand(StartMeasurement);


        AsyncRelayCommand _h0H24Command;
        public IAsyncRelayCommand H0H24Command => _h0H24Command ??= new AsyncRelayCommand(H0H24);

        AsyncRelayCommand _nIHSCommand;
        public IAsyncRelayCommand NIHSCommand => _nIHSCommand ??= new AsyncRelayCommand(NIHS);

        [DllImport("NationalInstruments.DAQmx.dll")]
        public static extern Int32 GetMyNumber();

        AsyncRelayCommand<AccousticDevice> _toggleTicTocCommand;
        /// <summary>
        /// The generic parameter lets the binding pass the device whose tic-toc switch changed.
        /// </summary>
        public IAsyncRelayCommand ToggleTicTocCommand => _toggleTicTocCommand ??= new AsyncRelayCommand<AccousticDevice>(ToggleTicToc);



        AsyncRelayCommand _createParameterCopyCommand;
        public IAsyncRelayCommand CreateParameterCopyCommand => _createParameterCopyCommand ??= new AsyncRelayCommand(CreateParameterCopy);

        /// <summary>
        /// A null or empty name is ignored, so ParametersBarViewModel is never asked to load a set
        /// without a name.
        /// </summary>
        public void TryLoadParameterSet(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                return;
            }
            ParametersBarViewModel.TryLoadParameterSet(parameterName);
        }

        /// <summary>
        /// Each flag is an OR over the selected acoustic devices, so a button is enabled if at
        /// least one device allows the action. For example, with one idle device and one device
        /// measuring outside a sequence, both start and stop measurement are enabled. With an empty
        /// selection every flag stays false.
        /// </summary>
        public void UpdateButtons()
        {
            IEnumerable<AccousticDevice> orientedActionnableDevices = GetDeviceSelection();
            bool measureStartable = false;
            bool measureStoppable = false;

            bool sequenceStartable = false;
            bool sequenceStoppable = false;

            bool demag = false;
            foreach (AccousticDevice d in orientedActionnableDevices)
            {
                // A device that is running a sequence cannot have its measurement stopped here;
                // the sequence has to be stopped through StopSequence instead.
                measureStartable |= !d.IsWorking;
                measureStoppable |= d.IsWorking && !d.IsSequenceRunning;
                // CurrentParameterSet is read without a null check, so every selected acoustic
                // device is expected to have a parameter set by the time this runs.
                bool parameterSetHasNoSequence = d.CurrentParameterSet.Sequence == null;

                // A sequence can start only on a device that is not already running one and whose
                // parameter set names a sequence.
                sequenceStartable |= !(d.IsSequenceRunning || parameterSetHasNoSequence);
                sequenceStoppable |= d.IsSequenceRunning && !parameterSetHasNoSequence;

                demag |= d.DemagCapability == DemagCapability.Present;
            }

            // The MM2000 rules are applied only when a module is attached to MM2000ViewModel and
            // the selection contains an MM2000Module.
            if (MM2000ViewModel != null && MM2000ViewModel.MM2000Module != null)
            {
                if (SelectedDevices.Any(x => x is MM2000Module))
                {
                    // The module can start a sequence when its parameter set names one, its
                    // current measurement is not running (or it has none) and its state is
                    // Connected.
                    sequenceStartable |= MM2000ViewModel.MM2000Module.CurrentParameterSet?.Sequence != null && MM2000ViewModel.MM2000Module.CurrentMeasurement?.IsRunning != true && MM2000ViewModel?.MM2000Module?.State == MagnetizerStates.Ready;

                    sequenceStoppable |= MM2000ViewModel.MM2000Module.CurrentMeasurement?.IsRunning ?? false;
                }
            }
            


            // The results are assigned only after the loop, so each property raises
            // PropertyChanged at most once per call and only when its value actually changes.
            IsMeasurementStartable = measureStartable;
            IsMeasurementStoppable = measureStoppable;

            IsSequenceStartable = sequenceStartable;
            IsSequenceStoppable = sequenceStoppable;

            IsDemagVisible = demag;
        }

        /// <summary>
        /// Works in two passes over the selected acoustic devices that are not running a sequence.
        /// The first pass builds one packet batch: TopOrTop180 devices get a pause and FullPosition
        /// devices get target angles. The second pass handles the devices that cannot move
        /// themselves. A TopOrTop180 device is therefore paused in the first pass and then asked
        /// for a manual move in the second.
        /// </summary>
        public async Task MoveTo(DevicePosition pos)
        {
            List<BasePacket> beta = new();
            foreach (AccousticDevice d in GetDeviceSelection(d => d.MovementCapability != MovementCapability.Detection && !d.IsSequenceRunning))
            {
                MovementCapability capa = d.MovementCapability;
                switch (capa)
                {
                    case MovementCapability.None:
                        beta.Add(new PacketMeasurementPause { SerialNumber = d.SerialNumber, Value = true });
                        break;
                    case MovementCapability.Full:
                        // For a watch mounted dial up the requested position is used as given;
                        // otherwise it is first mapped through GetInvertedDialUpPosition. When
                        // either angle resolves to null, no packet is added and that device keeps
                        // its current position.
                        if (d.IsWatchDialUp)
                        {
                            int? alpha = PositionUtils.GetAlpha(pos), beta1 = PositionUtils.GetBeta(pos);
                            if (alpha.HasValue && beta1.HasValue)
                            {
                                beta.Add(new PacketPosition { SerialNumber = d.SerialNumber, Alpha = alpha.GetValueOrDefault(), Beta = beta1.GetValueOrDefault() });
                            }
                        }
                        else
                        {
                            DevicePosition devicePosition = PositionUtils.GetInvertedDialUpPosition(pos);
                            int? alpha = PositionUtils.GetAlpha(devicePosition), beta1 = PositionUtils.GetBeta(devicePosition);
                            if (alpha.HasValue && beta1.HasValue)
                            {
                                beta.Add(new PacketPosition { SerialNumber = d.SerialNumber, Alpha = alpha.GetValueOrDefault(), Beta = beta1.GetValueOrDefault() });
                            }
                        }
                        break;
                }
            }
            // The batch is sent even when it is empty, for example when no selected device matches
            // the filter.
            await _nativeService.SendBatch(beta);

            // The list is reused for the second pass only after the first batch has been awaited.
            beta.Clear();
            foreach (AccousticDevice d in GetDeviceSelection(d => d.MovementCapability != MovementCapability.Full && !d.IsSequenceRunning))
            {
                MovementCapability capa = d.MovementCapability;
                switch (capa)
                {
                    case MovementCapability.None:
                        // These flags mark the device as waiting for the user to move it and
                        // confirm, and MoveToText supplies the localized position for the status
                        // bar.
                        d.RequiresPositionChange = true;
                        d.RequiredPosition = pos;
                        d.RequiresUserValidation = true;

                        string formattedPos = ResourceExtensions.GetLocalized(d.RequiredPosition);
                        d.MoveToText = string.Format(ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_MoveTo"), formattedPos);
                        break;

                    case MovementCapability.Detection:
                        {
                            // Awaited inside the loop, so DialUp devices are prompted one after
                            // another: the next dialog opens only after the previous device
                            // reached its position or the user cancelled.
                            await AskMoveDevice(d, pos);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// On OK, the device orientation is set from the angles and position that PositionUtils
        /// gives for pos; on any other result the orientation is left unchanged. The dialog result
        /// is returned to the caller.
        /// </summary>
        private async Task<ContentDialogResult> AskMoveWatch(AccousticDevice device, DevicePosition pos)
        {
            ContentDialog dialog = new ContentDialog
            {
                Title = "Move the watch",
                Content = string.Format("Please move the watch on {0} ({1}) in the {2} position and click OK to continue.", device.Name, device.SerialNumber, pos),
                PrimaryButtonText = ResourceExtensions.GetLocalized("Dialog_Ok"),
                CloseButtonText = ResourceExtensions.GetLocalized("Cancel")
            };
            dialog.RequestedTheme = ThemeSelectorService.Theme;
            ContentDialogResult result = await dialog.ShowAsync();

            if (result == ContentDialogResult.Primary)
            {
                device.Orientation = new Core.Helpers.DeviceOrientation(PositionUtils.GetAlpha(pos), PositionUtils.GetBeta(pos), pos);
            }
            return result;
        }

        /// <summary>
        /// The dialog has no OK button because it closes by itself. Every 50 ms the loop checks
        /// whether the device reports the requested position or the user has dismissed the dialog.
        /// If the device reaches the position after about 1.2 s, the loop polls about 24 times and
        /// then cancels and hides the dialog. Both endings return nothing, so the caller cannot
        /// tell a cancel from a completed move.
        /// </summary>
        private async Task AskMoveDevice(AccousticDevice device, DevicePosition pos)
        {
            ContentDialog dialog = new ContentDialog
            {
                Title = "Move the watch",
                Content = "Please move the device " + device.Name + " (" + device.SerialNumber + ") in the " + ResourceExtensions.GetLocalized(pos) + " position.",
                CloseButtonText = ResourceExtensions.GetLocalized("Cancel")
            };
            dialog.RequestedTheme = ThemeSelectorService.Theme;

            Windows.Foundation.IAsyncOperation<ContentDialogResult> dialogAwaiter = dialog.ShowAsync();
            while (dialogAwaiter.Status != Windows.Foundation.AsyncStatus.Completed && device.Orientation.DevicePosition != pos)
            {
                await Task.Delay(50);
            }
            // When the dialog is still open, the device reached the position, so the pending
            // ShowAsync operation is cancelled before the dialog is hidden.
            if ((dialogAwaiter.Status != Windows.Foundation.AsyncStatus.Completed))
            {
                dialogAwaiter.Cancel();
            }

            dialog.Hide();
        }

        /// <summary>
        /// Names and serial numbers are joined separately into two placeholders. Devices A (123)
        /// and B (456) give "A, B" and "123, 456". Only the primary button counts as consent to
        /// stop.
        /// </summary>
        private async Task<ContentDialogResult> AskMeasurementStop(IEnumerable<AccousticDevice> devices)
        {
            ContentDialog dialog = new()
            {
                Title = ResourceExtensions.GetLocalized("Dialog_StopMeasurement"),
                Content = string.Format(ResourceExtensions.GetLocalized("Dialog_StopMeasurement_Content"), string.Join(", ", devices.Select(d => d.Name)), string.Join(", ", devices.Select(d => d.SerialNumber))),
                PrimaryButtonText = ResourceExtensions.GetLocalized("Dialog_Ok"),
                CloseButtonText = ResourceExtensions.GetLocalized("Dialog_Cancel"),
                RequestedTheme = ThemeSelectorService.Theme,
            };

            return await dialog.ShowAsync();
        }

        /// <summary>
        /// The order matters: parameter sets load first, then the device list is rebuilt, and only
        /// then does UpdateButtons read each device's parameter set and sequence.
        /// </summary>
        private async Task LoadData()
        {
            await ParametersBarViewModel.LoadData();
            await ResetDevicePosition();
            UpdateButtons();
        }


        /// <summary>
        /// Runs as async void. A newly connected device is marked NeedOpenCheck and inserted at its
        /// saved place. Any other state removes it from the list, using the collection's own
        /// equality. The button flags are refreshed only after the insertion await completes.
        /// </summary>
        public async void Receive(DeviceConnectionChangedMessage message)
        {
            if (message.State == DeviceConnectionState.Connected)
            {
                message.Device.NeedOpenCheck = true;
                await InsertDeviceAtRightPosition(message.Device);
            }
            else
            {
                Devices.Remove(message.Device);
            }

            OnPropertyChanged(nameof(ActionnableDevices));
            UpdateButtons();
        }

        /// <summary>
        /// Rebuilds the list from scratch so it follows the saved order. The loop walks a ToArray
        /// snapshot of the service's devices, and the MM2000 module is added last, and only when
        /// ModuleFound is set.
        /// </summary>
        public async Task ResetDevicePosition()
        {
            Devices.Clear();
            IEnumerable<AccousticDevice> oldDevices = _nativeService.GetDevices();

            foreach (AccousticDevice device in oldDevices.ToArray())
            {
                await InsertDeviceAtRightPosition(device);
            }

            if (_nativeService.MM2000Module != null && _nativeService.MM2000Module.ModuleFound)
            {
                await InsertDeviceAtRightPosition(_nativeService.MM2000Module);
            }

            UpdateButtons();
        }

        /// <summary>
        /// Each device has a saved index stored under DevicePreferedIndex plus "_" plus its serial
        /// number, or plus "_mm2000" for the module; -1 means no index. A device with no index, or
        /// an empty list, is appended. Otherwise the device goes before the first item whose saved
        /// index is greater than or equal to its own. For example, with [A(2), B(-1), C(5)] and a
        /// new D(3), the result is [A, B, D, C]. Invisible devices are never added.
        /// </summary>
        public async Task InsertDeviceAtRightPosition(Device device)
        {
            if (device.IsVisible)
            {
                int devicePreferedIndex = await _settings.GetOrNonNullableAsync<int>($"{SettingsItems.DevicePreferedIndex}_{(device is AccousticDevice ? ((AccousticDevice)device).SerialNumber : "mm2000")}", -1);
                if (devicePreferedIndex == -1 || Devices.Count == 0)
                {
                    // The SerialNumber check keeps one entry per device when a connection message
                    // and a list rebuild insert the same device.
                    if (!Devices.Any(x => x.SerialNumber == device.SerialNumber))
                    {
                        Devices.Add(device);
                    }
                }
                else
                {
                    for (int i = 0; i < Devices.Count; i++)
                    {
                        int itemPreferedIndex = await _settings.GetOrNonNullableAsync<int>($"{SettingsItems.DevicePreferedIndex}_{(Devices[i] is AccousticDevice ? ((AccousticDevice)Devices[i]).SerialNumber : "mm2000")}", -1);
                        // When two indexes are equal, the newcomer goes before the existing item.
                        // An item without a saved index reads -1, so a device with an index of 0
                        // or more is never inserted in front of it.
                        if (devicePreferedIndex <= itemPreferedIndex)
                        {
                            if (!Devices.Any(x => x.SerialNumber == device.SerialNumber))
                            {
                                Devices.Insert(i, device);
                                // Devices is raised only on this insert path; the Add calls rely
                                // on the collection's own change events.
                                OnPropertyChanged(nameof(Devices));
                            }

                            return;
                        }
                    }
                    if (!Devices.Any(x => x.SerialNumber == device.SerialNumber))
                    {
                        Devices.Add(device);
                    }
                }
            }
        }

        /// <summary>
        /// Sequence and measurement state changes only alter which buttons are enabled, so both
        /// handlers just recompute the flags.
        /// </summary>
        public void Receive(SequenceStateChangedMessage message)
        {
            UpdateButtons();
        }

        public void Receive(MeasurementStateChangedMessage message)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Raises ActionnableDevices so bindings re-read the selection after its contents change.
        /// </summary>
        void OnSelectionChanged(object s, NotifyCollectionChangedEventArgs cce)
        {
            OnPropertyChanged(nameof(ActionnableDevices));
        }


        /// <summary>
        /// Keeps only AccousticDevice entries, so an MM2000Module is never part of the result. The
        /// returned sequence is lazy: each Count() or foreach reads SelectedDevices again and
        /// applies the predicate at that moment.
        /// </summary>
        private IEnumerable<AccousticDevice> GetDeviceSelection(Func<AccousticDevice, bool> predicate = null)
        {
            IEnumerable<AccousticDevice> deviceSelection = SelectedDevices.OfType<AccousticDevice>();
            if (deviceSelection.Count() == 0)
            {
                return Enumerable.Empty<AccousticDevice>();
            }
            else if (predicate != null)
            {
                return deviceSelection.Where(predicate);
            }
            return deviceSelection;
        }

        /// <summary>
        /// Only devices that can demagnetize with orientation receive a packet, all in one batch.
        /// The success dialog appears after the fixed delay in every case, including when the
        /// packet list is empty.
        /// </summary>
        private async Task Demag()
        {
            List<BasePacket> packets = new();

            foreach (AccousticDevice device in GetDeviceSelection(d => d.DemagCapability == DemagCapability.Present))
            {
                packets.Add(new PacketDemag { SerialNumber = device.SerialNumber });
            }
            await _nativeService.SendBatch(packets);
            //Give some time for the packets to be sent
            await Task.Delay(5000);

            ContentDialog dialog = new ContentDialog
            {
                Title = ResourceExtensions.GetLocalized("Dialog_Demag_Success_Title"),
                Content = ResourceExtensions.GetLocalized("Dialog_Demag_Success_Message"),
                PrimaryButtonText = ResourceExtensions.GetLocalized("Dialog_Ok")
            };
            dialog.RequestedTheme = ThemeSelectorService.Theme;
            await dialog.ShowAsync();
        }

        /// <summary>
        /// The MM2000 module is started first, when it is selected and ready. The acoustic devices
        /// that are not already in a sequence follow. If any of them is measuring with a sequence
        /// configured, the user must confirm a stop. Declining returns before any acoustic device
        /// starts, although the module may already be running. Each acoustic start loads the full
        /// sequence inside one database scope, checks it, resets the device, then sends the
        /// measurement start followed by the script.
        /// </summary>
        private async Task StartSequence()
        {

            if (SelectedDevices != null && SelectedDevices.Count > 0)
            {
                if (SelectedDevices.Any(x => x is MM2000Module))
                {
                    // All three conditions come from the module: not running, a sequence in its
                    // parameter set, and the Connected state. Otherwise the module part is skipped
                    // without a message.
                    if (MM2000ViewModel?.MM2000Module?.IsRunning == false && MM2000ViewModel?.MM2000Module?.CurrentParameterSet?.Sequence != null && MM2000ViewModel?.MM2000Module?.State == MagnetizerStates.Ready)
                    {
                        await MM2000ViewModel.StartSequence();
                        UpdateButtons();
                    }
                }
                
            
                // A device that is already running a sequence is excluded, so starting again does
                // not restart its script.
                IEnumerable<AccousticDevice> devices = GetDeviceSelection(d => !d.IsSequenceRunning);
                if (devices.Any(x => x.IsWorking && x.CurrentParameterSet?.Sequence != null))
                {
                    ContentDialogResult result = await AskMeasurementStop(devices);
                    if (result != ContentDialogResult.Primary)
                    {
                        return;
                    }
                }

                using (var scope = _dbContextScopeFactory.Create())
                {
                    foreach (AccousticDevice device in devices)
                    {
                        if (device.CurrentParameterSet?.Sequence != null)
                        {
                            int? sequenceId = device.CurrentParameterSet.Sequence.Id;

                            Sequence sequence = await _sequenceRepository.GetFullByIdAsync(sequenceId);

                            if (sequence != null)
                            {
                                // A sequence written for another device type is refused for that
                                // device with an error InfoBar shown for 5 seconds; the remaining
                                // devices are still processed.
                                if (sequence.DeviceType != device.Type)
                                {
                                    InfoBarMessage impossibleToStartSequence = new InfoBarMessage(
                                            ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_Sequence_Title"),
                                            string.Format(ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_Sequence_Message"), device.Name, device.SerialNumber, device.Type, sequence.DeviceType),
                                            InfoBarSeverity.Error,
                                            5);

                                    this.Messenger.Send(impossibleToStartSequence);
                                    continue;
                                }
                                else if (!VersionHelper.IsMM2000)
                                {
                                    if (sequence.ContainsMM2000Operation())
                                    {
                                        InfoBarMessage impossibleToStartMM2000sequence = new InfoBarMessage(
                                            ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_MM2000_Sequence_Title"),
                                            string.Format(ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_MM2000_Sequence_Message")),
                                            InfoBarSeverity.Error,
                                            5);

                                        this.Messenger.Send(impossibleToStartMM2000sequence);

                                        continue;
                                    }
                                }

                                // A measuring device is stopped and reset locally before the new
                                // start is sent. No SendMeasurementStop packet is sent here,
                                // unlike StopMeasurement.
                                if (device.IsWorking)
                                {
                                    device.StopMeasurement();
                                    device.ResetMeasurement();
                                }

                                device.SequenceMeasurements.Clear();
                                await _nativeService.SendMeasurementStart(device.SerialNumber);
                                device.IsSequence = true;
                                device.SequenceId = sequenceId;
                                device.SequenceName = sequence.Name;

                                // Assigning null first makes the second assignment a change, so a
                                // setter that ignores equal values still reacts when the same
                                // sequence object is set again.
                                device.CurrentSequence = null;
                                device.CurrentSequence = sequence;

                                // The script depends on whether the watch is mounted dial up. The
                                // full text is logged only at Debug level, and the Info line names
                                // the sequence and device.
                                string scriptString = sequence.ToScript(device.IsWatchDialUp);
                                _logger.Info("Sending script for " + sequence.Name + " to " + device.SerialNumber);
                                _logger.Debug(scriptString);
                                try
                                {
                                    await _nativeService.SendScript(device.SerialNumber, scriptString);
                                }
                                catch (Exception)
                                {
                                    // An exception from SendScript propagates out of the loop, so
                                    // the devices after the failing one are not started, and the
                                    // command's task is faulted.
                                    throw;
                                }
                            }
                                
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With the module selected, its measurement is stopped before its sequence, and the flags
        /// are refreshed. Each acoustic device running a sequence then has its script killed. A
        /// separate MM2000 kill request is sent when the device's current operation is an
        /// MM2000Operation.
        /// </summary>
        private async void StopSequence()
        {
            if (SelectedDevices != null && SelectedDevices.Count > 0)
            {
                if (SelectedDevices.Any(x => x is MM2000Module))
                {
                    await MM2000ViewModel.StopMeasurement();
                    await MM2000ViewModel.StopSequence();
                    UpdateButtons();
                }
                IEnumerable<AccousticDevice> devices = GetDeviceSelection(d => d.IsSequenceRunning);
                foreach (AccousticDevice device in devices)
                {
                    _logger.Info("Killing script on " + device.SerialNumber);
                    await _nativeService.KillScript(device.SerialNumber);
                    if (device.CurrentOperation is MM2000Operation)
                    {
                        await _nativeService.SendKillMM2000Sequence();
                    }
                }
            }
        }

        /// <summary>
        /// For each measuring device the stop packet is sent first, then the local state is
        /// stopped, and finally the device is asked to return to its default position. The devices
        /// are handled one after another.
        /// </summary>
        private async void StopMeasurement()
        {
            IEnumerable<AccousticDevice> measuringDevices = GetDeviceSelection(d => d.IsWorking);
            foreach (AccousticDevice device in measuringDevices)
            {
                _logger.Info("Stopping measurement on " + device.SerialNumber);
                await _nativeService.SendMeasurementStop(device.SerialNumber);
                device.StopMeasurement();
                await _nativeService.RequestGoToDefaultPosition(device, false);
            }
        }

        /// <summary>
        /// Only idle devices are started. IsSequence is cleared unless a sequence is running, so a
        /// plain measurement is not tagged as part of a sequence. The start requests are not
        /// awaited, so the loop does not wait between devices.
        /// </summary>
        private void StartMeasurement()
        {
            foreach (AccousticDevice device in GetDeviceSelection(d => !d.IsWorking))
            {
                if (!device.IsSequenceRunning)
                {
                    device.IsSequence = false;
                }
                _logger.Info("Starting measurement on " + device.SerialNumber);
                _nativeService.SendMeasurementStart(device.SerialNumber);
            }
        }
        private void CloseDetailsView()
        {
            IsDetailsViewOpen = false;
        }


        /// <summary>
        /// Uses the device's current IsTicTocEnabled value. True enables tic-toc for that device
        /// only, while false disables it on every device, not just this one.
        /// </summary>
        private async Task ToggleTicToc(AccousticDevice device)
        {
            if (device.IsTicTocEnabled)
            {
                await _nativeService.EnableTicToc(device);
            }
            else
            {
                await _nativeService.DisableAllTicToc();
            }
        }

        void NavigateToDetails(AccousticDevice device)
        {
            // The details page receives both the device and this view model in an object array, so
            // it can call back into the same instance.
            NavigationService.Navigate(typeof(DeviceDetailsPage), new object[] { device, this }, null);
        }

        /// <summary>
        /// exportableDevices is a snapshot of the selected acoustic devices, plus the module when
        /// it holds a measurement, and this list is what ManualSave receives. Parameter sets
        /// without a watch are collected once each. If the user picks a watch, it is assigned to
        /// all of those sets and each set is marked changed.
        /// </summary>
        private async Task SaveMeasurement()
        {
            IEnumerable<Device> devicesToSave = GetDeviceSelection();
            List<Device> exportableDevices = devicesToSave.ToList<Device>();

            if (SelectedDevices.Any(x => x is MM2000Module))
            {
                if (MM2000ViewModel?.MM2000Module?.CurrentMeasurement != null)
                {
                    exportableDevices.Add(MM2000ViewModel.MM2000Module);
                }
            }

            // Distinct makes a parameter set shared by several devices count and be updated once.
            // The query is deferred and is evaluated both by Count() and by the foreach.
            IEnumerable<ParameterSet> parameterSetsWithoutWatch = exportableDevices.Select(d => d.CurrentParameterSet).Distinct().Where(p => p.Watch == null);

            if (parameterSetsWithoutWatch.Count() > 0)
            {
                WatchSelectionDialog watchSelectionDialog = new WatchSelectionDialog();
                watchSelectionDialog.RequestedTheme = ThemeSelectorService.Theme;
                await watchSelectionDialog.ShowAsync();

                if (watchSelectionDialog.Result != null)
                {
                    foreach (ParameterSet parameterSet in parameterSetsWithoutWatch)
                    {
                        parameterSet.Watch = watchSelectionDialog.Result;
                        parameterSet.IsChanged = true;
                    }
                }
                else
                {
                    // Without a choice, devicesToSave keeps only devices whose parameter set
                    // already has a watch; it is used only by the AutoSave check below.
                    devicesToSave = devicesToSave.Where(d => d.CurrentParameterSet.Watch != null);
                }
            }

            // The busy overlay is shown only when some device's parameter set has AutoSave turned
            // off. The 50 ms delay lets the UI draw the overlay before the save starts.
            bool emptyParameterSetExist = devicesToSave.Any(x => x.CurrentParameterSet?.AutoSave == false);


            if (emptyParameterSetExist)
            {
                Messenger.Send(new BusyIndicatorChangeState
                {
                    IsBusy = true,
                    UpperText = ResourceExtensions.GetLocalized("BusyIndicator_Saving_Measurements_Main"),
                    LowerText = ResourceExtensions.GetLocalized("BusyIndicator_Take_Minutes")
                });
                await Task.Delay(50);
            }
            
            await _measurementService.ManualSave(exportableDevices);

            // The overlay is hidden after every save, whether or not it was shown.
            Messenger.Send(new BusyIndicatorChangeState
            {
                IsBusy = false
            });

            // The InfoBar depends on the number of devices saved. Three devices give the success
            // text formatted with 3, one device gives its own single-device text, and zero gives a
            // warning.
            int numberOfDevicesSave = exportableDevices.Count();

            InfoBarMessage save;
            if (numberOfDevicesSave > 1)
                save = new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Success"), string.Format(ResourceExtensions.GetLocalized("InfoBar_Success_Text"), numberOfDevicesSave), InfoBarSeverity.Success, 5);
            else if(numberOfDevicesSave == 1)
                save = new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Success"), ResourceExtensions.GetLocalized("InfoBar_SucessOneDevice_Text"), InfoBarSeverity.Success, 5);
            else
                save = new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_NoDeviceSaved"), InfoBarSeverity.Warning, 5);


            Messenger.Send(save);
        }

        /// <summary>
        /// Only idle acoustic devices that are not in a sequence and hold a measurement are
        /// eligible; otherwise a warning InfoBar is shown. The user picks a printer through a
        /// DevicePicker limited to one fixed interface class. Cancelling the picker, or picking a
        /// device without a name, prints nothing.
        /// </summary>
        private async Task PrintTicket()
        {
            IEnumerable<AccousticDevice> orientedActionnableDevices = GetDeviceSelection(p => !p.IsWorking && !p.IsSequenceRunning && p.CurrentMeasurement != null);

            if (orientedActionnableDevices.Count() > 0)
            {
                IEnumerable<Measurement> measurements = orientedActionnableDevices.Select(p => p.CurrentMeasurement);

                if (measurements != null && measurements.Count() > 0)
                {
                    DevicePicker devicePicker = new DevicePicker()
                        {
                            Filter =
                            {
                                SupportedDeviceSelectors =
                                {
                                    "System.Devices.InterfaceClassGuid:=\"{0ecef634-6ef0-472a-8085-5ad023ecbccd}\""
                                }
                            }
                        };
                    DeviceInformation other = await devicePicker.PickSingleDeviceAsync(new Rect());

                    if (other != null && !String.IsNullOrEmpty(other.Name))
                    {
                        try
                        {
                            // The code-page provider is registered before the printer object is
                            // created, so encodings that .NET Core lacks by default can be
                            // resolved.
                            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

                            /* Create instance of printer class with name of printer to which print*/
                            Printer printer = new Printer(other.Name, "UTF-8");

                            // Each measurement is cleared, formatted, cut and printed separately,
                            // so every device produces its own cut ticket.
                            foreach (Measurement measurement in measurements)
                            {
                                // The owning device is found by comparing CurrentMeasurement
                                // references and is attached only when the measurement has no
                                // device.
                                AccousticDevice device = orientedActionnableDevices.FirstOrDefault(d => d.CurrentMeasurement == measurement);
                                if (measurement.Device == null)
                                {
                                    measurement.Device = device;
                                }
                                // The measurement's own watch takes priority; the parameter set's
                                // watch is used only when the measurement has none.
                                Watch watch = measurement.Watch != null ? measurement.Watch : measurement.ParameterSet?.Watch;

                                printer.Clear();
                                printer.FormatMeasurement(measurement, watch);
                                printer.FullPaperCut();
                                printer.PrintDocument();
                            }
                        }
                        catch (Exception ex)
                        {
                            Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ex.Message, InfoBarSeverity.Error, 5));
                        }
                    }
                }
            }
            else
            {
                Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_PrintnigNotReady"), InfoBarSeverity.Warning, 5));
            }
            
        }
        /// <summary>
        /// Uses the same eligibility rule as tickets. Pages from any earlier job are cleared first,
        /// and each group returned by SplitIntoArrays becomes one LabelMultiple page before the
        /// system print UI opens.
        /// </summary>
        private async Task PrintLabel()
        {
            IEnumerable<AccousticDevice> orientedActionnableDevices = GetDeviceSelection(p => !p.IsWorking && !p.IsSequenceRunning && p.CurrentMeasurement != null);

            if (orientedActionnableDevices.Count() > 0)
            {
                IEnumerable<Measurement> measurements = orientedActionnableDevices.Select(p => p.CurrentMeasurement);

                if (measurements != null && measurements.Count() > 0)
                {

                    _printHelper.ClearPages();

                    //Print the arrays

                    IEnumerable<IEnumerable<Measurement>> arrayOfArrays = ParametersViewModel.SplitIntoArrays(measurements, LabelMultiple.MeasurementByPage);

                    _printHelper.PreparePrintContent(arrayOfArrays.Select(p => new LabelMultiple(p)));
                    await _printHelper.ShowPrintUIAsync();


                }
            }
            else
            {
                Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_PrintnigNotReady"), InfoBarSeverity.Warning, 5));
            }
        }


        /// <summary>
        /// Uses the same eligibility rule. A measurement with up to 8 active oriented measurements
        /// fits on one report page that shows both clocking and detail. With more, for example 12,
        /// it gets two pages: clocking only, then detail only.
        /// </summary>
        private async Task PrintReport()
        {
            IEnumerable<AccousticDevice> orientedActionnableDevices = GetDeviceSelection(p => !p.IsWorking && !p.IsSequenceRunning && p.CurrentMeasurement != null);

            if (orientedActionnableDevices.Count() > 0)
            {
                IEnumerable<Measurement> measurements = orientedActionnableDevices.Select(p => p.CurrentMeasurement);

                if (measurements != null && measurements.Count() > 0)
                {

                    _printHelper.ClearPages();

                    //Print the arrays, pour chaque measurement, il y a certaines pages à printer si on a besoin

                    List<Page> pages = new List<Page>();



                    foreach (Measurement measurement in measurements)
                    {
                        if (measurement.ActiveOrientedMeasurements.Count() <= 8)
                        {
                            pages.Add(new Views.Printing.Report(measurement, showClocking: true, showDetailPage: true));
                        }
                        else
                        {
                            pages.Add(new Views.Printing.Report(measurement, showClocking: true, showDetailPage: false));
                            pages.Add(new Views.Printing.Report(measurement, showClocking: false, showDetailPage: true));
                        }
                    }

                    _printHelper.PreparePrintContent(pages);

                    await _printHelper.ShowPrintUIAsync();
                }

            }
            else
            {
                Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_PrintnigNotReady"), InfoBarSeverity.Warning, 5));
            }
        }
        /// <summary>
        /// Unlike printing, this export does not check IsWorking or IsSequenceRunning, so the
        /// current measurement of a device that is still measuring is exported too. One success
        /// InfoBar is sent per exported measurement, so three devices give three messages.
        /// </summary>
        private async Task ExportAsCsv()
        {

            IEnumerable<Measurement> measurements = SelectedDevices.OfType<AccousticDevice>().Where(p => p.CurrentMeasurement != null).Select(p => p.CurrentMeasurement);

            if (measurements != null && measurements.Count() > 0)
            {
                foreach (Measurement measurement in measurements)
                {
                    if (measurement != null)
                    {
                        await _fileService.ExportToCsv(measurement);

                        this.Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Success"), ResourceExtensions.GetLocalized("InfoBar_CSVSuccess"), InfoBarSeverity.Success, 5));
                    }
                }
            }
            else
            {
                this.Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_NoCSV"), InfoBarSeverity.Warning, 5));
            }
        }

        /// <summary>
        /// Requires exactly one selected device with a measurement, of any type including the
        /// module; otherwise a warning InfoBar is shown. The watch comes from the measurement, or
        /// else from the parameter set. All stored measurements for that watch are read in a
        /// read-only scope. The comparison view opens only when there are at least two; with fewer,
        /// nothing is shown.
        /// </summary>
        private async Task H0H24()
        {
            IEnumerable<Device> measures = this.SelectedDevices.Where(p => p.CurrentMeasurement != null);
            if (measures.Count() == 1)
            {
                IEnumerable<Measurement> measurements = measures.Select(p => p.CurrentMeasurement);
                if (measurements != null && measurements.Count() > 0)
                {
                    Measurement current = measures.First().CurrentMeasurement;
                    if (current != null)
                    {
                        Watch watch = current?.Watch;

                        if (watch == null) watch = measures.First()?.CurrentParameterSet?.Watch;

                        using (var scope = _dbContextScopeFactory.CreateReadOnly())
                        {
                            // On va chercher les données sur la montre

                            IEnumerable<Measurement> output = await _measurementRepository.GetByWatchAsync(watch);

                            if (output.Count() >= 2)
                            {
                                NavigationService.Navigate(typeof(H0H24Control), output);
                            }
                        }
                    }
                }
            }
            else
            {
                Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_PrintnigNotReady"), InfoBarSeverity.Warning, 5));
            }
        }





        /// <summary>
        /// Uses the same single-device rule as H0H24, but passes the device's in-memory
        /// SequenceMeasurements to the view instead of querying the database. The view opens only
        /// when that list is non-empty.
        /// </summary>
        private async Task NIHS()
        {

            IEnumerable<Device> measures = this.SelectedDevices.Where(p => p.CurrentMeasurement != null);

            if (measures.Count() == 1)
            {
                IEnumerable<Measurement> measurements = measures.Select(p => p.CurrentMeasurement);

                if (measurements != null && measurements.Count() > 0)
                {

                    IEnumerable<Measurement> output = measures.First().SequenceMeasurements;

                    if (output != null && output.Count() > 0 && output.Count() > 0)
                    {
                        NavigationService.Navigate(typeof(NIHSControl), output);
                    }
                
                }
            }
            else
            {
                Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Warning"), ResourceExtensions.GetLocalized("InfoBar_PrintnigNotReady"), InfoBarSeverity.Warning, 5));
            }



        }

        private async Task CreateParameterCopy()
        {
            // Copies whichever set the parameters bar currently has selected; the dialog's text
            // box is pre-filled with its name plus "_1".
            ParameterSet originalParameterSet = ParametersBarViewModel.SelectedParameterSet;

            TextBox inputTextBox = new TextBox();
            inputTextBox.Text = originalParameterSet.Name + "_1";


            ContentDialog dialog = new ContentDialog()
            {
                Title = ResourceExtensions.GetLocalized("AskNewParameterName_Title"),
                Content = inputTextBox,
                PrimaryButtonText = ResourceExtensions.GetLocalized("Dialog_Ok"),
                SecondaryButtonText = ResourceExtensions.GetLocalized("Cancel")
            };

            dialog.RequestedTheme = OneOf.Services.ThemeSelectorService.Theme;
            ContentDialogResult result = await dialog.ShowAsync();

            // Only the primary button creates the copy. Closing the dialog any other way, for
            // example with Escape (result None), cancels it.
            if (result != ContentDialogResult.Primary)
                return;

            ParameterSet copyParameterSet = originalParameterSet.CopyFrom();

            copyParameterSet.Name = inputTextBox.Text;

            // An emptied name falls back to the original name plus "_copy".
            if (string.IsNullOrEmpty(copyParameterSet.Name))
            {
                copyParameterSet.Name = originalParameterSet.Name + "_copy";
            }



            // Resolved here on each call rather than held in a field like the other services.
            IParameterRepository _parameterRepository = Ioc.Default.GetRequiredService<IParameterRepository>();


            // The copy is created first. Sequence, display set and watch are then assigned to the
            // tracked entity and saved within the same scope. Finally the set is reloaded by Id,
            // so the list receives the repository's version with its related data.
            using (var scope = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.CreateAsync(copyParameterSet);

                copyParameterSet.Sequence = originalParameterSet.Sequence;
                copyParameterSet.DisplayParameterSet = originalParameterSet.DisplayParameterSet;
                copyParameterSet.Watch = originalParameterSet.Watch;
                await scope.SaveChangesAsync();
                copyParameterSet = await _parameterRepository.GetByIdAsync(copyParameterSet.Id);
            }


            // Adding the set before selecting it puts it in the list that the parameters bar shows
            // before it becomes the selected item.
            this.ParametersBarViewModel.ParameterSets.Add(copyParameterSet);

            this.ParametersBarViewModel.SelectedParameterSet = copyParameterSet;
        }

        /// <summary>
        /// Handles two modes. In full mode the message maps device Id to a complete parameter set,
        /// which replaces the set on each matching selected acoustic device. In differential mode
        /// only the properties named in TrackedChanges are copied from DifferentialParameterSet. In
        /// both modes a non-empty message.Devices limits the targets, and an empty one means all
        /// selected acoustic devices.
        /// </summary>
        public void Receive(ParameterSetUpdatedForVisualUpdate message)
        {
            if (!message.Differential)
            {
                List<AccousticDevice> modifiedDevices = new List<AccousticDevice>();
                foreach (KeyValuePair<int, ParameterSet> kvp in message.ParameterSets)
                {

                    AccousticDevice selectedDevice = SelectedDevices.OfType<AccousticDevice>().FirstOrDefault(d => d.Id == kvp.Key);
                    // When no selected device has this Id, selectedDevice is null and
                    // Contains(null) is false, so a non-empty device filter skips the entry; with
                    // an empty filter the null check below skips it.
                    if (message.Devices.Count() > 0 && !message.Devices.Contains(selectedDevice))
                    {
                        continue;

                    }
                    if (selectedDevice != null)
                    {
                        // A new parameter set changes which oriented measurements are active, so
                        // the current measurement is refreshed before the device updates its
                        // display.
                        selectedDevice.CurrentParameterSet = kvp.Value;
                        if (selectedDevice.CurrentMeasurement != null)
                        {
                            selectedDevice.CurrentMeasurement.RefreshActiveOrientedMeasurements();
                        }

                        selectedDevice.UpdateMyself();

                        modifiedDevices.Add(selectedDevice);
                    }

                }

                if (modifiedDevices.Count > 0)
                {
                    // The updated devices are handed back to the parameters bar as its selection,
                    // but only when at least one device changed.
                    ParametersBarViewModel.SelectedDevices = modifiedDevices;
                }
            }
            else
            {
                foreach (AccousticDevice selectedDevice in SelectedDevices.OfType<AccousticDevice>())
                {
                    if (message.Devices.Count() > 0 && !message.Devices.Contains(selectedDevice))
                    {
                        continue;

                    }
                    if (selectedDevice.CurrentParameterSet != null)
                    {
                        // Tracking is started before any property is assigned, so the changes
                        // below are recorded on the device's own parameter set.
                        selectedDevice.CurrentParameterSet.StartTracking();
                        bool reload = false;
                        // Property names that are not listed are ignored. TrackedChanges of [Gain,
                        // Watch], for example, copies both values and sets reload, which marks the
                        // set as changed.
                        foreach (TrackedChange trackedChange in message.TrackedChanges)
                        {
                            switch (trackedChange.PropertyName)
                            {
                                // Only a display change needs the measurement and device view
                                // refreshed; the other properties are copied without a refresh.
                                case nameof(ParameterSet.DisplayParameterSet):
                                    selectedDevice.CurrentParameterSet.DisplayParameterSet = message.DifferentialParameterSet.DisplayParameterSet;
                                    if (selectedDevice.CurrentMeasurement != null)
                                    {
                                        selectedDevice.CurrentMeasurement.RefreshActiveOrientedMeasurements();
                                    }
                                    selectedDevice.UpdateMyself();

                                    reload = true;
                                    break;

                                case nameof(ParameterSet.Sequence):
                                    selectedDevice.CurrentParameterSet.Sequence = message.DifferentialParameterSet.Sequence;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.Watch):
                                    selectedDevice.CurrentParameterSet.Watch = message.DifferentialParameterSet.Watch;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.AutoSave):
                                    selectedDevice.CurrentParameterSet.AutoSave = message.DifferentialParameterSet.AutoSave;
                                    reload = true;
                                    break;
                                case nameof(ParameterSet.AutoStart):
                                    selectedDevice.CurrentParameterSet.AutoStart = message.DifferentialParameterSet.AutoStart;
                                    reload = true;
                                    break;
                                case nameof(ParameterSet.LiftAngle):
                                    selectedDevice.CurrentParameterSet.LiftAngle = message.DifferentialParameterSet.LiftAngle;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.EscapementType):
                                    selectedDevice.CurrentParameterSet.EscapementType = message.DifferentialParameterSet.EscapementType;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.Frequency):
                                    selectedDevice.CurrentParameterSet.Frequency = message.DifferentialParameterSet.Frequency;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.AutoFrequency):
                                    selectedDevice.CurrentParameterSet.AutoFrequency = message.DifferentialParameterSet.AutoFrequency;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.Gain):
                                    selectedDevice.CurrentParameterSet.Gain = message.DifferentialParameterSet.Gain;
                                    reload = true;
                                    break;
                                case nameof(ParameterSet.AutoGain):
                                    selectedDevice.CurrentParameterSet.AutoGain = message.DifferentialParameterSet.AutoGain;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.StabilizationTime):
                                    selectedDevice.CurrentParameterSet.StabilizationTime = message.DifferentialParameterSet.StabilizationTime;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.StabilizationTimeHv):
                                    selectedDevice.CurrentParameterSet.StabilizationTimeHv = message.DifferentialParameterSet.StabilizationTimeHv;
                                    reload = true;
                                    break;

                                case nameof(ParameterSet.IntegrationTime):
                                    selectedDevice.CurrentParameterSet.IntegrationTime = message.DifferentialParameterSet.IntegrationTime;
                                    reload = true;
                                    break;
                            }
                        }
                        if (reload)
                        {
                            selectedDevice.CurrentParameterSet.IsChanged = true;
                        }
                    }
                }
            }

            // Always recomputes the flags, because a changed Sequence can make a sequence
            // startable or not.
            UpdateButtons();
        }


        #region MM2000
        /// <summary>
        /// Rebuilds the device list, which now includes the module if ModuleFound is set, then
        /// hands the service's module to MM2000ViewModel and registers its data again.
        /// </summary>
        public async void Receive(MM2000DetectedMessage message)
        {
            await ResetDevicePosition();
            MM2000ViewModel.MM2000Module = _nativeService.MM2000Module;
            MM2000ViewModel.RegisterData();
        }

        /// <summary>
        /// A module parameter change can alter whether its sequence can start, so only the flags
        /// are recomputed.
        /// </summary>
        public void Receive(MM2000ParameterChanged message)
        {
            UpdateButtons();
        }

        #endregion

        /// <summary>
        /// Assigner une fonction quand le viewModel est enlevée.
        /// </summary>
        public void Cleanup()
        {
            // Releases the parameters bar and drops the reference to it, then undoes the data
            // registration made in the constructor.
            ParametersBarViewModel.Cleanup();
            ParametersBarViewModel = null;
            MM2000ViewModel.UnregisterData();
        }


        protected override void OnActivated()
        {
            // The child view model is activated before base.OnActivated registers this instance's
            // message handlers.
            ParametersBarViewModel.IsActive = true;

            base.OnActivated();
        }

        protected override void OnDeactivated()
        {
            // The child view model is deactivated before base.OnDeactivated unregisters this
            // instance from the Messenger.
            ParametersBarViewModel.IsActive = false;

            base.OnDeactivated();
        }
    }
}
