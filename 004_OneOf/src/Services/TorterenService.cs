/*
 * Receives packets from a communication channel and turns each one into changes on the acoustic
 * device models and the optional MM2000 magnetizer module. Channel_PacketReceived looks up the
 * device by serial number, switches on the packet type and hands the work to handlers. Nearly all
 * model changes go through ProcessMessage or OneOfUtils.DispatchToUIAsync, so they happen on the
 * UI thread. The device list and the MM2000 module are shared by the packet handlers and by public
 * methods such as GetRunningDevices and SetDeviceText. Connect must be called before any packet is
 * processed. Parameter, tolerance and sequence updates are passed on to other services taken from
 * the Ioc container at call time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Packets;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using Windows.UI.Core;
using CommunicationApi.Enums;
using CommunicationApi.Packets.MM2000;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Strings;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        /// <summary>
        /// When set to true, the type and serial of every incoming packet is logged before
        /// dispatch. As a constant, changing it needs a rebuild.
        /// </summary>
        private const bool MessagesDebug = false;

        /// <summary>
        /// Resolved from the global container when the service is built, so ISettingsService must
        /// already be registered by then.
        /// </summary>
        private readonly ISettingsService _settings =
            Ioc.Default.GetRequiredService<ISettingsService>();

        private readonly ILoggerService _logger;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IParameterRepository _parameterRepository;
        private readonly ISequenceRepository _sequenceRepository;
        private readonly IDisplayParameterRepository _displayParameterRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        /// <summary>
        /// Stays null until a HasDevice packet reports a module. The TeslaValue, Temperature,
        /// Voltage, DataInfoUpdate and sequence-end cases check for null before using it.
        /// </summary>
        private MM2000Module _mm2000Module;
        /// <summary>
        /// A semicolon-separated list of audio output names that GetAudioOutputDevices splits.
        /// While it is empty, that method returns an empty sequence.
        /// </summary>
        private string _audioOutputRaw = "";
        private string _defaultAudioDeviceName = "";

        /// <summary>
        /// Devices known to this service, matched by serial number. GetDevices returns this same
        /// list, so callers also see devices added later.
        /// </summary>
        private List<AccousticDevice> _devices;
        private IMessenger _messenger;
        private IChannel _channel;
        public MM2000Module MM2000Module => _mm2000Module;

        public TorterenService(ILoggerService logger, IDbContextScopeFactory dbContextScopeFactory,
            IDeviceRepository deviceRepository, IParameterRepository parameterRepository,
            IDisplayParameterRepository displayParameterRepository, ISequenceRepository sequenceRepository)
        {
            _devices = new List<AccousticDevice>();
            _logger = logger;
            _deviceRepository = deviceRepository;
            _parameterRepository = parameterRepository;
            _sequenceRepository = sequenceRepository;
            _displayParameterRepository = displayParameterRepository;
            _dbContextScopeFactory = dbContextScopeFactory;

            // RegisterAll subscribes this instance to WatchDeletionMessage through its IRecipient
            // implementation. The weak-reference messenger does not keep the service alive.
            _messenger = WeakReferenceMessenger.Default;
            _messenger.RegisterAll(this);
        }
        /// <summary>
        /// Subscribes the packet handler to the given channel. A null channel is ignored and leaves
        /// any earlier channel and handler as they were. No packet is processed before this call.
        /// </summary>
        public void Connect(IChannel channel)
        {
            if (channel == null) return;
            _channel = channel;
            _channel.PacketReceived += Channel_PacketReceived;
        }

        public IEnumerable<AccousticDevice> GetDevices() => _devices;
        /// <summary>
        /// The filter is lazy and is evaluated again on each enumeration, so it reflects IsRunning
        /// at the moment of reading.
        /// </summary>
        public IEnumerable<AccousticDevice> GetRunningDevices() =>
            _devices.Where(d => d.IsRunning);
        /// <summary>
        /// Splitting removes empty entries and any name containing the marker text
        /// (case-sensitive). For example, "A;;B;ONEOF Accuracy 1" gives "A" and "B".
        /// </summary>
        public IEnumerable<string> GetAudioOutputDevices()
        {
            return _audioOutputRaw.Split(";", StringSplitOptions.RemoveEmptyEntries)
                                  .Where(x => !x.Contains("ONEOF Accuracy"));
        }

        public string GetDefaultAudioOutputDeviceName()
        {
            return _defaultAudioDeviceName;
        }
        public async Task SendExitCommand()
        {
            // 003 has no goodbye packet: the background process exits when the app service connection closes
            await Task.CompletedTask;
        }

        /// <summary>
        /// Sets the device's MoveToText to match what the user must do. The text is cleared when no
        /// validation is needed or the current operation is not an MM2000Operation. The
        /// watch-placement flag takes priority over the operation type.
        /// </summary>
        public void SetDeviceText(AccousticDevice device)
        {
            if (!device.RequiresUserValidation)
            {
                device.MoveToText = "";
                return;
            }
            var operation = device.CurrentOperation as MM2000Operation;
            if (operation == null)
            {
                device.MoveToText = "";
                return;
            }

            if (device.RequiresWatchPlacement)
            {
                device.MoveToText =
                    string.Format(ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_Watch_Placement"));
                return;
            }
            // The operation's Alpha, Beta and Gamma fill format slots {0}, {1} and {2} of the
            // localized string. Any other operation type leaves MoveToText unchanged.
            switch (operation)
            {
                case MM2000WatchPlacement watchPlacement:
                    {
                        device.MoveToText =
                            string.Format(ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_Watch_Placement"));
                        break;
                    }
                case MM2000MagnetizedMeasure magnetizedMeasure:
                    {
                        device.MoveToText =
                            string.Format(
                                ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_Magnetized_Measure"),
                                magnetizedMeasure.Alpha, magnetizedMeasure.Beta, magnetizedMeasure.Gamma);
                        break;
                    }
                case MM2000Magnetization magnetization:
                    {
                        device.MoveToText =
                            string.Format(
                                ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_Magnetization"),
                                magnetization.Alpha, magnetization.Beta, magnetization.Gamma);
                        break;
                    }
                case MM2000Demag demag:
                    {
                        device.MoveToText =
                            string.Format(
                                ResourceExtensions.GetLocalized("DeviceOverviewControl_StatusBar_Demagnetization"),
                                demag.Alpha, demag.Beta, demag.Gamma);
                        break;
                    }
            }
        }
        /// <summary>
        /// Forwards to IParametersService unchanged, including the differential flag. The service
        /// is resolved fresh on every call.
        /// </summary>
        public async Task UpdateParameterSet(IList<AccousticDevice> devices, ParameterSet newParameterSet,
            bool differential)
        {
            await Ioc.Default.GetRequiredService<IParametersService>().UpdateParameterSet(devices, newParameterSet, differential);
        }
        public async Task UpdateParameterSet(ParameterSet newParameterSet)
        {
            await Ioc.Default.GetRequiredService<IParametersService>().UpdateParameterSet(newParameterSet);
        }
        /// <summary>
        /// Display parameter sets are applied through the tolerances service, not the parameters
        /// service.
        /// </summary>
        public async Task UpdateDisplayParameterSet(DisplayParameterSet newParameterSet)
        {
            await Ioc.Default.GetRequiredService<ITolerancesService>().UpdateInParameters(newParameterSet);
        }
        public async Task UpdateSequence(Sequence sequence)
        {
            await Ioc.Default.GetRequiredService<ISequenceService>().UpdateSequence(sequence);
        }

        /// <summary>
        /// Removes the deleted watch from each device whose current parameter set refers to it by
        /// Id. Devices without a parameter set or watch fail the comparison and are skipped.
        /// </summary>
        public void Receive(WatchDeletionMessage message)
        {
            var watch = message.Watch;
            foreach (var device in _devices)
            {
                if (device.CurrentParameterSet?.Watch?.Id != watch.Id)
                    continue;

                device.CurrentParameterSet.Watch = null;
            }
        }
        /// <summary>
        /// Exact serial match. Returns null when nothing matches, and the first match if a serial
        /// appears twice.
        /// </summary>
        private AccousticDevice GetDeviceBySerial(string serial)
        {
            return _devices.FirstOrDefault(d => d.SerialNumber == serial);
        }
        /// <summary>
        /// Applies a state change to the device with the given serial. Unknown serials are logged
        /// and dropped. The old state is used only for the log line.
        /// </summary>
        private async Task UpdateState(string serial, ProcessState newState, ProcessState oldState)
        {
            var device = GetDeviceBySerial(serial);
            if (device == null)
            {
                _logger.Error($"State update received for unknown device {serial}");
                return;
            }
            _logger.Info($"Process from {oldState} to {newState}");
            // The model changes and the messages that follow run on the UI thread, after the new
            // state has been assigned.
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                device.ProcessState = newState;
                // The status colour of the device's tile and details page is drawn from the whole device
                device.UpdateMyself();
                // IsWorking is checked first. A working device starts measuring and Started is
                // announced. Otherwise a device that is still running is stopped and Stopped is
                // announced. In any other state no message is sent.
                if (device.IsWorking)
                {
                    device.StartMeasurement();
                    _messenger.Send(new MeasurementStateChangedMessage(device, RunningState.Started));
                }
                else if (device.IsRunning)
                {
                    device.StopMeasurement();
                    _messenger.Send(new MeasurementStateChangedMessage(device, RunningState.Stopped));
                }
            });
        }
        /// <summary>
        /// Copies the live accuracy, amplitude and beat error onto the device. The magnetic field
        /// is taken from the MM2000 module, which gives null when there is no module.
        /// </summary>
        private async Task UpdateMeasurement(PacketMeasurementUpdate data)
        {
            await ProcessMessage<PacketMeasurementUpdate>(CoreDispatcherPriority.Normal, (device, p) =>
            {
                device.Accuracy = p.Accuracy;
                device.Amplitude = p.Amplitude;
                device.BeatError = p.BeatError;
                device.MagnetizationField = _mm2000Module?.TeslaValue;
                // The point carries the device's orientation, position and current operation index
                // so it can be placed later. With no current measurement the point is dropped, but
                // the live values above are still updated.
                _ = device.CurrentMeasurement?.Add(new Point(p.Increment)
                {
                    Accuracy = p.Accuracy,
                    Amplitude = p.Amplitude,
                    BeatError = p.BeatError,
                    Alpha = device.Orientation?.Alpha,
                    Beta = device.Orientation?.Beta,
                    Position = device.DevicePosition,
                    OperationIndex = device.CurrentOperation?.Index,
                    MagField = device.MagnetizationField
                });
                // The readings' colours (in or out of tolerance) are drawn from the whole device
                device.UpdateMyself();
            }, data);
        }

        /// <summary>
        /// An async void event handler, so the try/catch is the only place its awaited failures are
        /// caught. Work started with "_ =" is not awaited, and its exceptions never reach this
        /// catch.
        /// </summary>
        private async void Channel_PacketReceived(object sender, BasePacket packet)
        {
            if (MessagesDebug)
                _logger.Debug($"Received {packet.Type} (serial: {packet.SerialNumber}).");
            try
            {
                // Looked up once before dispatch. It may be null, so the script cases are guarded
                // by it; those packets for an unknown serial match no case and are ignored.
                var device = GetDeviceBySerial(packet.SerialNumber);
                switch (packet.Type)
                {
                    case PacketType.DevicePlugging:
                        var plugged = (PacketDevicePlugged)packet;
                        await AddNewDevice(plugged.DeviceType, plugged.SerialNumber, plugged.Name, plugged.AudioSupported);
                        break;
                    case PacketType.DeviceUnplugging:
                        await HandleUnplug(packet.SerialNumber);
                        break;
                    case PacketType.DeviceInitializationAck:
                        _logger.Info($"Device initialized, serial number : '{packet.SerialNumber}'");
                        break;
                    case PacketType.StateUpdate:
                        await OnStateChanged((PacketStateChanged)packet);
                        break;
                    case PacketType.GainUpdate:
                        await ProcessMessage<PacketGain>(CoreDispatcherPriority.Normal, (d, p) =>
                        {
                            // With AutoGain on, the reported gain is stored as a whole-number
                            // percentage: 0.5 becomes 50, and 0.257 becomes 25 because the cast
                            // truncates.
                            if (d.CurrentParameterSet?.AutoGain == true)
                                d.CurrentParameterSet.Gain = (int)(p.Gain * 100);
                            d.Gain = p.Gain;
                        }, packet);
                        break;
                    case PacketType.FrequencyUpdate:
                        await ProcessMessage<PacketFrequency>(CoreDispatcherPriority.Normal, (d, p) => { d.Frequency = p.Frequency; }, packet);
                        break;
                    case PacketType.IntegrationTimeUpdate:
                        // Integration and stabilisation time packets share one handler.
                        await ProcessMessage<PacketIntegrationTime>(CoreDispatcherPriority.Normal, SendSpecificValueToDevice, packet);
                        break;
                    case PacketType.StabilisationTimeUpdate:
                        await ProcessMessage<PacketStabilisationTime>(CoreDispatcherPriority.Normal, SendSpecificValueToDevice, packet);
                        break;
                    case PacketType.MeasurementUpdate:
                        await UpdateMeasurement((PacketMeasurementUpdate)packet);
                        break;
                    case PacketType.TicTacUpdate:
                        await ProcessMessage<PacketTicTacUpdate>(CoreDispatcherPriority.Normal, (d, p) => { d.AddTicTac(p.Value); }, packet);
                        break;
                    case PacketType.ScopeUpdate:
                        await ProcessMessage<PacketScopeUpdate>(CoreDispatcherPriority.Normal, (d, p) => { d.Scope = p.Data; }, packet);
                        break;
                    case PacketType.PositionUpdate:
                        await ProcessMessage<PacketPosition>(CoreDispatcherPriority.Normal,
                            (d, p) => SendRequestOrientationToDevice(d, new DeviceOrientation(p.Alpha, p.Beta, p.Position)), packet);
                        break;
                    case PacketType.WatchPlacement:
                        // The placement handling is started without being awaited, so the
                        // dispatcher callback returns right away.
                        await ProcessMessage<WatchPlacementPacket>(CoreDispatcherPriority.Normal, (d, p) => { _ = BlockPlacementValidation(d); }, packet);
                        break;
                    case PacketType.ScriptStep when device != null:
                        await ProcessMessage<PacketScriptStep>(CoreDispatcherPriority.Normal, (d, p) => { _ = OnReceiveCurrentStep(d, p); }, packet);
                        break;
                    case PacketType.ScriptSuccess when device != null:
                        // Read before dispatch because the callback clears CurrentOperation before
                        // SendStopProcessOnDevice runs. Reading it inside the callback would
                        // always give false.
                        var wasMagnetizing = device.CurrentOperation is MM2000Demag || device.CurrentOperation is MM2000Magnetization;
                        await ProcessMessage<PacketScriptSuccess>(CoreDispatcherPriority.Normal, (d, p) => { d.CurrentOperation = null; _ = SendStopProcessOnDevice(d, p.SerialNumber, wasMagnetizing); }, packet);
                        break;
                    case PacketType.ScriptFail when device != null:
                        await ProcessMessage<PacketScriptFail>(CoreDispatcherPriority.Normal, (d, p) => { d.CurrentOperation = null; _ = StopProcessOnDevice(d, p.SerialNumber); }, packet);
                        break;
                    case PacketType.UpdateExistingAudioRender:
                        // The render update is started on the UI thread and not awaited.
                        await OneOfUtils.DispatchToUIAsync(() => { _ = OnAudioRenderValuesChanged((PacketUpdateExistingAudioRender)packet); });
                        break;
                    case PacketType.Error:
                        var error = (PacketError)packet;
                        await OneOfUtils.DispatchToUIAsync(() => { _ = ReportErrorAsync(error.Message); });
                        break;

                    // MM2000
                    case PacketType.HasDevice:
                        // A false report is only logged. A true one loads the module record and
                        // gives it the default parameter set inside one database scope. Only after
                        // that is the module marked as found and announced on the UI thread.
                        var hasDevice = (MM2000PacketHasDevice)packet;
                        _logger.Info($"MM2000 found : {hasDevice.HasDevice}");
                        if (!hasDevice.HasDevice)
                            break;
                        // The scope saves its changes before it is disposed, so the default
                        // parameter set is stored before the module is announced.
                        using (var scope = _dbContextScopeFactory.Create())
                        {
                            _mm2000Module = (MM2000Module)await _deviceRepository.GetDevice(DeviceType.MM2000, hasDevice.SerialNumber);
                            _mm2000Module.CurrentParameterSet = await _parameterRepository.GetDefault();
                            await scope.SaveChangesAsync();
                        }
                        await OneOfUtils.DispatchToUIAsync(() => { _mm2000Module.ModuleFound = true; _messenger.Send(new MM2000DetectedMessage()); });
                        break;
                    case PacketType.HasHall:
                        _logger.Info($"MM2000 hall probe found : {((MM2000PacketHasHall)packet).HasHall}");
                        break;
                    // MM2000 telemetry that arrives before the module has been detected is
                    // ignored, because of the null guards.
                    case PacketType.TeslaValue when _mm2000Module != null:
                        await OneOfUtils.DispatchToUIAsync(() => { _mm2000Module.TeslaValue = ((MM2000PacketTeslaValue)packet).TeslaValue; });
                        break;
                    case PacketType.Temperature when _mm2000Module != null:
                        await OneOfUtils.DispatchToUIAsync(() => { _mm2000Module.Temperature = ((MM2000PacketTemperature)packet).Temperature; });
                        break;
                    case PacketType.Voltage when _mm2000Module != null:
                        await OneOfUtils.DispatchToUIAsync(() => { _mm2000Module.PowerRatio = ((MM2000PacketVoltage)packet).Voltage; });
                        break;
                    case PacketType.DataInfoUpdate when _mm2000Module != null:
                        var info = (MM2000PacketDataInfoUpdate)packet;
                        // All telemetry fields are written in one UI-thread step, so bound views
                        // see a consistent set.
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            _mm2000Module.Temperature = info.Temperature;
                            _mm2000Module.TeslaValue = info.TeslaValue;
                            _mm2000Module.State = info.CurrentState;
                            _mm2000Module.PowerRatio = info.OutputVoltageValue;
                            _mm2000Module.MagnetizationProgress = info.MagnetizationProgress;
                            _mm2000Module.RemainingMagnetizationTimeSec = info.RemainingMagnetizationTimeSec;
                            _mm2000Module.IsMagnetizing = info.IsRunning;
                        });
                        break;
                    // This case has no null guard and is passed to SetCurrentStepAsync without
                    // being awaited.
                    case PacketType.MM2000SequenceStep:
                        await OneOfUtils.DispatchToUIAsync(() => { _ = SetCurrentStepAsync((MM2000PacketSequenceStep)packet); });
                        break;
                    // Success and failure share the UI-side cleanup: the measurement is stopped,
                    // the operation is cleared and the validation text is refreshed. The dispatch
                    // is awaited before the notification is chosen.
                    case PacketType.MM2000SequenceSuccess when _mm2000Module != null:
                    case PacketType.MM2000SequenceFailed when _mm2000Module != null:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            _mm2000Module.StopMeasurement(true);
                            _mm2000Module.CurrentOperation = null;
                            SetMM2000Text(_mm2000Module);
                        });
                        if (packet.Type == PacketType.MM2000SequenceSuccess)
                            ShowSuccess(_mm2000Module.SerialNumber);
                        else
                            ShowFail(_mm2000Module.SerialNumber);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the packet type and go no further, so one bad packet
                // does not stop the handling of later ones.
                _logger.Error($"Handling {packet.Type} failed", ex);
            }
        }
        /// <summary>
        /// The device serial fills slot {0} of the localized message.
        /// </summary>
        private void ShowSuccess(string serialNumber)
        {
            Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(
                ResourceExtensions.GetLocalized("SequenceFinished"),
                string.Format(ResourceExtensions.GetLocalized("SequenceFinished_Message"), serialNumber));
        }
        private void ShowFail(string serialNumber)
        {
            Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(
                ResourceExtensions.GetLocalized("SequenceFailed_Message"),
                string.Format(ResourceExtensions.GetLocalized("SequenceFailed_Message"), serialNumber));
        }
        /// <summary>
        /// The localized title stays the same for every error, and the supplied message becomes the
        /// body.
        /// </summary>
        private async Task ShowError(string message)
        {
            Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(
                string.Format(ResourceExtensions.GetLocalized("InvalidSequenceSourceCode_Message")), message);
        }
        /// <summary>
        /// Sets the MM2000 module's validation flag and prompt text from its current operation.
        /// Only an MM2000Operation with RequireUserValidation set turns validation on. In every
        /// other case, including no operation, the flag is cleared and the text is set to null.
        /// </summary>
        private void SetMM2000Text(MM2000Module mm2000)
        {
            if ((mm2000.CurrentOperation as MM2000Operation)?.RequireUserValidation == true)
            {
                mm2000.RequiresUserValidation = true;
                if (mm2000.CurrentOperation is MM2000Pause operation)
                {
                    // Format slots: {0} is the pause duration, {1} is the current local time in
                    // long format, and {2} and {3} are line breaks the localized string can place.
                    mm2000.UserValidationText = string.Format(
                        ResourceExtensions.GetLocalized("MM2000_Pause_Started"),
                        operation.Duration,
                        DateTime.Now.ToLongTimeString(),
                        "\n",
                        "\n");
                }
                else
                {
                    // Alpha, Beta and Gamma fill slots {0} to {2}, and {3} is a line break.
                    mm2000.UserValidationText = string.Format(
                        ResourceExtensions.GetLocalized("MM2000_Watch_Placement_Text"),
                        (mm2000.CurrentOperation as MM2000Operation).Alpha,
                        (mm2000.CurrentOperation as MM2000Operation).Beta,
                        (mm2000.CurrentOperation as MM2000Operation).Gamma,
                        "\n");
                }
            }
            else
            {
                mm2000.RequiresUserValidation = false;
                mm2000.UserValidationText = null;
            }
        }
    }
}
