/*
 * Drives the detail screen for one selected acoustic device by turning UI commands into calls on
 * the native device service, the sequence and parameter repositories, and dialogs. Setting
 * SelectedDevice wraps the device in the Devices list and builds rate comparisons of each later
 * sequence measurement against the first. Those comparisons are rebuilt whenever the device's
 * measurement list changes. Sequence, measurement and parameter-set messages from the messenger
 * keep the start and stop flags and the device's current parameter set up to date. The child
 * ParametersBarViewModel is activated and deactivated together with this one. Cleanup must run
 * last, because it nulls that child.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using Windows.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls;

namespace OneOf.ViewModels
{
    /// <summary>
    /// Implements IRecipient for three message types, so registering this recipient while it is
    /// active routes those messages to the matching Receive overloads.
    /// </summary>
    public class DeviceDetailsViewModel : ObservableRecipient, IRecipient<ParameterSetUpdatedForVisualUpdate>, IRecipient<SequenceStateChangedMessage>
       , IRecipient<MeasurementStateChangedMessage>
    {
        /// <summary>
        /// Services are resolved from Ioc.Default in field initializers, so the container must be
        /// configured before any instance is created.
        /// </summary>
        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
        /// <summary>
        /// Backs MoveToText. ChangePosition clears the device's own MoveToText, which is a separate
        /// value from this one.
        /// </summary>
        private string _moveToText;

        public string MoveToText
        {
            get { return _moveToText; }
            set { SetProperty(ref _moveToText, value); }
        }

        private bool _isSequenceStartable;
        private bool _isSequenceStoppable;
        private AsyncRelayCommand _changePositionDevice;
        private AsyncRelayCommand _startSequenceCommand;
        private RelayCommand _stopSequenceCommand;
        private AsyncRelayCommand _createParameterCopyCommand;
        private AsyncRelayCommand _demagCommand;

        /// <summary>
        /// Owns the parameter-set list and its selection. CreateParameterCopy adds to it, and
        /// Cleanup disposes of it and sets it to null.
        /// </summary>
        public ParametersBarViewModel ParametersBarViewModel { get; private set; } = new ParametersBarViewModel();

        public ObservableCollection<IsochronismViewModel> IsochronismViewModels { get; private set; } = new ObservableCollection<IsochronismViewModel>();

        private AccousticDevice _selectedDevice;

        public AccousticDevice SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                // Passing true broadcasts a property-changed message through the messenger, so
                // other recipients learn of the new selection.
                SetProperty(ref _selectedDevice, value, true);
                // Devices always holds just this one entry, in a new collection each time the
                // property is set.
                Devices = new ObservableCollection<Device> { value };
                if (_selectedDevice != null)
                {
                    InitIsochronism();
                    // The handler is attached to the device that is current at this point. Cleanup
                    // detaches it only from the device still selected then.
                    _selectedDevice.SequenceMeasurements.CollectionChanged += SequenceMeasurements_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Set from outside. Null is allowed, and ChangePosition and IsDoneButtonEnable treat it as
        /// no MM2000 module.
        /// </summary>
        public AccuracyViewModel AccuracyVm { get; set; }

        private void SequenceMeasurements_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            InitIsochronism();
        }

        /// <summary>
        /// Rebuilds the comparison list from scratch, pairing measurement 0 as "REF" with each
        /// later measurement. For example, three measurements give REF–M1 and REF–M2. Zero or one
        /// measurement leaves the list empty.
        /// </summary>
        public void InitIsochronism()
        {
            if (_selectedDevice == null)
            {
                return;
            }
            foreach (var vm in IsochronismViewModels) vm.Cleanup();
            IsochronismViewModels.Clear();
            // The loop starts at 1 because index 0 is the reference and is never compared with
            // itself.
            for (int i = 1; i < _selectedDevice.SequenceMeasurements.Count; i++)
            {
                IsochronismViewModels.Add(new IsochronismViewModel(_selectedDevice.SequenceMeasurements[0], _selectedDevice.SequenceMeasurements[i], "REF", "M" + i.ToString()));
            }
        }

        private ObservableCollection<Device> _devices;

        public ObservableCollection<Device> Devices
        {
            get { return _devices; }
            set { SetProperty(ref _devices, value, true); }
        }

        public DeviceDetailsViewModel()
        {
            Devices = new ObservableCollection<Device>();
        }
        ~DeviceDetailsViewModel()
        {
        }

        private DeviceDetailsSelectedPage _selectedPageIndex;

        public DeviceDetailsSelectedPage SelectedPageIndex
        {
            get { return _selectedPageIndex; }
            set { SetProperty(ref _selectedPageIndex, value); }
        }

        private bool _isParametersPaneOpen;

        public bool IsParametersPaneOpen
        {
            get => _isParametersPaneOpen;
            set => SetProperty(ref _isParametersPaneOpen, value);
        }

        public bool IsSequenceStartable
        {
            get => _isSequenceStartable;
            set
            {
                SetProperty(ref _isSequenceStartable, value);
            }
        }

        public bool IsSequenceStoppable
        {
            get => _isSequenceStoppable;
            set
            {
                SetProperty(ref _isSequenceStoppable, value);
            }
        }

        /// <summary>
        /// Derives both button flags from two inputs: whether a sequence is running and whether the
        /// current parameter set has a sequence at all. For example, with no sequence both flags
        /// are false. With a sequence that is running, stop is true and start is false. With a
        /// sequence that is idle, start is true.
        /// </summary>
        public void UpdateButtons()
        {
            if (_selectedDevice == null)
            {
                return;
            }
            bool can_start = false;
            bool can_stop = false;
            bool is_sequence_empty = _selectedDevice.CurrentParameterSet?.Sequence == null;
            // Because both flags start at false, the |= here gives the same result as a plain
            // assignment.
            can_start |= !_selectedDevice.IsSequenceRunning && !is_sequence_empty;
            can_stop |= _selectedDevice.IsSequenceRunning && !is_sequence_empty;

            IsSequenceStartable = can_start;
            IsSequenceStoppable = can_stop;
        }

        public ICommand CloseDetailsCommand => _closeDetailCommand ?? (_closeDetailCommand = new RelayCommand(Close));

        public ICommand ChangePageCommand => _changePageCommand ?? (_changePageCommand = new RelayCommand<DeviceDetailsSelectedPage>(ChangePage));

        public ICommand ChangePositionCommand => _changePositionDevice ?? (_changePositionDevice = new AsyncRelayCommand(ChangePosition));

        public IAsyncRelayCommand StartSequenceCommand => _startSequenceCommand ?? (_startSequenceCommand = new AsyncRelayCommand(StartSequence));

        /// <summary>
        /// Checks run before anything is sent to the device. The loaded sequence must exist and
        /// target the device's type, and MM2000 operations are refused on builds that are not
        /// MM2000. Only after these checks pass is the running measurement stopped and a new
        /// measurement started.
        /// </summary>
        private async Task StartSequence()
        {
            if (_selectedDevice == null)
            {
                return;
            }
            // The scope stays open until the method ends, across every await, so the repository
            // load runs inside it.
            using var dbContextScope = _dbContextScopeFactory.Create();
            int sequence_id = _selectedDevice.CurrentParameterSet.Sequence.Id;
            Sequence current_sequence = await _sequenceRepository.GetFullByIdAsync(sequence_id);
            if (current_sequence == null)
            {
                return;
            }
            if(current_sequence.DeviceType != _selectedDevice.Type)
            {
                // The formatted message receives the device name, serial number, device type and
                // sequence device type, in that order. The localized format string must use
                // placeholders in the same order.
                var message = new InfoBarMessage("InfoBar_Impossible_Start_Sequence_Title".GetLocalized(), string.Format("InfoBar_Impossible_Start_Sequence_Message".GetLocalized(), _selectedDevice.Name, _selectedDevice.SerialNumber, _selectedDevice.Type, current_sequence.DeviceType), InfoBarSeverity.Error, 5);
                Messenger.Send(message);
                return;
            }
            if (!VersionHelper.IsMM2000 && current_sequence.ContainsMM2000Operation())
            {
                var message = new InfoBarMessage("InfoBar_Impossible_Start_MM2000_Sequence_Title", "InfoBar_Impossible_Start_MM2000_Sequence_Message".GetLocalized(), InfoBarSeverity.Error, 5);
                Messenger.Send(message);
                return;
            }
            if (_selectedDevice.IsWorking)
            {
                // A measurement already in progress is stopped and reset first, so the new
                // sequence does not mix with earlier data.
                _selectedDevice.StopMeasurement();
                _selectedDevice.ResetMeasurement();
            }
            // Clearing raises CollectionChanged, which calls InitIsochronism. The comparison list
            // therefore empties before new measurements arrive.
            _selectedDevice.SequenceMeasurements.Clear();
            await _nativeService.SendMeasurementStart(_selectedDevice.SerialNumber);

            _selectedDevice.IsSequence = true;
            _selectedDevice.SequenceId = sequence_id;
            _selectedDevice.SequenceName = current_sequence.Name;
            // Setting the property to null first means the next assignment is always a change of
            // value, even when the same sequence instance is loaded again.
            _selectedDevice.CurrentSequence = null;
            _selectedDevice.CurrentSequence = current_sequence;

            // The script depends on whether the watch is dial up, so the same sequence can produce
            // different scripts.
            string sequence_script = current_sequence.ToScript(_selectedDevice.IsWatchDialUp);
            _logger.Info($"Sending script for {current_sequence.Name} to {_selectedDevice.SerialNumber}");
            _logger.Debug(sequence_script);

            try
            {
                await _nativeService.SendScript(_selectedDevice.SerialNumber, sequence_script);
            }
            catch (Exception e)
            {
                var cd = new ContentDialog()
                {
                    Title = "Sequence error",
                    Content = e,
                    CloseButtonText = "Dialog_Ok".GetLocalized()
                };
                await cd.ShowAsync();
                // The exception is rethrown, so the failure propagates to whoever awaits the
                // command.
                throw;
            }
        }

        public ICommand StopSequenceCommand => _stopSequenceCommand ?? (_stopSequenceCommand = new RelayCommand(StopSequence));

        /// <summary>
        /// Kills the running script on this device. When the current operation is an MM2000
        /// operation, it also sends the separate MM2000 kill command.
        /// </summary>
        private void StopSequence()
        {
            if (_selectedDevice == null)
            {
                return;
            }
            _logger.Info($"Killing script on {_selectedDevice.SerialNumber}");
            _nativeService.KillScript(_selectedDevice.SerialNumber);
            if (_selectedDevice.CurrentOperation is MM2000Operation)
            {
                _nativeService.SendKillMM2000Sequence();
            }
        }

        public IAsyncRelayCommand CreateParameterCopyCommand => _createParameterCopyCommand ?? (_createParameterCopyCommand = new AsyncRelayCommand(CreateParameterCopy));

        /// <summary>
        /// Asks for a name, with a default of the current name plus "_1" (for example, "Default"
        /// becomes "Default_1"). An empty answer becomes "Default_copy". The copy is created, its
        /// sequence, display set and watch are linked to the same ones as the source, and the
        /// changes are saved in one scope.
        /// </summary>
        private async Task CreateParameterCopy()
        {
            var current = ParametersBarViewModel.SelectedParameterSet;
            TextBox textbox = new()
            {
                Text = current.Name + "_1"
            };
            ContentDialog endOverflow = new()
            {
                Title = "AskNewParameterName_Title".GetLocalized(),
                Content = textbox,
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                SecondaryButtonText = "Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            };
            // Only the primary button creates the copy.
            if (await endOverflow.ShowAsync() != ContentDialogResult.Primary) return;
            ParameterSet param = current.CopyFrom();
            param.Name = textbox.Text;
            if (string.IsNullOrEmpty(param.Name))
            {
                param.Name = current.Name + "_copy";
            }
            var parameterRepository = Ioc.Default.GetRequiredService<IParameterRepository>();
            using var dbContextScope = _dbContextScopeFactory.Create();
            await parameterRepository.CreateAsync(param);
            // The links are assigned after CreateAsync but before SaveChangesAsync, so the single
            // save writes them with the new entity.
            param.Sequence = current.Sequence;
            param.DisplayParameterSet = current.DisplayParameterSet;
            param.Watch = current.Watch;
            await dbContextScope.SaveChangesAsync();
            // The set is reloaded by id so the list and the selection hold the repository's
            // instance, not the local copy.
            param = await parameterRepository.GetByIdAsync(param.Id);
            ParametersBarViewModel.ParameterSets.Add(param);
            ParametersBarViewModel.SelectedParameterSet = param;
        }

        private RelayCommand _closeDetailCommand;

        private RelayCommand<DeviceDetailsSelectedPage> _changePageCommand;

        public IAsyncRelayCommand DemagCommand => _demagCommand ?? (_demagCommand = new AsyncRelayCommand(Demag));

        /// <summary>
        /// Sends a single demagnetize packet as a batch and waits a fixed five seconds. The success
        /// dialog is then shown; no reply from the device is read here.
        /// </summary>
        private async Task Demag()
        {
            if (_selectedDevice == null)
            {
                return;
            }
            List<BasePacket> packets = new();
            packets.Add(new PacketDemag { SerialNumber = _selectedDevice.SerialNumber });
            await _nativeService.SendBatch(packets);
            await Task.Delay(5000);

            ContentDialog demagSucceedDialog = new()
            {
                Title = "Dialog_Demag_Success_Title".GetLocalized(),
                Content = "Dialog_Demag_Success_Message".GetLocalized(),
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme,
            };
            await demagSucceedDialog.ShowAsync();
        }

        /// <summary>
        /// Picks how to reach the target position from the device's movement capability.
        /// WATCH_WRIST waits until the device reports the position. WATCH pauses measurement, asks
        /// the user to move the watch, then resumes. NONE sends a move command to the device. Any
        /// other capability does nothing.
        /// </summary>
        public async Task MoveTo(DevicePosition pos)
        {
            if (SelectedDevice.MovementCapability == MovementCapability.Detection)
            {
                await AskMoveDevice(SelectedDevice, pos);
            }
            else if (SelectedDevice.MovementCapability == MovementCapability.None)
            {
                await _nativeService.SendMeasurementPause(
                        SelectedDevice.SerialNumber,
                        true
                    );
                // Measurement resumes after the dialog whatever the user answered, because the
                // result of AskMoveWatch is not checked.
                await AskMoveWatch(SelectedDevice, pos);
                await _nativeService.SendMeasurementPause(
                                SelectedDevice.SerialNumber,
                                false
                            );
            }
            else if (SelectedDevice.MovementCapability == MovementCapability.Full)
            {
                await _nativeService.SendMoveToCommand(SelectedDevice.SerialNumber, pos);
            }
        }

        /// <summary>
        /// Utilisé pour attendre que l'utilisateur aie placé la montre en position
        /// </summary>
        private async Task AskMoveDevice(AccousticDevice device, DevicePosition pos)
        {
            ContentDialog contentDialog = new()
            {
                Title = "Move the watch",
                Content =
                    $"Please move the device {device.Name} ({device.SerialNumber}) in the {pos} position.",
                CloseButtonText = "Cancel".GetLocalized()
            };
            var task = contentDialog.ShowAsync();
            while (task.Status != Windows.Foundation.AsyncStatus.Completed
                && device.Orientation.DevicePosition != pos)
                await Task.Delay(50);
            if (task.Status != Windows.Foundation.AsyncStatus.Completed)
                task.Cancel();
            contentDialog.Hide();
        }

        /// <summary>
        /// Only the OK button records the new orientation, built from the alpha and beta angles
        /// that PositionUtils gives for pos. Cancel leaves the orientation as it was.
        /// </summary>
        private async Task<ContentDialogResult> AskMoveWatch(AccousticDevice device, DevicePosition pos)
        {
            ContentDialog contentDialog = new()
            {
                Title = "Move the watch",
                Content =
                    $"Please move the watch on {device.Name} ({device.SerialNumber}) in the {pos} position and click OK to continue.",
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                CloseButtonText = "Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            };
            var result = await contentDialog
                .ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                device.Orientation = new DeviceOrientation(PositionUtils.GetAlpha(pos), PositionUtils.GetBeta(pos), pos);
            }
            return result;
        }

        /// <summary>
        /// Confirms that the user has placed the device in its required position. It records that
        /// orientation, resumes measurement and clears the three request flags and the device's
        /// move text.
        /// </summary>
        private async Task ChangePosition()
        {
            // A validation request during MM2000 demagnetization, magnetization or magnetized
            // measurement is ignored while the magnetizer module is in MANUAL state. In that case
            // nothing is changed and measurement stays paused.
            if (SelectedDevice.RequiresUserValidation)
            {
                if (SelectedDevice.CurrentOperation is MM2000Demag || SelectedDevice.CurrentOperation is MM2000Magnetization
                    || SelectedDevice.CurrentOperation is MM2000MagnetizedMeasure)
                {
                    if (AccuracyVm is not null && AccuracyVm.MM2000ViewModel?.MM2000Module?.State == MagnetizerStates.Manual)
                    {
                        return;
                    }
                }
            }

            SelectedDevice.Orientation = new DeviceOrientation(PositionUtils.GetAlpha(SelectedDevice.RequiredPosition), PositionUtils.GetBeta(SelectedDevice.RequiredPosition), SelectedDevice.RequiredPosition);

            await _nativeService.SendMeasurementPause(SelectedDevice.SerialNumber, false);
            SelectedDevice.RequiresPositionChange = false;
            SelectedDevice.RequiresWatchPlacement = false;
            SelectedDevice.RequiresUserValidation = false;
            SelectedDevice.MoveToText = "";
            if (SelectedDevice.CurrentOperation is MM2000Operation operation)
            {
                operation.RequireUserValidation = false;
                // The operation's delay is stabilization time plus integration time plus 3. For
                // example, 10 and 20 give 33, in whatever unit those parameter fields use.
                operation.Delay = SelectedDevice.CurrentParameterSet.StabilizationTime + SelectedDevice.CurrentParameterSet.IntegrationTime + 3;
                // The serial number of the device that went through the MM2000 step is saved in
                // settings.
                await _settings.SetAsync(SettingsItems.MagnetizedDeviceSerial, SelectedDevice.SerialNumber);
            }
        }

        /// <summary>
        /// IsDoneButtonEnable is computed and has no backing field, so callers must invoke this
        /// method to make bindings read it again.
        /// </summary>
        public void UpdateDoneEnable()
        {
            OnPropertyChanged(nameof(IsDoneButtonEnable));
        }

        /// <summary>
        /// For the three MM2000 operations, when the magnetizer is not in MANUAL state (including
        /// when no module is known), the button follows RequiresWatchPlacement. In every other case
        /// it is enabled.
        /// </summary>
        public bool IsDoneButtonEnable
        {
            get
            {
                if (SelectedDevice?.CurrentOperation is MM2000Demag || SelectedDevice?.CurrentOperation is MM2000Magnetization
                    || SelectedDevice?.CurrentOperation is MM2000MagnetizedMeasure)
                {
                    if (this.AccuracyVm?.MM2000ViewModel?.MM2000Module?.State != MagnetizerStates.Manual)
                    {
                        return SelectedDevice?.RequiresWatchPlacement ?? false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Detaches from the current device's measurement list and disposes of the parameters bar.
        /// After this call, ParametersBarViewModel is null, so activation must not happen again.
        /// </summary>
        public void Cleanup()
        {
            if (_selectedDevice != null){
                _selectedDevice.SequenceMeasurements.CollectionChanged -= SequenceMeasurements_CollectionChanged;
            }

            foreach (var vm in IsochronismViewModels) vm.Cleanup();
            ParametersBarViewModel.Cleanup();
            ParametersBarViewModel = null;
        }

        private void Close()
        {
            NavigationService.GoBack();
        }

        private void ChangePage(DeviceDetailsSelectedPage idx)
        {
             SelectedPageIndex = idx;
        }

        /// <summary>
        /// The child is activated first, then base.OnActivated registers this recipient's message
        /// handlers, so both start listening together.
        /// </summary>
        protected override void OnActivated()
        {
            ParametersBarViewModel.IsActive = true;
            base.OnActivated();
        }

        /// <summary>
        /// The mirror of OnActivated: the child stops receiving messages, then this recipient is
        /// unregistered.
        /// </summary>
        protected override void OnDeactivated()
        {
            ParametersBarViewModel.IsActive = false;
            base.OnDeactivated();
        }

        public void Receive(SequenceStateChangedMessage message) => UpdateButtons();

        public void Receive(MeasurementStateChangedMessage message) => UpdateButtons();

        /// <summary>
        /// Applies a parameter-set update to the selected device. An empty device list in the
        /// message means the update applies to every device; otherwise the selected device must be
        /// listed. A full update replaces the set whose key matches the device id. A differential
        /// update copies only the properties named in the tracked changes.
        /// </summary>
        public void Receive(ParameterSetUpdatedForVisualUpdate message)
        {
            if (message.Devices.Count() > 0 && !message.Devices.Contains(SelectedDevice))
            {
                return;
            }
            // In a full update, several entries may carry the same device id. Each one is applied
            // in turn, so the last match wins.
            if (!message.Differential)
            {
                foreach (var item in message.ParameterSets)
                {
                    if (item.Key == SelectedDevice.Id)
                    {
                        SelectedDevice.CurrentParameterSet = item.Value;
                        if (SelectedDevice.CurrentMeasurement != null)
                        {
                            SelectedDevice.CurrentMeasurement.RefreshActiveOrientedMeasurements();
                        }
                    }
                }
            }
            else if (SelectedDevice.CurrentParameterSet != null)
            {
                // StartTracking is called before any property is copied, so the copies below
                // happen while tracking is on.
                SelectedDevice.CurrentParameterSet.StartTracking();
                bool isChanged = false;
                foreach (var change in message.TrackedChanges)
                {
                    // Property names that do not match any case here are skipped, and they do not
                    // set isChanged.
                    switch (change.PropertyName)
                    {
                        case nameof(ParameterSet.DisplayParameterSet):
                            // A change of display set alters how measurements are shown, so the
                            // active oriented measurements are refreshed too.
                            SelectedDevice.CurrentParameterSet.DisplayParameterSet = message.DifferentialParameterSet.DisplayParameterSet;
                            if (SelectedDevice.CurrentMeasurement != null)
                            {
                                SelectedDevice.CurrentMeasurement.RefreshActiveOrientedMeasurements();
                            }
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.Sequence):
                            SelectedDevice.CurrentParameterSet.Sequence = message.DifferentialParameterSet.Sequence;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.Watch):
                            SelectedDevice.CurrentParameterSet.Watch = message.DifferentialParameterSet.Watch;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.AutoSave):
                            SelectedDevice.CurrentParameterSet.AutoSave = message.DifferentialParameterSet.AutoSave;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.AutoStart):
                            SelectedDevice.CurrentParameterSet.AutoStart = message.DifferentialParameterSet.AutoStart;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.LiftAngle):
                            SelectedDevice.CurrentParameterSet.LiftAngle = message.DifferentialParameterSet.LiftAngle;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.EscapementType):
                            SelectedDevice.CurrentParameterSet.EscapementType = message.DifferentialParameterSet.EscapementType;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.Frequency):
                            SelectedDevice.CurrentParameterSet.Frequency = message.DifferentialParameterSet.Frequency;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.AutoFrequency):
                            SelectedDevice.CurrentParameterSet.AutoFrequency = message.DifferentialParameterSet.AutoFrequency;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.Gain):
                            SelectedDevice.CurrentParameterSet.Gain = message.DifferentialParameterSet.Gain;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.AutoGain):
                            SelectedDevice.CurrentParameterSet.AutoGain = message.DifferentialParameterSet.AutoGain;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.StabilizationTime):
                            SelectedDevice.CurrentParameterSet.StabilizationTime = message.DifferentialParameterSet.StabilizationTime;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.StabilizationTimeHv):
                            SelectedDevice.CurrentParameterSet.StabilizationTimeHv = message.DifferentialParameterSet.StabilizationTimeHv;
                            isChanged = true;
                            break;
                        case nameof(ParameterSet.IntegrationTime):
                            SelectedDevice.CurrentParameterSet.IntegrationTime = message.DifferentialParameterSet.IntegrationTime;
                            isChanged = true;
                            break;
                    }
                }

                // IsChanged is set only if at least one known property was copied.
                if (isChanged) SelectedDevice.CurrentParameterSet.IsChanged = true;
            }
            // Runs for every message that passes the device filter, since a new sequence can
            // change whether starting or stopping is allowed.
            UpdateButtons();
        }
    }
}
