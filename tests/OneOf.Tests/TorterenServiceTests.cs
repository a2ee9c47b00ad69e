using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Models;
using OneOf.Core.Tests;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.ViewModels;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// TorterenService over a channel that carries the 003 packets in their wire form, with the
    /// core's repositories on a migrated SQLite file. Without a Windows host the UI dispatch runs
    /// inline and localized texts are their keys.
    /// </summary>
    public class TorterenServiceTests : IDisposable
    {
        private readonly Database _db;
        private readonly TestChannel _channel = new TestChannel();
        private readonly TorterenService _service;
        private readonly List<object> _messages = new List<object>();

        public TorterenServiceTests()
        {
            AppServices.Configure();
            _db = new Database();
            _service = new TorterenService(AppServices.Logger, _db.Scopes, _db.Devices, _db.Parameters, _db.DisplayParameters, _db.Sequences);
            _service.Connect(_channel);
            WeakReferenceMessenger.Default.Register<DeviceConnectionChangedMessage>(this, (r, m) => _messages.Add(m));
            WeakReferenceMessenger.Default.Register<MM2000DetectedMessage>(this, (r, m) => _messages.Add(m));
        }

        public void Dispose()
        {
            WeakReferenceMessenger.Default.UnregisterAll(this);
            _db.Dispose();
        }

        [Fact]
        public async Task PluggedDeviceIsListedWithItsTypeAndSerialAndInitializedThenUnpluggedItGoes()
        {
            var parameters = ParameterSet.CreateDefault();
            (parameters.IsDefault, parameters.AutoGain, parameters.Gain) = (true, false, 150);
            await _db.Save(() => _db.Parameters.CreateAsync(parameters));
            _channel.Receive(new PacketDevicePlugged { SerialNumber = "AC2-17", Name = "Accuracy", DeviceType = DeviceType.Accuracy2, AudioSupported = true });
            await TestChannel.Until(() => _channel.Sent.OfType<PacketInitialize>().Any());

            var device = Assert.Single(_service.GetDevices());
            Assert.Equal((DeviceType.Accuracy2, "AC2-17", "Accuracy"), (device.Type, device.SerialNumber, device.Name));
            var initialize = _channel.Sent.OfType<PacketInitialize>().Single();
            // ParameterSet.Gain counts hundredths; the packet carries the gain itself
            Assert.Equal(("AC2-17", false, 1.5), (initialize.SerialNumber, initialize.GainIsAuto, initialize.Gain));
            Assert.Contains(("Notification_NewDevice_Title", "Notification_NewDevice_Part1 Accuracy Notification_NewDevice_Part2"), AppServices.Toasts);
            var plugged = Assert.IsType<DeviceConnectionChangedMessage>(Assert.Single(_messages));
            Assert.Equal((DeviceConnectionState.Connected, device), (plugged.State, plugged.Device));

            _channel.Receive(new PacketDeviceUnplugged { SerialNumber = "AC2-17", Value = "" });
            await TestChannel.Until(() => _messages.Count == 2);

            Assert.Empty(_service.GetDevices());
            Assert.Equal((DeviceConnectionState.Unplugged, device), (((DeviceConnectionChangedMessage)_messages[1]).State, ((DeviceConnectionChangedMessage)_messages[1]).Device));
        }

        [Fact]
        public async Task StateChangesMeasurementUpdatesAndScriptStepsReachTheDeviceTheyName()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            sequence.AddChild(new StaticOperation { Duration = 10 });
            sequence.AddChild(new DemagOperation());
            var parameters = ParameterSet.CreateDefault();
            parameters.IntegrationTime = 4;
            parameters.DisplayParameterSet = DisplayParameterSet.CreateDefault();
            await SaveAsDefault(parameters, sequence);
            var first = await Plug("MO-1");
            var second = await Plug("MO-2");
            var demag = sequence.Children.OfType<DemagOperation>().Single();
            var redrawn = 0;
            second.PropertyChanged += (s, e) => redrawn += e.PropertyName == nameof(Device.MySelf) ? 1 : 0;
            // The sequence started on it, loaded as the start page does
            second.CurrentSequence = await _db.Read(() => _db.Sequences.GetFullByIdAsync(sequence.Id));

            _channel.Receive(new PacketStabilisationTime { SerialNumber = "MO-2", Value = 10, ElapsedTime = 5 });
            await TestChannel.Until(() => second.PercentInitialized == 50);
            _channel.Receive(new PacketIntegrationTime { SerialNumber = "MO-2", Value = 1 });
            await TestChannel.Until(() => second.PercentInitialized == 25);
            _channel.Receive(new PacketStateChanged { SerialNumber = "MO-2", OldState = ProcessState.Idle, NewState = ProcessState.Processing });
            _channel.Receive(new PacketMeasurementUpdate { SerialNumber = "MO-2", Accuracy = 4.5, Amplitude = 280, BeatError = 0.3, Increment = 12 });
            _channel.Receive(new PacketScriptStep { SerialNumber = "MO-2", Value = demag.Index });
            await TestChannel.Until(() => second.CurrentOperation != null);

            Assert.Equal((ProcessState.Processing, true), (second.ProcessState, second.IsRunning));
            Assert.Equal((4.5, 280.0, 0.3), (second.Accuracy, second.Amplitude, second.BeatError));
            // The tile's status and reading colours are drawn again after each
            Assert.Equal(2, redrawn);
            var point = Assert.Single(second.CurrentMeasurement.AllOmPoints);
            Assert.Equal((4.5, 12u), (point.Accuracy, point.Timestamp));
            Assert.Equal(demag.Id, Assert.IsType<DemagOperation>(second.CurrentOperation).Id);
            // The second of the sequence's operations is selected in the device's list
            Assert.Equal(1, second.CurrentIndex);
            Assert.Equal((ProcessState.Idle, 0.0), (first.ProcessState, first.Accuracy));
            Assert.Null(first.CurrentMeasurement);
            Assert.Null(first.CurrentOperation);
        }

        [Fact]
        public async Task AResetStepKeepsTheSequenceMeasurementAndAStartAfterAStopBeginsANewOne()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            sequence.AddChild(new StaticOperation { Duration = 10 });
            sequence.AddChild(new ResetMeasurementOperation());
            await SaveAsDefault(ParameterSet.CreateDefault(), sequence);
            var device = await Plug("MO-4");
            // As a sequence start marks it (SequenceService, start page, details page)
            device.IsSequence = true;
            var reset = sequence.Children.OfType<ResetMeasurementOperation>().Single();

            _channel.Receive(new PacketStateChanged { SerialNumber = "MO-4", OldState = ProcessState.Idle, NewState = ProcessState.Processing });
            _channel.Receive(new PacketMeasurementUpdate { SerialNumber = "MO-4", Accuracy = 4, Increment = 1 });
            _channel.Receive(new PacketScriptStep { SerialNumber = "MO-4", Value = reset.Index });
            await TestChannel.Until(() => device.SequenceMeasurements.Count == 1);
            _channel.Receive(new PacketMeasurementUpdate { SerialNumber = "MO-4", Accuracy = 6, Increment = 2 });
            await TestChannel.Until(() => device.CurrentMeasurement.AllOmPoints.Any());

            Assert.Equal(4, Assert.Single(device.SequenceMeasurements[0].AllOmPoints).Accuracy);
            Assert.Equal(6, Assert.Single(device.CurrentMeasurement.AllOmPoints).Accuracy);

            // The stopped measurement stays for the manual save until the next start
            var stopped = device.CurrentMeasurement;
            _channel.Receive(new PacketStateChanged { SerialNumber = "MO-4", OldState = ProcessState.Processing, NewState = ProcessState.Finished });
            await TestChannel.Until(() => !device.IsRunning);
            Assert.Same(stopped, device.CurrentMeasurement);
            _channel.Receive(new PacketStateChanged { SerialNumber = "MO-4", OldState = ProcessState.Finished, NewState = ProcessState.Processing });
            await TestChannel.Until(() => device.IsRunning);
            Assert.NotSame(stopped, device.CurrentMeasurement);
            Assert.Empty(device.CurrentMeasurement.AllOmPoints);
        }

        [Fact]
        public async Task AParameterEditSavedInTheEditorIsSentToTheDevicesUsingTheSet()
        {
            var parameters = ParameterSet.CreateDefault();
            parameters.IsDefault = true;
            parameters.LiftAngle = 51;
            parameters.IntegrationTime = 4;
            await _db.Save(() => _db.Parameters.CreateAsync(parameters));
            var device = await Plug("MO-5");
            var sequenceService = new SequenceService(AppServices.Logger, _service, _db.Sequences, _db.Scopes);
            var parametersService = new ParametersService(AppServices.Logger, _service, sequenceService, new Database.Settings(""), _db.Parameters, _db.Scopes);

            // What ParametersDetailViewModel.Save does with the set its editor tracks
            var edited = await _db.Read(() => _db.Parameters.GetByIdAsync(parameters.Id));
            edited.StartTracking();
            edited.LiftAngle = 54;
            edited.IntegrationTime = 8;
            await _db.Save(() => _db.Parameters.UpdateAsync(edited, acceptChanges: false));
            await parametersService.UpdateParameterSet(edited);

            Assert.Equal(54, _channel.Sent.OfType<PacketLiftAngle>().Single().Value);
            Assert.Equal(8, _channel.Sent.OfType<PacketIntegrationTime>().Single().Value);
            Assert.Equal((54, 8), (device.CurrentParameterSet.LiftAngle, device.CurrentParameterSet.IntegrationTime));
        }

        [Fact]
        public async Task AnEditThatTurnsTheWatchOverRestartsTheRunningSequenceForTheEditedSet()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Motion);
            sequence.AddChild(new StaticOperation { Duration = 10, Alpha = 0, Beta = 90 });
            var parameters = ParameterSet.CreateDefault();
            parameters.DisplayParameterSet = DisplayParameterSet.CreateDefault();
            parameters.DisplayParameterSet.IsWatchDialUp = true;
            await SaveAsDefault(parameters, sequence);
            var dialDown = DisplayParameterSet.CreateDefault();
            dialDown.Name = "Dial down";
            dialDown.IsWatchDialUp = false;
            await _db.Save(() => _db.DisplayParameters.CreateAsync(dialDown));
            var device = await Plug("MO-6");
            _channel.Receive(new PacketStateChanged { SerialNumber = "MO-6", OldState = ProcessState.Idle, NewState = ProcessState.Processing });
            await TestChannel.Until(() => device.IsWorking);
            device.IsSequenceRunning = true;
            var sequenceService = new SequenceService(AppServices.Logger, _service, _db.Sequences, _db.Scopes);
            var parametersService = new ParametersService(AppServices.Logger, _service, sequenceService, new Database.Settings(""), _db.Parameters, _db.Scopes);

            var edited = await _db.Read(() => _db.Parameters.GetByIdAsync(parameters.Id));
            edited.StartTracking();
            edited.DisplayParameterSet = await _db.Read(() => _db.DisplayParameters.GetByIdAsync(dialDown.Id));
            await _db.Save(() => _db.Parameters.UpdateAsync(edited, acceptChanges: false));
            _channel.Sent.Clear();
            await parametersService.UpdateParameterSet(edited);

            var full = await _db.Read(() => _db.Sequences.GetFullByIdAsync(sequence.Id));
            Assert.Equal(full.ToScript(false), _channel.Sent.OfType<PacketRunScript>().Single().Value);
        }

        [Fact]
        public async Task MeasurementCommandsAndScriptsSendThePacketsTheBackgroundProcessHandles()
        {
            await _service.SendMeasurementStart("AC-3");
            await _service.SendMeasurementPause("AC-3", true);
            await _service.SendMeasurementStop("AC-3");
            await _service.SendScript("AC-3", "move(0, 90);");

            Assert.Equal(new[] { typeof(PacketMeasurementStart), typeof(PacketMeasurementPause), typeof(PacketMeasurementStop), typeof(PacketRunScript) },
                _channel.Sent.Select(p => p.GetType()));
            Assert.All(_channel.Sent, p => Assert.Equal("AC-3", p.SerialNumber));
            Assert.True(((PacketMeasurementPause)_channel.Sent[1]).Value);
            Assert.Equal("move(0, 90);", ((PacketRunScript)_channel.Sent[3]).Value);
        }

        [Fact]
        public async Task MM2000ReadingsUpdateTheModuleAndItsCommandsSendMM2000Packets()
        {
            _channel.Receive(new MM2000PacketHasDevice { HasDevice = true, SerialNumber = "1F8B8D9" });
            await TestChannel.Until(() => _messages.OfType<MM2000DetectedMessage>().Any());
            var module = _service.MM2000Module;
            Assert.Equal(("1F8B8D9", true), (module.SerialNumber, module.ModuleFound));

            _channel.Receive(new MM2000PacketDataInfoUpdate { Temperature = 31, TeslaValue = 120, CurrentState = MagnetizerStates.Stabilized, OutputVoltageValue = 40, MagnetizationProgress = 50, RemainingMagnetizationTimeSec = 5, IsRunning = true });
            Assert.Equal((31.0, 120.0, MagnetizerStates.Stabilized, 40.0, 50.0, 5, true),
                (module.Temperature, module.TeslaValue, module.State, module.PowerRatio, module.MagnetizationProgress, module.RemainingMagnetizationTimeSec, module.IsMagnetizing));
            _channel.Receive(new MM2000PacketTeslaValue { TeslaValue = 80 });
            Assert.Equal(80, module.TeslaValue);
            var device = await Plug("MO-5");
            _channel.Receive(new PacketMeasurementUpdate { SerialNumber = "MO-5", Accuracy = 2 });
            Assert.Equal(80, device.MagnetizationField);

            module.MagnetizationData.Value = 200;
            module.MagnetizationData.Duration = 10;
            module.Voltage = 5;
            await _service.SendMM2000StartRegulation();
            await _service.SendVoltage();
            await _service.SendMM2000SequenceUserValidation();

            var regulation = _channel.Sent.OfType<MM2000PacketStartRegulation>().Single();
            Assert.Equal((200.0, 10), (regulation.MagValue, regulation.Duration));
            Assert.Equal(5, _channel.Sent.OfType<MM2000PacketVoltage>().Single().Voltage);
            Assert.IsType<MM2000PacketSequenceUserValidation>(_channel.Sent.Last());
        }

        [Fact]
        public async Task AReportedStepMarksTheSequenceRunningUntilItsScriptSucceedsThenTheMotionDeviceParks()
        {
            var device = await Plug("MO-3");

            _channel.Receive(new PacketScriptStep { SerialNumber = "MO-3", Value = 0 });
            await TestChannel.Until(() => device.IsSequenceRunning);
            _channel.Receive(new PacketScriptSuccess { SerialNumber = "MO-3" });
            await TestChannel.Until(() => !device.IsSequenceRunning);

            Assert.Equal(ProcessState.Finished, device.ProcessState);
            var park = Assert.Single(_channel.Sent.OfType<PacketPosition>());
            Assert.Equal(("MO-3", 0, 0), (park.SerialNumber, park.Alpha, park.Beta));
        }

        [Fact]
        public async Task AnAccuracyProWhoseWatchStandsInTheStepsPositionNeitherAsksToMoveItNorToConfirm()
        {
            var sequence = Sequence.CreateDefault(DeviceType.Pro);
            var step = new StaticOperation { Duration = 10, StandardPosition = DevicePosition.DialUp };
            sequence.AddChild(step);
            await SaveAsDefault(ParameterSet.CreateDefault(), sequence);
            var device = await Plug("AP-1", DeviceType.Pro);

            _channel.Receive(new PacketPosition { SerialNumber = "AP-1", Alpha = 0, Beta = 0, Position = DevicePosition.DialUp });
            _channel.Receive(new PacketScriptStep { SerialNumber = "AP-1", Value = step.Index });
            await TestChannel.Until(() => device.CurrentOperation != null);

            Assert.Equal((false, false, ""), (device.RequiresUserValidation, device.RequiresPositionChange, device.MoveToText));
        }

        [Fact]
        public async Task AudioOutputChosenInSettingsIsTheOneSelectedWhenTheBackgroundProcessListsTheOutputs()
        {
            var settings = new SettingsViewModel();
            settings.SelectedAudioOutput = "Speakers";
            await settings.ToggleDebugMode(true);
            Assert.True(new ParametersDetailViewModel().IsDebugMode);
            await settings.ToggleDebugMode(false);

            _channel.Receive(new PacketUpdateExistingAudioRender { AudioDevicesList = "Headphones;Speakers", DefaultAudioDeviceName = "Headphones" });
            await TestChannel.Until(() => _channel.Sent.OfType<PacketSelectAudioRender>().Any());

            Assert.Equal("Speakers", _channel.Sent.OfType<PacketSelectAudioRender>().Single().SelectedAudioRender);
        }

        [Fact]
        public async Task PacketsForADeviceThatIsNotPluggedChangeNothingAndAreLogged()
        {
            var device = await Plug("AC2-5");

            _channel.Receive(new PacketMeasurementUpdate { SerialNumber = "AC2-9", Accuracy = 7 });
            _channel.Receive(new PacketStateChanged { SerialNumber = "AC2-9", NewState = ProcessState.Processing });
            _channel.Receive(new PacketDeviceUnplugged { SerialNumber = "AC2-9", Value = "" });
            await TestChannel.Until(() => AppServices.Logger.Errors.Count(e => e.Contains("AC2-9")) == 2);

            Assert.Equal((0.0, ProcessState.Idle), (device.Accuracy, device.ProcessState));
            Assert.Same(device, Assert.Single(_service.GetDevices()));
        }

        /// <summary>Stores the sequence and the parameter set running it as the default set, which a plugged device takes.</summary>
        private async Task SaveAsDefault(ParameterSet parameters, Sequence sequence)
        {
            parameters.IsDefault = true;
            await _db.Save(async () =>
            {
                await _db.Sequences.CreateAsync(sequence);
                parameters.Sequence = sequence;
                await _db.Parameters.CreateAsync(parameters);
            });
        }

        private async Task<AccousticDevice> Plug(string serial, DeviceType type = DeviceType.Motion)
        {
            _channel.Receive(new PacketDevicePlugged { SerialNumber = serial, Name = serial, DeviceType = type, AudioSupported = true });
            await TestChannel.Until(() => _channel.Sent.OfType<PacketInitialize>().Any(p => p.SerialNumber == serial));
            return _service.GetDevices().Single(d => d.SerialNumber == serial);
        }
    }
}
