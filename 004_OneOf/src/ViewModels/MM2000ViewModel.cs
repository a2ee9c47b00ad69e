/*
 * Drives one magnetizer module that comes from the injected device service. Button commands for
 * voltage, demagnetization, force-zero, regulation, sequences and user validation are passed on to
 * that service, while measurements are started and stopped on the module itself. The selected
 * watch and sequence are not stored here: they are read and written through the module's current
 * parameter set. LoadDataAsync refills the bound lists of device serials, watches and MM2000
 * sequences, and Receive keeps the serial list in step with connection messages once Register has
 * run. Each RegisterData call adds another handler that pushes magnetization edits to the device,
 * so it should be paired with UnregisterData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Components;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using Windows.UI.Xaml.Media.Animation;

namespace OneOf.ViewModels
{
    public class MM2000ViewModel : ObservableRecipient, IRecipient<DeviceConnectionChangedMessage>
    {
        /// <summary>
        /// Resolved from Ioc.Default when the object is built, so the container must be configured
        /// before this view model is created; GetRequiredService throws if a service is missing.
        /// </summary>
        private readonly IH2iService _torterenService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly IMeasurementService _measurementService = Ioc.Default.GetRequiredService<IMeasurementService>();
        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();
        private readonly IWatchRepository _watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        /// <summary>
        /// The collections are created first because AddMagnetizedDevice adds to Devices. The
        /// module is read from the service once here and is not refreshed by this class.
        /// AddMagnetizedDevice fills the serial's backing field without notifying, so the two
        /// OnPropertyChanged calls publish the loaded value.
        /// </summary>
        public MM2000ViewModel()
        {
            Devices = new();
            Watches = new();
            Sequences = new();

            MM2000Module = _torterenService.MM2000Module;

            AddMagnetizedDevice();

            OnPropertyChanged(nameof(MagnetizedDeviceSerial));
            OnPropertyChanged(nameof(IsMagnetizedDeviceConnected));
        }

        #region Commands

        /// <summary>
        /// Each command is created on first access and cached in its field, so every binding gets
        /// the same instance.
        /// </summary>
        public IAsyncRelayCommand SendCommand => _sendCommand ??= new(Send);
        public IAsyncRelayCommand ResetCommand => _resetCommand ??= new(Reset);
        public IAsyncRelayCommand DemagCommand => _demagCommand ??= new(Demag);
        public IAsyncRelayCommand ForceZeroCommand => _forceZeroCommand ??= new(ForceZero);
        public IAsyncRelayCommand StartRegulationCommand => _startRegulationCommand ??= new(StartRegulation);
        public IAsyncRelayCommand StartMeasurementCommand => _startMeasurementCommand ??= new(StartMeasurement);
        public IAsyncRelayCommand StartSequenceCommand => _startSequenceCommand ??= new(StartSequence);
        public IAsyncRelayCommand StopMeasurementCommand => _stopMeasurementCommand ??= new(StopMeasurement);
        public IAsyncRelayCommand StopSequenceCommand => _stopSequenceCommand ??= new(StopSequence);
        public IAsyncRelayCommand StopDemagCommand => _stopDemagCommand ??= new(StopDemag);
        public IAsyncRelayCommand SaveCommand => _saveCommand ??= new(Save);
        public IAsyncRelayCommand LoadDataCommand => _loadDataCommand ??= new(LoadDataAsync);
        public IAsyncRelayCommand ClearDeviceCommand => _clearDeviceCommand ??= new(ClearDevice);
        public IAsyncRelayCommand ClearWatchCommand => _clearWatchCommand ??= new(ClearWatch);
        public IAsyncRelayCommand ClearSequenceCommand => _clearSequenceCommand ??= new(ClearSequence);
        public IAsyncRelayCommand SendUserValidationCommand => _sendUserValidationCommand ??= new(SendUserValidation);
        public System.Windows.Input.ICommand NavigateToDetailsCommand => _navigateToDetailCommand ??= new RelayCommand(NavigateToDetails);
        public System.Windows.Input.ICommand CloseDetailsCommand => _closeDetailCommand ??= new RelayCommand(Close);
        public System.Windows.Input.ICommand ChangePageCommand => _changePageCommand ??= new RelayCommand<MM2000DetailsSelectedPage>(ChangePage);
        private AsyncRelayCommand _sendCommand;
        private AsyncRelayCommand _resetCommand;
        private AsyncRelayCommand _demagCommand;
        private AsyncRelayCommand _forceZeroCommand;
        private AsyncRelayCommand _startRegulationCommand;
        private AsyncRelayCommand _stopDemagCommand;
        private AsyncRelayCommand _loadDataCommand;
        private AsyncRelayCommand _clearDeviceCommand;
        private AsyncRelayCommand _startMeasurementCommand;
        private AsyncRelayCommand _startSequenceCommand;
        private AsyncRelayCommand _stopMeasurementCommand;
        private AsyncRelayCommand _stopSequenceCommand;
        private AsyncRelayCommand _saveCommand;
        private AsyncRelayCommand _clearWatchCommand;
        private RelayCommand _navigateToDetailCommand;
        private RelayCommand _closeDetailCommand;
        private RelayCommand<MM2000DetailsSelectedPage> _changePageCommand;
        private AsyncRelayCommand _clearSequenceCommand;
        private AsyncRelayCommand _sendUserValidationCommand;

        private async Task Send()
        {
            await _torterenService.SendVoltage();
        }

        /// <summary>
        /// The module's voltage is set to 0.0 before the same send call that Send uses is issued.
        /// </summary>
        private async Task Reset()
        {
            MM2000Module.Voltage = 0.0;

            await _torterenService.SendVoltage();
        }

        /// <summary>
        /// Does nothing unless a module exists and reports the Ready state, so a demagnetization
        /// request is not sent while another operation runs.
        /// </summary>
        private async Task Demag()
        {
            if (MM2000Module == null || MM2000Module.State != MagnetizerStates.Ready)
            {
                return;
            }

            await _torterenService.SendMM2000Demag();
        }

        /// <summary>
        /// Stopping a demagnetization goes through the same path as stopping a sequence: the
        /// current operation is validated and a kill request is sent.
        /// </summary>
        private async Task StopDemag()
        {
            await StopSequence();
        }

        private async Task ForceZero()
        {
            await _torterenService.SendMM2000ForceZero();
        }

        /// <summary>
        /// Returns early when the module is already Stabilized. Otherwise it starts a fresh
        /// measurement if none is running; a null CurrentMeasurement counts as not running through
        /// "?? false". It then announces the parameter change before asking the device to regulate.
        /// With no module, the message and the regulation request are still sent.
        /// </summary>
        private async Task StartRegulation()
        {
            if (MM2000Module != null && MM2000Module.State == MagnetizerStates.Stabilized)
            {
                return;
            }

            if (MM2000Module != null && !(MM2000Module.CurrentMeasurement?.IsRunning ?? false))
            {
                await StartMeasurement();
            }

            Messenger.Send(new MM2000ParameterChanged());

            await _torterenService.SendMM2000StartRegulation();
        }

        /// <summary>
        /// Resetting before starting discards any earlier measurement, so each start begins empty.
        /// The work is synchronous; awaiting Task.CompletedTask only fits the async command
        /// signature.
        /// </summary>
        private async Task StartMeasurement()
        {
            if (MM2000Module != null)
            {
                MM2000Module.ResetMeasurement();
                MM2000Module.StartMeasurement();
            }

            Messenger.Send(new MM2000ParameterChanged());

            await Task.CompletedTask;
        }

        /// <summary>
        /// Needs a module and a selected sequence. The full sequence is loaded inside a database
        /// scope that lives until the method returns. If the sequence's device type differs from
        /// the module's type, an error info bar is shown and nothing starts. If no full sequence is
        /// found, nothing happens. On a send failure, an error dialog is shown and the exception is
        /// rethrown.
        /// </summary>
        public async Task StartSequence()
        {
            if (MM2000Module != null && SelectedSequence != null)
            {
                using var scope = _dbContextScopeFactory.Create();
                var module = MM2000Module;
                // This is the same object the SelectedSequence getter returns, so the guard above
                // ensures it is not null.
                var seqId = MM2000Module.CurrentParameterSet.Sequence.Id;
                var fullSeq = await _sequenceRepository.GetFullByIdAsync(seqId);
                if (fullSeq != null)
                {
                    if (fullSeq.DeviceType != module.Type)
                    {
                        var impossible = new InfoBarMessage(
                            ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_Sequence_Title"),
                            string.Format(ResourceExtensions.GetLocalized("InfoBar_Impossible_Start_Sequence_Message"), module.Name, module.SerialNumber, module.Type, fullSeq.DeviceType),
                            Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                            5);
                        Messenger.Send(impossible);
                        return;
                    }
                    // A running measurement is stopped and reset first. An idle one is started
                    // without a reset.
                    if (module.IsRunning)
                    {
                        module.StopMeasurement();
                        module.ResetMeasurement();
                    }
                    module.StartMeasurement();
                    // These flags are set on the module before the script is sent.
                    module.IsSequence = true;
                    module.SequenceId = seqId;
                    module.SequenceName = fullSeq.Name;
                    module.IsSequenceRunning = true;
                    var seq = fullSeq.ToScript(true);
                    try
                    {
                        await _torterenService.SendMM2000Sequence(seq);
                    }
                    catch (Exception err)
                    {
                        // The exception object itself is the dialog content. After the dialog
                        // closes it is rethrown, so the caller still sees the failure.
                        var dialog = new Windows.UI.Xaml.Controls.ContentDialog
                        {
                            Title = "Sequence error",
                            Content = err,
                            CloseButtonText = ResourceExtensions.GetLocalized("Dialog_Ok")
                        };
                        await dialog.ShowAsync();
                        throw;
                    }
                }
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// No reset is done here, so the stopped measurement stays on the module until the next
        /// start.
        /// </summary>
        public async Task StopMeasurement()
        {
            if (MM2000Module != null)
            {
                MM2000Module.StopMeasurement();
            }

            Messenger.Send(new MM2000ParameterChanged());

            await Task.CompletedTask;
        }

        /// <summary>
        /// The current operation is validated before the kill request is sent. Both steps are
        /// skipped when there is no module.
        /// </summary>
        public async Task StopSequence()
        {
            if (MM2000Module != null)
            {
                MM2000Module?.ValidateCurrentOperation();
                await _torterenService.SendKillMM2000Sequence();
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// If there is no measurement, no parameter set or no watch, the user is asked to pick a
        /// watch. A picked watch is added to Watches if absent, assigned through SelectedWatch to
        /// the current parameter set, and that set is marked changed. Cancelling shows a warning
        /// and skips the save entirely.
        /// </summary>
        private async Task Save()
        {
            if (MM2000Module != null)
            {
                if (MM2000Module.CurrentMeasurement?.ParameterSet?.Watch == null)
                {
                    var dialog = new WatchSelectionDialog();
                    await dialog.ShowAsync();

                    if (dialog.Result != null)
                    {
                        if (!Watches.Contains(dialog.Result))
                        {
                            Watches.Add(dialog.Result);
                        }

                        SelectedWatch = dialog.Result;
                        MM2000Module.CurrentParameterSet.IsChanged = true;
                    }
                    else
                    {
                        var warning = new InfoBarMessage(
                            ResourceExtensions.GetLocalized("InfoBar_Warning"),
                            ResourceExtensions.GetLocalized("InfoBar_NoDeviceSaved"),
                            Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning,
                            5);
                        Messenger.Send(warning);
                        return;
                    }
                }

                Messenger.Send(new BusyIndicatorChangeState()
                {
                    IsBusy = true,
                    UpperText = ResourceExtensions.GetLocalized("BusyIndicator_Saving_Measurements_Main"),
                    LowerText = ResourceExtensions.GetLocalized("BusyIndicator_Take_Minutes")
                });

                // Yields briefly so the busy indicator can appear before the save call starts.
                await Task.Delay(50);

                // Saves only this module, wrapped in a one-item list.
                await _measurementService.ManualSave(new List<Device> { MM2000Module });
                Messenger.Send(new BusyIndicatorChangeState() { IsBusy = false });
            }
        }

        /// <summary>
        /// Goes through the SelectedWatch setter, so it clears the watch on the current parameter
        /// set. It has no effect when there is no parameter set.
        /// </summary>
        private async Task ClearWatch()
        {
            SelectedWatch = null;

            await Task.CompletedTask;
        }

        private async Task ClearSequence()
        {
            SelectedSequence = null;

            await Task.CompletedTask;
        }

        #endregion Commands

        #region Event Registering

        /// <summary>
        /// Receive gets no connection messages until this is called.
        /// </summary>
        public void Register()
        {
            // Implemented by IRecipient<DeviceConnectionChangedMessage>
            Messenger.Register(this);
        }

        public void RegisterData()
        {
            if (MM2000Module != null)
            {
                MM2000Module.MagnetizationData.PropertyChanged += MagnetizationData_PropertyChanged;
            }
        }

        /// <summary>
        /// Each edit of the magnetization duration or field value is pushed to the device as soon
        /// as the property changes. The two checks are independent.
        /// </summary>
        private async void MagnetizationData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // nameof keeps only the last segment, "Duration", which is the name PropertyChanged
            // reports.
            if (e.PropertyName == nameof(MM2000Module.MagnetizationData.Duration))
            {
                await _torterenService.SendMM2000MagDurationUpdate();
            }

            if (e.PropertyName == nameof(MM2000Module.MagnetizationData.Value))
            {
                await _torterenService.SendMM2000MagFieldUpdate();
            }
        }

        /// <summary>
        /// Must run while MM2000Module is the same instance that was registered; otherwise the
        /// handler stays attached to the old magnetization data.
        /// </summary>
        public void UnregisterData()
        {
            if (MM2000Module != null)
            {
                MM2000Module.MagnetizationData.PropertyChanged -= MagnetizationData_PropertyChanged;
            }
        }

        #endregion Event Registering

        #region Proprerties

        private bool _isParametersPaneOpen;

        public bool IsParametersPaneOpen
        {
            get => _isParametersPaneOpen;
            set => SetProperty(ref _isParametersPaneOpen, value);
        }

        private MM2000Module _mm2000Module;

        public MM2000Module MM2000Module
        {
            get => _mm2000Module;
            // The broadcast flag makes SetProperty also send a PropertyChangedMessage through the
            // Messenger.
            set => SetProperty(ref _mm2000Module, value, true);
        }

        private string _magnetizedDeviceSerial;

        public string MagnetizedDeviceSerial
        {
            get => _magnetizedDeviceSerial;
            // A non-null value is persisted, and SetAsync is not awaited. A null value only clears
            // the field, and ClearDevice writes the empty setting itself.
            // IsMagnetizedDeviceConnected is always re-raised because it depends on this serial.
            set
            {
                SetProperty(ref _magnetizedDeviceSerial, value, true);
                if (value != null)
                {
                    _settings.SetAsync(SettingsItems.MagnetizedDeviceSerial, value);
                }
                OnPropertyChanged(nameof(IsMagnetizedDeviceConnected));
            }
        }

        /// <summary>
        /// Recomputed on every read by scanning the service's devices. Views see changes only when
        /// OnPropertyChanged is raised for it explicitly elsewhere in this class.
        /// </summary>
        public bool IsMagnetizedDeviceConnected =>
            _torterenService.GetDevices().Any(d => d.SerialNumber == MagnetizedDeviceSerial);

        #region TopLevelProperties

        /// <summary>
        /// Serials of connected devices plus the remembered magnetized serial, which stays listed
        /// even while disconnected.
        /// </summary>
        public ObservableCollection<string> Devices { get; set; }

        public ObservableCollection<Watch> Watches { get; set; }

        /// <summary>
        /// Passes through to the current parameter set. Setting is ignored when there is no
        /// parameter set and raises a notification only when the watch actually changes.
        /// </summary>
        public Watch SelectedWatch
        {
            get => MM2000Module?.CurrentParameterSet?.Watch;
            set
            {
                if (MM2000Module?.CurrentParameterSet != null &&
                    MM2000Module.CurrentParameterSet.Watch != value)
                {
                    MM2000Module.CurrentParameterSet.Watch = value;
                    OnPropertyChanged(nameof(SelectedWatch));
                }
            }
        }

        public ObservableCollection<Sequence> Sequences { get; set; }

        /// <summary>
        /// Works like SelectedWatch, but a real change also broadcasts MM2000ParameterChanged.
        /// </summary>
        public Sequence SelectedSequence
        {
            get => MM2000Module?.CurrentParameterSet?.Sequence;
            set
            {
                if (MM2000Module?.CurrentParameterSet != null &&
                    MM2000Module.CurrentParameterSet.Sequence != value)
                {
                    MM2000Module.CurrentParameterSet.Sequence = value;
                    OnPropertyChanged(nameof(SelectedSequence));
                    Messenger.Send(new MM2000ParameterChanged());
                }
            }
        }

        #endregion TopLevelProperties

        #endregion Proprerties

        #region MagnetizedDeviceManagement

        private async Task SendUserValidation()
        {
            await _torterenService.SendMM2000SequenceUserValidation();
        }

        /// <summary>
        /// Loads the persisted serial, with an empty default, into the backing field. This bypasses
        /// the setter, so nothing is written back and no notification is raised. The serial is
        /// added to Devices only if it is non-empty and not already present.
        /// </summary>
        public void AddMagnetizedDevice()
        {
            _magnetizedDeviceSerial = _settings.GetOr(SettingsItems.MagnetizedDeviceSerial, string.Empty);

            if (!string.IsNullOrEmpty(MagnetizedDeviceSerial) &&
                !Devices.Contains(MagnetizedDeviceSerial))
            {
                Devices.Add(MagnetizedDeviceSerial);
            }
        }

        /// <summary>
        /// The serial leaves the list only when its device is not connected; a connected device
        /// stays listed as an ordinary entry. The setting is then cleared to empty and the property
        /// set to null, which the setter does not persist.
        /// </summary>
        public async Task ClearDevice()
        {
            if (!IsMagnetizedDeviceConnected && Devices.Contains(MagnetizedDeviceSerial))
            {
                Devices.Remove(MagnetizedDeviceSerial);
            }

            await _settings.SetAsync(SettingsItems.MagnetizedDeviceSerial, string.Empty);

            MagnetizedDeviceSerial = null;
            OnPropertyChanged(nameof(IsMagnetizedDeviceConnected));
            await Task.CompletedTask;
        }

        #endregion MagnetizedDeviceManagement

        #region Mappers

        /// <summary>
        /// Rebuilds Devices with the remembered serial first, then adds each connected serial
        /// without duplicates. Watches are all reloaded, while sequences are filtered to the MM2000
        /// device type. Each query runs in its own read-only scope. The final notifications refresh
        /// the derived properties, since the selections are read from the module.
        /// </summary>
        public async Task LoadDataAsync()
        {
            Devices.Clear();
            AddMagnetizedDevice();

            var devices = _torterenService.GetDevices();

            foreach (var device in devices)
            {
                if (!Devices.Contains(device.SerialNumber))
                {
                    Devices.Add(device.SerialNumber);
                }
            }

            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                var watches = await _watchRepository.GetAsync();
                Watches.Clear();
                foreach (var watch in watches)
                {
                    Watches.Add(watch);
                }
            }

            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                var sequences = await _sequenceRepository.GetWithoutCopiesAsync();
                Sequences.Clear();
                foreach (var sequence in sequences)
                {
                    if (sequence.DeviceType == DeviceType.MM2000)
                    {
                        Sequences.Add(sequence);
                    }
                }
            }

            OnPropertyChanged(nameof(MagnetizedDeviceSerial));
            OnPropertyChanged(nameof(IsMagnetizedDeviceConnected));

            OnPropertyChanged(nameof(SelectedWatch));
            OnPropertyChanged(nameof(SelectedSequence));

            await Task.CompletedTask;
        }

        #endregion Mappers

        /// <summary>
        /// A Connected message adds the serial if it is missing. Any other state removes it unless
        /// it is the remembered magnetized serial. For example, if the remembered serial A
        /// disconnects it stays listed, while another serial B is removed. Removing a serial that
        /// is absent does nothing.
        /// </summary>
        public async void Receive(DeviceConnectionChangedMessage message)
        {
            switch (message.State)
            {
                case DeviceConnectionState.Connected:
                    if (!Devices.Contains(message.Device.SerialNumber))
                    {
                        Devices.Add(message.Device.SerialNumber);
                    }
                    break;

                default:
                    if (message.Device.SerialNumber != MagnetizedDeviceSerial)
                    {
                        Devices.Remove(message.Device.SerialNumber);
                    }
                    break;
            }

            OnPropertyChanged(nameof(IsMagnetizedDeviceConnected));
            await Task.CompletedTask;
        }

        #region PageManagement

        /// <summary>
        /// Opens the details page through the static navigation service; Close returns from it.
        /// </summary>
        private void NavigateToDetails()
        {
            NavigationService.Navigate(typeof(MM2000Page));
        }

        private void Close()
        {
            NavigationService.GoBack();
        }

        /// <summary>
        /// Set by ChangePage from the command parameter; SetProperty raises a notification only
        /// when the value differs.
        /// </summary>
        public MM2000DetailsSelectedPage SelectedPageIndex
        {
            get => _selectedPageIndex;
            set => SetProperty(ref _selectedPageIndex, value);
        }
        private MM2000DetailsSelectedPage _selectedPageIndex;

        private void ChangePage(MM2000DetailsSelectedPage idx)
        {
            SelectedPageIndex = idx;
        }

        #endregion PageManagement
    }
}
