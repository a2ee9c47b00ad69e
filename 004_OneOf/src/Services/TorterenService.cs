using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Exceptions;
using CommunicationApi.Packets;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Helpers.Extensions;
using Windows.UI.Core;
using CommunicationApi.Enums;
using CommunicationApi.Packets.Error;
using CommunicationApi.Packets.MM2000;
using CommunicationApi.Packets.Updates;
using CommunicationApi.Packets.Updates.MM2000;
using CommunicationApi.Packets.Updates.Moves;
using CommunicationApi.Packets.Updates.Moves.MM2000;
using CommunicationApi.Payloads.S2B;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Models.Settings;
using OneOf.Helpers.Exceptions;
using OneOf.Strings;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        private const bool MessagesDebug = false;

        private readonly ISettingsService _settings =
            Ioc.Default.GetRequiredService<ISettingsService>();

        private readonly ILoggerService _logger;
        private readonly IDeviceRepository _deviceRepository;
        private readonly IParameterRepository _parameterRepository;
        private readonly ISequenceRepository _sequenceRepository;
        private readonly IDisplayParameterRepository _displayParameterRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private MM2000Module _mm2000Module;
        private string _audioOutputRaw = "";
        private string _defaultAudioDeviceName = "";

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

            _messenger = WeakReferenceMessenger.Default;
            _messenger.RegisterAll(this);
        }

        public async Task SendVoltage()
        {
            decimal value;
            switch (_settings.VoltageMode)
            {
                case VoltageMode.Standard:
                    value = 8;
                    break;
                case VoltageMode.High:
                    value = 24;
                    break;
                case VoltageMode.Custom:
                    value = _settings.VoltageCustom;
                    break;
                default:
                    value = 8;
                    break;
            }
            int val = checked((int)(value * 1000));
            List<BasePacket> source = new List<BasePacket>();
            PacketSetVoltage item = new PacketSetVoltage((uint)val);
            source.Add(item);
            await SendBatch(source);
        }

        public async Task SendMM2000Demag()
        {
            PacketMM2000SequenceDegauss packet = new PacketMM2000SequenceDegauss(MM2000Module.Id);
            await _channel.SendPacket(packet);
        }

        public async Task SendMM2000ForceZero() => await _channel.SendPacket(new MM2000PacketResetMagnetization(MM2000Module.Id));

        public async Task SendMM2000StartRegulation() => await _channel.SendPacket(new MM2000PacketStartRegulation(MM2000Module.Id));

        public async Task SendMM2000MagDurationUpdate()
        {
            if (MM2000Module == null) return;
            MM2000PacketMagnetization packet = new MM2000PacketMagnetization(
                MM2000Module.Id,
                0,
                0,
                0,
                MM2000Module.MagneticFieldDuration,
                (ushort)(MM2000Module.MagneticFieldIntensity * 1000));

            await _channel.SendPacket(packet);
        }

        public async Task SendMM2000MagFieldUpdate()
        {
            if (MM2000Module == null) return;
            MM2000PacketMagnetization packet = new MM2000PacketMagnetization(
                MM2000Module.Id,
                0,
                0,
                0,
                MM2000Module.MagneticFieldDuration,
                (ushort)(MM2000Module.MagneticFieldIntensity * 1000));

            await _channel.SendPacket(packet);
        }
        public void Connect(IChannel channel)
        {
            if (channel == null) return;
            _channel = channel;
            _channel.PacketReceived += Channel_PacketReceived;
        }

        public IEnumerable<AccousticDevice> GetDevices() => _devices;
        public IEnumerable<AccousticDevice> GetRunningDevices() =>
            _devices.Where(d => d.IsRunning);
        public async Task SendExitCommand()
        {
            BasePacket packet = new PacketClientGoodbye();
            await _channel.SendPacket(packet);
        }

        public async Task KillScript(string serialNumber)
        {
            var packet = new PacketKillScript(serialNumber);
            await _channel.SendPacket(packet);
        }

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
        public async Task SendDeviceInitializationCommand(string serialNumber, EscapementType escapementType,
            int liftAngle, int stabilisationTime, int stabilisationTimeHV, int integrationTime,
            bool frequencyIsAuto, double frequency, bool gainIsAuto, double gain)
        {
            BasePacket packet = new PacketDeviceInitialization(serialNumber, escapementType, (ushort)liftAngle,
                (ushort)(stabilisationTime / 1000), (ushort)(stabilisationTimeHV / 1000), (ushort)integrationTime,
                frequencyIsAuto, (ushort)(frequency * 1000.0), gainIsAuto, (ushort)(gain * 1000.0));
            await _channel.SendPacket(packet);
        }
        public async Task SendFrequencyUpdate(string serialNumber, double frequency, bool auto)
        {
            BasePacket packet = new PacketSetFrequency(serialNumber, (ushort)(frequency * 1000.0), auto);
            await _channel.SendPacket(packet);
        }
        public async Task SendGainUpdate(string serialNumber, double gain, bool auto)
        {
            BasePacket packet = new PacketSetGain(serialNumber, (ushort)(gain * 1000.0), auto);
            await _channel.SendPacket(packet);
        }
        public async Task SendIntegrationTimeUpdate(string serialNumber, int integrationTime)
        {
            BasePacket packet = new PacketSetIntegrationTime(serialNumber, (ushort)integrationTime);
            await _channel.SendPacket(packet);
        }

        public async Task SendMoveToCommand(string serialNumber, int alpha, int beta)
        {
            BasePacket packet = new PacketGoToPosition(serialNumber, alpha, beta, false);
            await _channel.SendPacket(packet);
        }
        public async Task SendMoveToCommand(string serialNumber, DevicePosition position)
        {
            BasePacket packet = new PacketGoToPosition(serialNumber, position);
            await _channel.SendPacket(packet);
        }
        public async Task SendScript(string serialNumber, string source)
        {
            var b64 = source.BytesToBase64();
            BasePacket packet = new PacketSendScript(serialNumber, b64);
            await _channel.SendPacket(packet);
        }
        public async Task SendStabilisationTimeUpdate(string serialNumber, int stabilisationTime, bool isHvTime = false)
        {
            BasePacket packet = isHvTime ? new PacketSetStabilisationTimeHV(serialNumber, (ushort)stabilisationTime) :
                new PacketSetStabilisationTime(serialNumber, (ushort)stabilisationTime);
            await _channel.SendPacket(packet);
        }
        public async Task SendLiftAngleUpdate(string serialNumber, double angle)
        {
            BasePacket packet = new PacketSetLiftAngle(serialNumber, (ushort)angle);
            await _channel.SendPacket(packet);
        }
        public async Task SendMeasurementStop(string serialNumber)
        {
            BasePacket packet = new PacketStopMeasurement(serialNumber);
            await _channel.SendPacket(packet);
        }
        public async Task SendMeasurementStart(string serialNumber)
        {
            BasePacket packet = new PacketStartMeasurement(serialNumber);
            await _channel.SendPacket(packet);
        }
        public async Task SendMeasurementPause(string serialNumber, bool isPaused)
        {
            BasePacket packet = new PacketPauseMeasurement(serialNumber, isPaused);
            await _channel.SendPacket(packet);
        }
        public async Task SendBatch(IEnumerable<BasePacket> packets)
        {
            var batch = new PacketBatch(packets);
            await _channel.SendPacket(batch);
        }
        public async Task SendMeasurementRestart(AccousticDevice device, bool restart)
        {
            BasePacket packet = device.CurrentSequenceLineIsMM2000
                ? new MM2000SequenceStart(restart) : new PacketRestartMeasurement(device.SerialNumber, restart);
            await _channel.SendPacket(packet);
        }

        public async Task UpdateParameterSet(IList<AccousticDevice> devices, ParameterSet newParameterSet,
            bool differential)
        {
            await Task.WhenAll(devices.Select(x => SendParameterSet(x, newParameterSet, differential)));
        }
        public async Task UpdateParameterSet(ParameterSet newParameterSet)
        {
            await SendParameterSet(newParameterSet.Device, newParameterSet, false);
            await UpdateParameterSet(new List<AccousticDevice>() { newParameterSet.Device }, newParameterSet, false);
        }
        public async Task UpdateDisplayParameterSet(DisplayParameterSet newParameterSet)
        {
            using (var context = _dbContextScopeFactory.Create())
            {
                newParameterSet.Device = await _deviceRepository.GetByIdAsync(newParameterSet.DeviceId).ConfigureAwait(true);
                if (newParameterSet.WatchId != null)
                {
                    newParameterSet.Watch = await _parameterRepository.GetWatchAsync(newParameterSet.WatchId.Value).ConfigureAwait(true);
                }
                await _displayParameterRepository.AddAsync(newParameterSet).ConfigureAwait(true);
                await context.SaveChangesAsync();
            }

            _messenger.Send(new RemoteParameterSetCreationMessage(newParameterSet));
        }
        public async Task UpdateSequence(Sequence sequence)
        {
            using (var context = _dbContextScopeFactory.Create())
            {
                Sequence newSequence;
                if (sequence is MM2000Sequence mm2000Sequence)
                {
                    newSequence = await _sequenceRepository.AddMM2000SequenceAsync(mm2000Sequence).ConfigureAwait(true);
                    foreach (var op in mm2000Sequence.Operations)
                    {
                        op.SequenceId = newSequence.Id;
                        await _sequenceRepository.AddMM2000OperationAsync((MM2000Operation)op).ConfigureAwait(true);
                    }
                }
                else
                {
                    newSequence = await _sequenceRepository.AddAsync(sequence).ConfigureAwait(true);
                    foreach (var line in sequence.Lines)
                    {
                        line.SequenceId = newSequence.Id;
                        await _sequenceRepository.AddLineAsync(line);
                    }
                }

                await context.SaveChangesAsync();
            }

            _messenger.Send(new RemoteSequenceCreationMessage(sequence));
        }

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

        private async Task SendParameterSet(AccousticDevice device, ParameterSet newParameterSet, bool differential)
        {
            if (device == null)
                return;
            if (device.IsRunning || device.State != ProcessState.Available)
                return;
            var watch = newParameterSet.Watch;
            if (differential == false)
            {
                await SendBatch(new List<BasePacket>()
                    {
                        new PacketSetMathModel(device.SerialNumber, watch.MathModelHorloger.Alpha,
                            watch.MathModelHorloger.Beta, watch.MathModelHorloger.Gamma,
                            (ushort)(watch.MathModelHorloger.Epsilon1 * 1000.0),
                            (ushort)(watch.MathModelHorloger.Epsilon2 * 1000.0), watch.MathModelHorloger.N,
                            watch.MathModelHorloger.Q, watch.MathModelHorloger.CalibreString,
                            watch.MathModelHorloger.AxialPosition, watch.MathModelHorloger.LeverLevelParams?.Value,
                            watch.MathModelHorloger.LeverPlaneParams?.Value,
                            watch.MathModelHorloger.DropCentreParams?.Value,
                            watch.MathModelHorloger.WheelTrainConstants?.Value,
                            watch.MathModelHorloger.BalanceWheelPresent?.Value),
                        new PacketSetAudioFilters(device.SerialNumber, newParameterSet.Filters),
                        new PacketSetComputingOptions(device.SerialNumber, newParameterSet.Options),
                        new PacketSetDisplayOptions(device.SerialNumber, newParameterSet.DisplayOptions),
                        new PacketSetDisplayOptions2(device.SerialNumber, newParameterSet.DisplayOptions2),
                        new PacketSetRate(device.SerialNumber, watch.Rate.Min, watch.Rate.Max, watch.Rate.Units,
                            watch.Rate.Colors,
                            watch.Rate.MaxHybrid),
                        new PacketSetLift(device.SerialNumber, watch.Lift.Min, watch.Lift.Max, watch.Lift.Units,
                            watch.Lift.Colors, watch.Lift.MaxHybrid),
                        new PacketSetBeatError(device.SerialNumber, watch.BeatError.Min, watch.BeatError.Max,
                            watch.BeatError.Units, watch.BeatError.Colors, watch.BeatError.MaxHybrid),
                        new PacketSetAmplitude(device.SerialNumber, watch.Amplitude.Min, watch.Amplitude.Max,
                            watch.Amplitude.Units,
                            watch.Amplitude.Colors, watch.Amplitude.MaxHybrid),
                        new PacketSetMeasurementTime(device.SerialNumber, watch.TestTime.Min, watch.TestTime.Max,
                            watch.TestTime.Units,
                            watch.TestTime.Colors, watch.TestTime.MaxHybrid),
                        new PacketSetHeight(device.SerialNumber, newParameterSet.SensorHeight)
                    });
            }
            else
            {
                var packets = new List<BasePacket>();
                packets.Add(
                    new PacketSetDisplayOptions2(device.SerialNumber, newParameterSet.DisplayOptions2));
                packets.Add(
                    new PacketSetLift(device.SerialNumber, watch.Lift.Min, watch.Lift.Max, watch.Lift.Units,
                        watch.Lift.Colors, watch.Lift.MaxHybrid));
                packets.Add(new PacketSetAmplitude(device.SerialNumber, watch.Amplitude.Min,
                    watch.Amplitude.Max,
                    watch.Amplitude.Units, watch.Amplitude.Colors, watch.Amplitude.MaxHybrid));

                await SendBatch(packets);
            }

            device.CurrentParameterSet = null;
        }
        private AccousticDevice GetDeviceBySerial(string serial)
        {
            return _devices.FirstOrDefault(d => d.SerialNumber == serial);
        }

        private async Task AddDevice(DeviceType type, string id, string name, bool audioSupported)
        {
            if (GetDeviceBySerial(id) != null)
            {
                return;
            }
            AccousticDevice device = null;
            switch (type)
            {
                case DeviceType.Unknown:
                    break;
                case DeviceType.S2B:
                    int newIndex = GetDevices().Count(d => d.Type == type) + 1;
                    device = new AccousticDevice("S2B_" + newIndex, id, audioSupported)
                    { Name = $"PieCreator ({ name })" };
                    break;

                case DeviceType.Compass:
                case DeviceType.RadarPro:
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            _logger.Log(LogLevel.Switch, $"Connected to: { device.Name } - { device.SerialNumber }.");

            _devices.Add(device);

            try
            {
                var model = await _deviceRepository.GetByIdAsync(device.SerialNumber);
                if (model == null)
                {
                    _logger.Log(LogLevel.Switch, "Creating device DB entry.");

                    model = new DeviceModel()
                    {
                        Id = device.SerialNumber,
                        BeatError = new BeatError(),
                        Options = new ComputingOptions(),
                        Filters = new AudioFilters(),
                        Rate = new Rate(),
                        Lift = new Lift(),
                        Amplitude = new Amplitude(),
                        TestTime = new MeasurementTime(),
                        MathModelHorloger = new MathModelHorloger()
                    };
                    _deviceRepository.Add(model);
                }
                else
                {
                    _logger.Log(LogLevel.Switch, "Found device DB entry.");
                }

                device.Model = model;

                device.CurrentParameterSet =
                    await _parameterRepository.GetCurrentSetByDeviceAsync(device.SerialNumber);

                device.Model.Options = device.CurrentParameterSet.Options.Clone() as ComputingOptions;
                device.Model.Filters = device.CurrentParameterSet.Filters.Clone() as AudioFilters;
                device.Model.Rate = device.CurrentParameterSet.Watch.Rate.Clone() as Rate;
                device.Model.Lift = device.CurrentParameterSet.Watch.Lift.Clone() as Lift;
                device.Model.BeatError = device.CurrentParameterSet.Watch.BeatError.Clone() as BeatError;
                device.Model.Amplitude = device.CurrentParameterSet.Watch.Amplitude.Clone() as Amplitude;
                device.Model.TestTime = device.CurrentParameterSet.Watch.TestTime.Clone() as MeasurementTime;

                device.CurrentParameterSet.Device = device.Model;

                if (device.CurrentParameterSet.Watch.MathModelHorloger != null)
                    device.Model.MathModelHorloger =
                        device.CurrentParameterSet.Watch.MathModelHorloger.Clone() as MathModelHorloger;
                else
                    device.Model.MathModelHorloger = new MathModelHorloger();

                device.CurrentParameterSet.DisplayOptions.Device = device.Model;
                device.CurrentParameterSet.DisplayOptions2.Device = device.Model;

                var sequenceDisplayParameters = await _deviceRepository.GetSequenceSettingsAsync(device.SerialNumber);

                if (sequenceDisplayParameters != null)
                    device.DisplayParameter = sequenceDisplayParameters;
                else
                {
                    var defaultDisplayParameters =
                        await _displayParameterRepository.FindMostRecentAsync(device.SerialNumber);

                    device.DisplayParameter = defaultDisplayParameters ?? throw new NoDisplayParametersException();
                }

                if (device.Model.MathModelHorloger == null)
                {
                    device.Model.MathModelHorloger = new MathModelHorloger();
                }

                device.Gain = device.Model.Gain;
                device.GainIsAuto = device.Model.GainIsAuto;
                if (device.Model.EscapementType == null)
                {
                    device.Model.EscapementType = EscapementType.EcoTye;
                }

                device.EscapementType = device.Model.EscapementType.Value;
                if (device.Model.Frequency != null)
                {
                    device.Frequency = device.Model.Frequency.Value;
                }

                device.FrequencyIsAuto = device.Model.FrequencyIsAuto;
                if (device.Model.LiftAngle != null)
                {
                    device.LiftAngle = device.Model.LiftAngle.Value;
                }

                device.IntegrationTime = device.Model.IntegrationTime;
                device.StabilisationTime = device.Model.StabilisationTime;
                device.StabilisationTimeHV = device.Model.StabilisationTimeHV;
            }
            catch (Exception ex)
            {
                await ShowError(ex.Message);
            }
            _messenger.Send(new DeviceConnectedMessage(device));
        }
        private async Task UpdateState(string serial, ProcessState newState, ProcessState oldState)
        {
            var device = GetDeviceBySerial(serial);
            if (device == null)
                throw new DeviceNotConnectedException(serial);
            switch (newState)
            {
                case ProcessState.Running:
                case ProcessState.Paused:
                    device.IsRunning = true;
                    break;
                case ProcessState.Aborted:
                    if (oldState == ProcessState.Running || oldState == ProcessState.Paused)
                    {
                        device.IsRunning = false;
                        if (new[] { SequenceType.Live, SequenceType.LivePlus }.Contains(device.SequenceType))
                        {
                            await StartSequence(serial);
                        }

                        //Toast qui dit stop
                        ShowError(
                            $"Measurement stopped manually, process was : ({ oldState}) => ( { newState})");
                    }
                    break;
                case ProcessState.Completed:
                    if (oldState == ProcessState.Running || oldState == ProcessState.Paused)
                    {
                        device.IsRunning = false;
                        _logger.Log(LogLevel.Switch, $"Process from {oldState} to {newState}");

                        //Get checkin from settings
                        var login = _settings.Checkin_login;

                        if (login == string.Empty)
                        {
                            _logger.Log(LogLevel.Warning, $"Login not set -> no file export");
                        }

                        ShowSuccess(device.SerialNumber);
                        return;
                    }

                    _logger.Log(LogLevel.Warning, $"Process from {oldState} to {newState}");

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(newState), newState, null);
            }
        }
        private async Task StartSequence(string serial)
        {
            var device = GetDeviceBySerial(serial);
            if (device == null)
                throw new DeviceNotConnectedException(serial);

            var start = new PacketStartMeasurement(serial);
            await _channel.SendPacket(start);

            device.IsRunning = true;
            device.State = ProcessState.Running;
        }
        private async Task RemoveDevice(string serial)
        {
            var d = GetDeviceBySerial(serial);
            if (d == null || _devices.Remove(d) == false)
            {
                return;
            }
            _logger.Log(LogLevel.Switch, $"Removed device: {d.Name} - {d.SerialNumber}.");
            _messenger.Send(new DeviceDisconnectedMessage(d));
        }
        private async Task UpdateMeasurement(PacketMeasurementUpdate data)
        {
            var device = GetDeviceBySerial(data.SerialNumber);
            if (device == null)
            {
                return;
            }
            device.MeasureData.Update(data);
        }
        private async Task ApplyPacketUpdateAsync<TPacket>(BasePacket packet, Action<AccousticDevice, TPacket> callback, CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
            where TPacket : class
        {
            await Dispatcher.RunOnMainAsync(() =>
                {
                    var p = packet as TPacket;
                    var device = GetDeviceBySerial((p as PacketUpdate).SerialNumber);
                    if (device == null)
                    {
                        return;
                    }

                    if (p is MM2000PacketSequenceUpdate mm2000Packet)
                    {
                        device.MM2000Context.UpdateFields(mm2000Packet);
                        _logger.Log(LogLevel.Switch, $"Received {p.GetType().Name} (serial: {mm2000Packet.SerialNumber}).");
                        if (device.MM2000Context.RequiresUserValidation)
                        {
                            SetMM2000Text(MM2000Module);
                        }
                    }
                    else
                    {
                        _logger.Log(LogLevel.Switch, $"Received {p.GetType().Name} (serial: {(p as PacketUpdate).SerialNumber}).");
                    }

                    callback(device, p);
                },
                priority).ConfigureAwait(true);
        }

        private async void Channel_PacketReceived(object sender, BasePacket packet)
        {
            if (MessagesDebug)
                _logger.Log(LogLevel.Switch, Encoding.ASCII.GetString(packet.Serialize()));
            switch (packet.Id)
            {
                case Constants.PacketIds.S2BHello:
                    {
                        var p = packet as PacketClientBroadcastReply;
                        await AddDevice(DeviceType.S2B, p.SerialNumber, p.Name, p.AudioSupported);
                        break;
                    }

                case Constants.PacketIds.S2BGoodbye:
                    {
                        var p = packet as PacketServerGoodbye;
                        await RemoveDevice(p.SerialNumber);
                        break;
                    }
                case Constants.PacketIds.StateUpdate:
                    {
                        var p = packet as PacketStateUpdate;
                        await UpdateState(p.SerialNumber, p.NewState, p.OldState);
                        break;
                    }
                case Constants.PacketIds.S2BRate:
                case Constants.PacketIds.S2BBeatError:
                case Constants.PacketIds.S2BLift:
                case Constants.PacketIds.S2BAmplitude:
                case Constants.PacketIds.S2BArtificialMagnification:
                case Constants.PacketIds.S2BArtificialMagnification2:
                case Constants.PacketIds.S2BWaveformType:
                case Constants.PacketIds.S2BWaveform:
                case Constants.PacketIds.S2BError:
                case Constants.PacketIds.S2BPicture10SecondsTrend:
                case Constants.PacketIds.S2BTimeMeasurementError:
                    {
                        await UpdateMeasurement(packet as PacketMeasurementUpdate);
                        break;
                    }
                case Constants.PacketIds.S2BGenericError:
                    {
                        break;
                    }
                case Constants.PacketIds.S2BEscapementTypeClientReply:
                    {
                        await ApplyPacketUpdateAsync<PacketClientEscapementType>(packet, (device, p) => { device.EscapementType = p.EscapementType; });
                        break;
                    }
                case Constants.PacketIds.S2BLiftAngleClientReply:
                    {
                        await ApplyPacketUpdateAsync<PacketClientLiftAngle>(packet, (device, p) => { device.LiftAngle = p.LiftAngle; });
                        break;
                    }
                case Constants.PacketIds.S2BFrequency:
                    {
                        var p = packet as PacketClientFrequency;
                        var device = GetDeviceBySerial(p.SerialNumber);
                        if (device == null)
                            break;

                        device.Frequency = p.Frequency;
                        device.FrequencyIsAuto = p.Automatic;
                        break;
                    }
                case Constants.PacketIds.S2BGain:
                    {
                        var p = packet as PacketClientGain;
                        var device = GetDeviceBySerial(p.SerialNumber);
                        if (device == null)
                            break;
                        device.Gain = p.Gain;
                        device.GainIsAuto = p.Automatic;
                        break;
                    }
                case Constants.PacketIds.S2BParameter:
                    {
                        var p = packet as PacketS2BParameter;
                        var device = GetDeviceBySerial(p.SerialNumber);
                        if (device == null)
                            break;
                        device.EscapementType = p.EscapementType;
                        device.Frequency = p.Frequency;
                        device.Gain = p.Gain;
                        device.FrequencyIsAuto = p.FrequencyIsAuto;
                        device.GainIsAuto = p.GainIsAuto;
                        device.StabilisationTime = p.StabilisationTime;
                        device.StabilisationTimeHV = p.StabilisationTimeHv;
                        device.IntegrationTime = p.IntegrationTime;
                        device.LiftAngle = p.LiftAngle;
                        break;
                    }
                case Constants.PacketIds.S2BPositionReady:
                    {
                        await Dispatcher.RunOnMainAsync(() =>
                        {
                            var p = packet as PacketGoToPositionReached;
                            var device = GetDeviceBySerial(p.SerialNumber);
                            if (device != null)
                            {
                                device.TiltHorizontal = p.AngleHorizontal;
                                device.TiltVertical = p.AngleElevation;
                            }
                        });
                        break;
                    }
                case Constants.PacketIds.S2BIntegrationTime:
                    {
                        await ApplyPacketUpdateAsync<PacketS2BIntegrationTime>(packet, (device, p) => { device.IntegrationTime = (int)p.IntegrationTime; });
                        break;
                    }
                case Constants.PacketIds.S2BSoftwareMagnification:
                    {
                        break;
                    }
                case Constants.PacketIds.S2BStabilisationTime:
                case Constants.PacketIds.S2BStabilisationTimeHighVoltage:
                    {
                        await ApplyPacketUpdateAsync<PacketUpdate>(packet, (device, p) =>
                        {
                            var stabTime = (p as PacketS2BStabilisationTime)?.StabilisationTime ?? (p as PacketS2BStabilisationTimeHighVoltage)?.StabilisationTimeHighVolt;
                            if (p is PacketS2BStabilisationTime)
                            {
                                device.StabilisationTime = (int)stabTime;
                            }
                            else
                            {
                                device.StabilisationTimeHV = (int)stabTime;
                            }
                        });
                        break;
                    }
                case Constants.PacketIds.S2BRestartModeUpdate:
                    {
                        await ApplyPacketUpdateAsync<PacketRestartModeUpdate>(packet, (device, p) =>
                        {
                            device.IsRunning = p.Mode == RestartMode.Pause;
                        });
                        break;
                    }
                case Constants.PacketIds.S2BMeasurementRejected:
                    {
                        await ApplyPacketUpdateAsync<PacketUpdate>(packet, (device, p) =>
                        {
                            device.MeasurementRejected = true;
                        });
                        break;
                    }
                case Constants.PacketIds.S2BScriptStatus:
                    {
                        await ApplyPacketUpdateAsync<PacketScriptStatus>(packet, (device, p) =>
                        {
                            device.State = p.State;
                            if (p.State == ProcessState.NotStarted)
                            {
                                device.SequenceStartDate = null;
                            }
                            else if (p.State == ProcessState.Running)
                            {
                                device.SequenceStartDate = DateTime.Now;
                            }
                            // MM2000
                            _messenger.Send(new DeviceScriptStatusMessage(device));
                            if (device.CurrentSequenceLineIsMM2000)
                            {
                                if (device.MM2000Context.RequiresSensorHeightSetting != true)
                                {
                                    return;
                                }
                                if (device.MM2000Context.CurrentSequenceType == SequenceType.Live)
                                {
                                    PacketSetHeight setHeightPacket = new PacketSetHeight(device.SerialNumber, device.Model.SensorHeightLive);
                                    device.MM2000Context.RequiresSensorHeightSetting = false;
                                    _ = _channel.SendPacket(setHeightPacket);
                                }
                                else if (device.MM2000Context.CurrentSequenceType == SequenceType.Recording)
                                {
                                    PacketSetHeight setHeightPacket = new PacketSetHeight(device.SerialNumber, device.Model.SensorHeightRecord);
                                    device.MM2000Context.RequiresSensorHeightSetting = false;
                                    _ = _channel.SendPacket(setHeightPacket);
                                }
                                return;
                            }
                            // "Regular scripts"
                            if (p.State != ProcessState.Running && p.State != ProcessState.Available && p.State != ProcessState.Completed)
                            {
                                _logger.Log(($"Script paused ! Reason : {p.State}"), LogLevel.Warning);
                            }
                            device.IsRunning = p.State == ProcessState.Paused;
                        });
                        break;
                    }
                case Constants.PacketIds.S2BScriptStep:
                    {
                        await ApplyPacketUpdateAsync<PacketScriptStep>(packet, (device, p) =>
                        {
                            device.CurrentSequenceOperationType = p.Type;
                        });
                        break;
                    }
                case Constants.PacketIds.S2BCalibrateManually:
                    {
                        await ApplyPacketUpdateAsync<PacketCalibrateManually>(packet, (device, p) =>
                        {
                            device.CurrentCalibrationType = p.CalibrationType;
                        });
                        break;
                    }
                case Constants.PacketIds.S2BCalibrationResult:
                    {
                        await Dispatcher.RunOnMainAsync(() =>
                        {
                            var p = packet as PacketCalibrationResult;
                            var device = GetDeviceBySerial(p.SerialNumber);
                            if (device == null)
                            {
                                return;
                            }
                            switch (p.CalibrationType)
                            {
                                case CalibrationType.OpenLid:
                                    device.CenterPinningX = p.CenterPinningX;
                                    device.CenterPinningY = p.CenterPinningY;
                                    break;
                                case CalibrationType.Tilt:
                                    device.TiltHorizontal = p.AngleHorizontal;
                                    device.TiltVertical = p.AngleVertical;
                                    break;
                                case CalibrationType.Sleep:
                                    device.SleepPoint = p.SleepPoint;
                                    break;
                            }
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000SequenceUpdate:
                    {
                        await ApplyPacketUpdateAsync<PacketUpdate>(packet, (device, p) =>
                        {
                            if (p is MM2000PacketUpdateHeight heightPacket)
                            {
                                MM2000Module.SensorHeight = ViewService.GetSensorHeight(heightPacket.SensorHeight);
                                SetMM2000Text(MM2000Module);
                                return;
                            }

                            var module = (p as MM2000PacketSequenceUpdate);
                            MM2000Module.Update(module, device.CurrentOperation);
                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000SequenceStart:
                    {
                        await ApplyPacketUpdateAsync<MM2000SequenceUpdateStart>(packet, (device, p) =>
                        {
                            var module = (p as MM2000SequenceUpdateStart);

                            device.RequiresUserValidation = MM2000Module.RequiresUserValidation = module.AwaitsUserResponse;
                            device.State = MM2000Module.State = module.NewState;
                            device.Kill = MM2000Module.CanBeStopped;

                            MM2000Module.CurrentOperation = BuildOperationObject(module);
                            MM2000Module.Progress = 0;
                            MM2000Module.ProgressValue = 0;

                            SetMM2000Text(MM2000Module);
                            _logger.Log($"Two Z received: module state = {module.NewState}", LogLevel.Error);
                        });
                        break;

                    }
                case Constants.PacketIds.MM2000OperationStart:
                    {
                        await ApplyPacketUpdateAsync<MM2000OperationUpdateStart>(packet, (device, p) =>
                        {
                            var module = p as MM2000OperationUpdateStart;

                            MM2000Module.CurrentOperation = BuildOperationObject(module);
                            MM2000Module.Progress = 0;
                            MM2000Module.ProgressValue = 0;

                            MM2000Module.State = module.NewState;
                            device.State = module.NewState;

                            MM2000Module.RequiresUserValidation = module.AwaitsUserResponse;

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000OperationUpdate:
                    {
                        await ApplyPacketUpdateAsync<MM2000OperationUpdate>(packet, (device, p) =>
                        {
                            var module = (p as MM2000OperationUpdate);
                            MM2000Module.Update(module, device.CurrentOperation);

                            device.CurrentOperation.Progress = module.Progress;
                            device.CurrentOperation.ProgressValue = module.Progress / 1000.0 * device.CurrentOperation.Duration;

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000MagnetizationUpdate:
                    {
                        await ApplyPacketUpdateAsync<MM2000MagnetizationUpdate>(packet, (device, p) =>
                        {
                            var module = p as MM2000MagnetizationUpdate;
                            MM2000Module.Update(module, device.CurrentOperation);

                            device.CurrentOperation.Progress = module.Progress;
                            device.CurrentOperation.ProgressValue = module.Progress / 1000.0 * device.CurrentOperation.Duration;

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000DemagnetizationUpdate:
                    {
                        await ApplyPacketUpdateAsync<MM2000DemagnetizationUpdate>(packet, (device, p) =>
                        {
                            var module = p as MM2000DemagnetizationUpdate;
                            MM2000Module.Update(module, device.CurrentOperation);

                            device.CurrentOperation.Progress = module.Progress;
                            device.CurrentOperation.ProgressValue = module.Progress / 1000.0 * device.CurrentOperation.Duration;

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000WatchPlacementUpdate:
                    {
                        await ApplyPacketUpdateAsync<MM2000PacketUpdateWatchPlacement>(packet, (device, p) =>
                        {
                            var module = p as MM2000PacketUpdateWatchPlacement;
                            MM2000Module.Update(module, device.CurrentOperation);
                            MM2000Module.Progress = 0;
                            MM2000Module.ProgressValue = 0;
                            MM2000Module.RequiresUserValidation = false;
                            MM2000Module.UserValidationText = null;
                            PacketScriptResume sendScript = new PacketScriptResume(device.SerialNumber);
                            _ = _channel.SendPacket(sendScript);

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000MagnetizedSetupUpdate:
                    {
                        await ApplyPacketUpdateAsync<MM2000PacketUpdateMagnetizedSetup>(packet, (device, p) =>
                        {
                            var module = p as MM2000PacketUpdateMagnetizedSetup;
                            MM2000Module.Update(module, device.CurrentOperation);
                            MM2000Module.Progress = 0;
                            MM2000Module.ProgressValue = 0;
                            MM2000Module.RequiresUserValidation = false;
                            MM2000Module.UserValidationText = null;
                            PacketScriptResume sendScript = new PacketScriptResume(device.SerialNumber);
                            _ = _channel.SendPacket(sendScript);

                            SetMM2000Text(MM2000Module);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000SensorHeights:
                    {
                        await ApplyPacketUpdateAsync<MM2000PacketUpdateHeight>(packet, (device, p) =>
                        {
                            var module = p as MM2000PacketUpdateHeight;
                            MM2000Module.Update(module, device.CurrentOperation);
                            PacketScriptResume sendScript = new PacketScriptResume(device.SerialNumber);
                            _ = _channel.SendPacket(sendScript);
                        });
                        break;
                    }
                case Constants.PacketIds.MM2000ResetMagnetizationReply: break;
                case Constants.PacketIds.MM2000StartRegulationReply: break;
                case Constants.PacketIds.MM2000SequenceDegaussReply: break;

                case Constants.PacketIds.MM2000MagnetizationMeasurementUpdate: break;
                case Constants.PacketIds.S2BPause: break;
                case Constants.PacketIds.S2BResume: break;
                case Constants.PacketIds.S2BLivePlus: break;
                case Constants.PacketIds.S2BParameterSync: break;
                case Constants.PacketIds.S2BBalanceSpringEnabled: break;
                case Constants.PacketIds.S2BLowJumpElimination: break;
                case Constants.PacketIds.S2B10SecondsTendModelling: break;
                case Constants.PacketIds.S2BHighAmplitude: break;
                case Constants.PacketIds.S2BDebugMode: break;
                case Constants.PacketIds.S2BSleep: break;
                case Constants.PacketIds.S2BMicrophoneSetLarge: break;
                case Constants.PacketIds.S2BMicrophoneSetSmall: break;
                case Constants.PacketIds.S2BKillScript: break;
                case Constants.PacketIds.S2BPanic: break;
                case Constants.PacketIds.S2BSetVoltage: break;
                case Constants.PacketIds.S2BExecuteScript: break;
                case Constants.PacketIds.S2BScriptStart: break;
                case Constants.PacketIds.S2BScriptPause: break;
                case Constants.PacketIds.S2BScriptResume: break;
                case Constants.PacketIds.S2BStartMeasurement: break;
                case Constants.PacketIds.S2BPausemeasurement: break;
                case Constants.PacketIds.S2BStopMeasurement: break;
                case Constants.PacketIds.S2BRestartMeasurement: break;
                case Constants.PacketIds.S2BCalibrate: break;
                case Constants.PacketIds.S2BCenterPinningX: break;
                case Constants.PacketIds.S2BCenterPinningY: break;
                case Constants.PacketIds.S2BGoToPosition: break;
                case Constants.PacketIds.S2BLightSpotX: break;
                case Constants.PacketIds.S2BLightSpotY: break;
                case Constants.PacketIds.S2BOptimalNoiseRejection: break;
                case Constants.PacketIds.S2BMaxZPosition: break;
                case Constants.PacketIds.S2BMaxXPosition: break;
                case Constants.PacketIds.S2BSetGain: break;
                case Constants.PacketIds.S2BAutoFrequency: break;
                case Constants.PacketIds.S2BSetFrequency: break;
                case Constants.PacketIds.S2BSetAudioFilters: break;
                case Constants.PacketIds.S2BSetComputingOptions: break;
                case Constants.PacketIds.S2BSetDisplayOptions: break;
                case Constants.PacketIds.S2BSetDisplayOptions2: break;
                case Constants.PacketIds.S2BSetRate: break;
                case Constants.PacketIds.S2BSetLift: break;
                case Constants.PacketIds.S2BSetBeatError: break;
                case Constants.PacketIds.S2BSetAmplitude: break;
                case Constants.PacketIds.S2BSetMeasurementTime: break;
                case Constants.PacketIds.S2BSetNoiseFilteringStrengthLimit: break;
                case Constants.PacketIds.S2BSetMathModel: break;
                case Constants.PacketIds.S2BSetMathModel2: break;
                case Constants.PacketIds.S2BSetTimeBase: break;
                case Constants.PacketIds.S2BSetBalanceSpring: break;
                case Constants.PacketIds.S2BSetEscapementType: break;
                case Constants.PacketIds.S2BSetLiftAngle: break;
                case Constants.PacketIds.S2BSetIntegrationTime: break;
                case Constants.PacketIds.S2BSetSoftwareMagnification: break;
                case Constants.PacketIds.S2BSetStabilisationTime: break;
                case Constants.PacketIds.S2BSetStabilisationTimeHighVoltage: break;
                case Constants.PacketIds.S2BSetHeight: break;
                case Constants.PacketIds.S2BGetHeights: break;
                case Constants.PacketIds.S2BGetSensorHeights: break;
                case Constants.PacketIds.S2BSetDebugMode: break;
                case Constants.PacketIds.S2BSetNoiseRejectionLevel: break;
                case Constants.PacketIds.S2BSetDisabledZones: break;
                case Constants.PacketIds.S2BSetAmplitudeThreshold: break;
                case Constants.PacketIds.S2BSetDiagnostic: break;
                case Constants.PacketIds.S2BSetThreshold: break;
                case Constants.PacketIds.S2BSetVolume: break;
                case Constants.PacketIds.S2BSetFilterFrequency: break;
                case Constants.PacketIds.S2BSetFilterBounds: break;
                case Constants.PacketIds.S2BSetFilterWeighting: break;
                case Constants.PacketIds.S2BSetDropDetection: break;
                case Constants.PacketIds.S2BSetBeatDetection: break;
                case Constants.PacketIds.S2BSetRegularityDropDetection: break;
                case Constants.PacketIds.S2BSetMaxAcceptableRatioForVeryWellFormedWaveform: break;
                case Constants.PacketIds.S2BSetFilterTriggers: break;
                case Constants.PacketIds.S2BSoftMagClient: break;
                case Constants.PacketIds.S2BMagnetization: break;
                case Constants.PacketIds.S2BMagneticMeasurement: break;
                case Constants.PacketIds.S2BDemagClient: break;
                case Constants.PacketIds.S2BFrom: break;
                case Constants.PacketIds.S2BTo: break;
                case Constants.PacketIds.S2BServerLogEntry: break;
                case Constants.PacketIds.S2BAdjustMicrophones: break;
                case Constants.PacketIds.PacketMicrophoneAdjusted: break;
                case Constants.PacketIds.S2BAdjustTransducers: break;
                case Constants.PacketIds.Pbf17WheelTrainConstants: break;
                case Constants.PacketIds.Pbf17BalanceWheelPresent: break;
                case Constants.PacketIds.PacketTimeBase: break;
                case Constants.PacketIds.MM2000UpdateHeight: break;
                case Constants.PacketIds.MM2000OperationUpdateTerminate: break;
                default: throw new ArgumentOutOfRangeException(nameof(packet), packet.Id, null);
            }
        }
        public async Task RequestGoToDefaultPosition(AccousticDevice device, bool isSequenceMode)
        {
            await SendMoveToCommand(device.SerialNumber, device.DefaultPosition);
        }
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
        private async Task ShowError(string message)
        {
            Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(
                string.Format(ResourceExtensions.GetLocalized("InvalidSequenceSourceCode_Message")), message);
        }
        private async Task SetCurrentStep(PacketScriptStep packet)
        {
            if (packet.SerialNumber == MM2000Module.Id)
            {
                await SetMM2000CurrentStep((MM2000PacketSequenceStep)packet);
                return;
            }
            var device = GetDeviceBySerial(packet.SerialNumber);
            device.CurrentOperation = Operation.FromScriptStep(packet);

            if (device.CurrentSequenceLineIsMM2000 && device.CurrentSequenceOperationTypeIsMM2000)
            {
                device.Step = device.CurrentOperation.Step;
                device.StepText = device.CurrentOperation.StepText;
                device.Duration = device.CurrentOperation.Duration;
                device.DurationText = device.CurrentOperation.DurationText;
            }
            else
            {
                device.Step = "";
                device.StepText = "";
                device.Duration = TimeSpan.Zero;
                device.DurationText = "";
            }
        }
        private async Task SetMM2000CurrentStep(MM2000PacketSequenceStep packet)
        {

        }
        private void SetMM2000Text(MM2000Module mm2000)
        {
            if ((mm2000.CurrentOperation as MM2000Operation)?.RequireUserValidation == true)
            {
                mm2000.RequiresUserValidation = true;
                if (mm2000.CurrentOperation is MM2000Pause operation)
                {
                    mm2000.UserValidationText = string.Format(
                        ResourceExtensions.GetLocalized("MM2000_Pause_Started"),
                        operation.Duration,
                        DateTime.Now.ToLongTimeString(),
                        "\n",
                        "\n");
                }
                else
                {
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
        public async Task SendMM2000Sequence(string serializedSequence)
        {
            PacketSendMM2000Sequence packet = new PacketSendMM2000Sequence(serializedSequence.BytesToBase64());
            await _channel.SendPacket(packet);
        }
        public async Task SendMM2000Operation(string serializedOperation, string serialNumber)
        {
            MM2000PacketSendOperation packet = new MM2000PacketSendOperation(serializedOperation.BytesToBase64(), serialNumber);
            await _channel.SendPacket(packet);
        }
        public async Task SendKillMM2000Sequence()
        {
            PacketMM2000SequenceStop packet = new PacketMM2000SequenceStop(MM2000Module.Id);

            await _channel.SendPacket(packet);
        }
        public async Task SendMM2000SequenceUserValidation()
        {
            MM2000SequenceResume packet = new MM2000SequenceResume(MM2000Module.Id);

            await _channel.SendPacket(packet);
        }
        public async Task DisableAllTicToc()
        {
            var device = _devices.FirstOrDefault();
            if (device == null) return;
            await UpdateParameterSet(_devices, device.Model.CurrentParameterSet, false);
        }
    }
}
