/*
 * Connects the hardware layer of watch-measuring devices to a packet channel, in both directions.
 * Each device reported by the DeviceWatcher is stored under its serial number in a dictionary and
 * has the shared EventListener attached to it. Incoming packets are routed to the matching device,
 * the Scheduler, or the single MM2000 device. Events from the listener and the scheduler are
 * turned back into packets tagged with the sender's serial number. The constructor wires every
 * handler, Start begins watching for devices, and Stop shuts down and disposes every device still
 * in the dictionary.
 */
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using NAudio.CoreAudioApi;
using OneOf.BackgroundProcess.Native;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.BackgroundProcess
{
    /// <summary>
    /// Owns the device dictionary, the scheduler, the listener and the watcher, and is the only
    /// object here that writes to the channel.
    /// </summary>
    public class DeviceManager
    {
        LoggerService _logger;
        /// <summary>
        /// Set from the first measurement event received and read by TestSendMeasurement, which
        /// waits until it is non-null.
        /// </summary>
        private static Device _testDevice = null;
        /// <summary>
        /// Increment for synthetic measurements: the first test packet carries 500000, the next
        /// 500001, and so on, because the post-increment reads the value before raising it.
        /// </summary>
        private static uint _testIncrement = 500000;
        private static Random _random = new Random();

        /// <summary>
        /// Keyed by device serial number. The plug handler adds entries under a lock, and the
        /// unplug handler removes them.
        /// </summary>
        private readonly Dictionary<string, AccuracyDevice> devices;
        /// <summary>
        /// One scheduler shared by all devices. Its script events come back to this class with the
        /// device as sender.
        /// </summary>
        public readonly Scheduler scheduler;
        /// <summary>
        /// One listener shared by all devices. Each plugged device registers with it, so every
        /// device event lands in the Listener_ handlers below.
        /// </summary>
        private readonly EventListener listener;
        private readonly DeviceWatcher watcher;
        private Channel _channel;
        /// <summary>
        /// Read by the MM2000 packet handlers, which log an error and return when it is null. It is
        /// also copied onto a device before a script is started.
        /// </summary>
        public Device _mm2000Device;
        /// <summary>
        /// Subscribes to the channel first, then creates the watcher, scheduler and listener and
        /// hooks their events. Nothing reaches the devices until Start calls watcher.Start.
        /// </summary>
        public DeviceManager(Channel channel)
        {
            _logger = LoggerService.GetInstance();
            _channel = channel;
            _channel.PacketReceived += Channel_PacketReceived;
            devices = new Dictionary<string, AccuracyDevice>();

            watcher = new DeviceWatcher();
            watcher.DevicePlugged += Watcher_DevicePlugged;
            watcher.DeviceUnplugged += Watcher_DeviceUnplugged;
            watcher.AudioDevicesUpdated += Watcher_AudioDevicesUpdated;

            scheduler = new Scheduler();
            scheduler.ScriptStepped += Sched_ScriptStepped;
            scheduler.ScriptSucceeded += Scheduler_ScriptSucceeded;
            scheduler.ScriptFailed += Scheduler_ScriptFailed;

            listener = new EventListener();
            listener.DeviceInitialized += Listener_DeviceInitialized;
            listener.AgcUpdated += Listener_AgcUpdated;
            listener.FrequencyUpdated += Listener_FrequencyUpdated;
            listener.IntegrationTimeUpdated += Listener_IntegrationTimeUpdated;
            listener.MeasurementUpdated += Listener_MeasurementUpdated;
            listener.PositionUpdated += Listener_PositionUpdated;
            listener.ScopeUpdated += Listener_ScopeUpdated;
            listener.StabilisationTimeUpdated += Listener_StabilisationTimeUpdated;
            listener.StateUpdated += Listener_StateUpdated;
            listener.TicTacUpdated += Listener_TicTacUpdated;
            listener.WatchPlacementNeeded += Listener_WatchPlacementNeeded;
        }

        /// <summary>
        /// Sends synthetic measurements for load testing. It polls once a second until a real
        /// measurement has set _testDevice, waits 10000 ms, then sends up to one million
        /// fixed-value packets under that device's serial number, about 1 ms apart. Any exception
        /// ends the loop and is logged only.
        /// </summary>
        private async Task TestSendMeasurement()
        {
            _logger.Info("Start TestSendMeasurement");
            int totalPoints = 1000000;
            try
            {
                while (_testDevice == null)
                {
                    _logger.Info("No test device ready yet...");
                    await Task.Delay(1000);
                }
                _logger.Info("Start sending test measurements in 60 seconds");
                await Task.Delay(10000);

                for (int i = 0; i < totalPoints; ++i)
                {
                    // The 1 ms delay paces the packets so they go out in sequence instead of as
                    // one burst.
                    await Task.Delay(1);
                    PacketMeasurementUpdate packetMeasurement = new PacketMeasurementUpdate
                    {
                        SerialNumber = _testDevice.SerialNumber,
                        Increment = _testIncrement++,
                        Accuracy = 12,
                        Amplitude = 280,
                        BeatError = 0.9,

                        AccuracyAvg = 12,
                        AmplitudeAvg = 280,
                        BeatErrorAvg = 0.9,
                        ConfidenceLevel = 100,
                    };

                    await _channel.SendAsync(packetMeasurement);
                }
                _logger.Info("End TestSendMeasurement");
            }
            catch (Exception e)
            {
                _logger.Error($"Error in TestSendMeasurement : {e}");
            }
        }


        /// <summary>
        /// Builds an MM2000 device directly and sends it a fixed series of commands. The listener
        /// is registered first, so events raised by the following calls reach the listener's
        /// handlers.
        /// </summary>
        public void DebugMM2000()
        {
            // debug
            Device dev = Device.FromMM2000();
            dev.RegisterMM2000Listener(listener);
            dev.HelloMM2000(true);
            dev.SetMM2000Tesla(10);
            dev.SetMM2000Temperature(11);
            dev.SetMM2000PowerOn(true);
            dev.SetMM2000State(MagnetizerStates.RampUp);
        }

        /// <summary>
        /// Set from a PacketNegociation. When true, a newly plugged device is started at once with
        /// default settings instead of waiting for a PacketInitialize.
        /// </summary>
        public bool IsStandaloneModeEnabled { get; set; }

        /// <summary>
        /// async void, so callers cannot await it. The watcher starts before the first audio-output
        /// list is sent, which means plug events may arrive while that send is pending.
        /// </summary>
        public async void Start()
        {
            _logger.Info("Starting the device manager...");
            watcher.Start();
            await SendPacketUpdateExistingAudioRender();
            _logger.Info("Device manager started");
        }

        /// <summary>
        /// Iterates over an array copy of the values, so plug or unplug handlers changing the
        /// dictionary during the loop do not break the enumeration. Entries stay in the dictionary
        /// after Stop.
        /// </summary>
        public void Stop()
        {
            _logger.Info("Stopping the device manager...");
            watcher.Stop();
            foreach (var device in devices.Values.ToArray())
            {
                device.Stop();
                device.Dispose();
            }
            _logger.Info("Device manager stopped");
        }

        /// <summary>
        /// Called directly, and also from a PacketStopRecording whose serial matches no device.
        /// </summary>
        public void StopRecordingAll()
        {
            foreach (var device in devices.Values.ToArray())
            {
                device.StopRecording();
            }
        }

        /// <summary>
        /// An unknown name returns the null output, and nothing happens. A device that throws is
        /// reported through HandleException, and the loop carries on with the remaining devices.
        /// </summary>
        public async Task SelectAudioOutput(string name)
        {
            MMDevice deviceOutput = watcher.GetAudioOutputByName(name);
            if (deviceOutput != null)
            {
                foreach (var dev in devices.Values.ToArray())
                {
                    try
                    {
                        dev.SelectAudioOutput(deviceOutput);
                    }
                    catch (Exception e)
                    {
                        await HandleException(e);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches one incoming packet. The type tests are separate ifs, not an else chain, so
        /// each packet is checked against every branch. Ping, a missing position device and a
        /// missing MM2000 return early. Most device branches use the result of FirstOrDefault
        /// without a null check: when no serial matches, the member access throws and the outer
        /// catch turns it into a PacketError.
        /// </summary>
        private async void Channel_PacketReceived(object sender, BasePacket packet)
        {
            _logger.Debug($"Packet Received: {packet}");
            try
            {
                // Ping is answered immediately with a pong, and the method returns before any
                // other packet test runs.
                if (packet is PacketPing)
                {
                    PacketPong pong = new PacketPong();
                    await _channel.SendAsync(pong);
                    _logger.Trace($"[DeviceManager] Reply {pong} to {packet}");
                    return;
                }

                if (packet is PacketDeselectDevice)
                {
                    PacketDeselectDevice psd = packet as PacketDeselectDevice;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psd.SerialNumber);
                    if (device != null)
                        device.DeSelectWatch(scheduler);
                }

                if (packet is PacketSelectDevice)
                {
                    PacketSelectDevice psd = packet as PacketSelectDevice;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psd.SerialNumber);
                    if (device != null)
                        device.SelectWatch(scheduler);
                }

                if (packet is PacketNegociation)
                {
                    PacketNegociation pn = packet as PacketNegociation;
                    IsStandaloneModeEnabled = pn.Value;
                }

                if (packet is PacketRunScript)
                {
                    PacketRunScript pss = packet as PacketRunScript;
                    // The script is built from the packet before the device lookup, so a packet
                    // for an unknown serial still constructs a Script and then does nothing.
                    Script script = new Script(pss.Value);
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pss.SerialNumber);
                    if (device != null)
                    {
                        // Hands the manager's MM2000 device to the target device before the
                        // scheduler starts the script.
                        device._mm2000Device = _mm2000Device;
                        device.StartScript(scheduler, script);
                    }
                }

                if (packet is PacketPosition)
                {
                    PacketPosition pos = packet as PacketPosition;
                    AccuracyDevice device = null;
                    // This is the only lookup in the dispatcher taken under the dictionary lock,
                    // the same lock the plug handler uses when adding.
                    lock (devices)
                    {
                        device = devices.FirstOrDefault(d => d.Value.SerialNumber == pos.SerialNumber).Value;
                        if (device == null)
                        {
                            _logger.Error($"Cannot find device {pos.SerialNumber}");
                            return;
                        }
                    }
                    _logger.Debug("Moving to position");
                    // Not awaited, so the handler returns while the move runs. Exceptions are
                    // logged inside the task because the outer catch cannot see them.
                    Task.Run(() => {
                        try
                        {
                            device.SetMode(MovementMode.Standard);
                            // Alpha and Beta are narrowed to short; the mode is set to Standard
                            // before the move is issued.
                            device.MoveTo((short)pos.Alpha, (short)pos.Beta);
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e.ToString());
                        }
                    });
                }

                if (packet is PacketEscapement)
                {
                    PacketEscapement pse = packet as PacketEscapement;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pse.SerialNumber);
                    device.EscapementType = pse.Escapement;
                    _logger.Trace($"[{device.SerialNumber}] Setting Escapement to {pse.Escapement}");
                }

                if (packet is PacketSetBaseBeatrate)
                {
                    PacketSetBaseBeatrate psb = packet as PacketSetBaseBeatrate;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psb.SerialNumber);
                    device.BaseBeatrate = psb.Value;
                    _logger.Trace($"[{device.SerialNumber}] Setting base beatrate to {psb.Value}");
                }

                if (packet is PacketSetBalanceFrequency)
                {
                    PacketSetBalanceFrequency psb = packet as PacketSetBalanceFrequency;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psb.SerialNumber);
                    device.BalanceFrequency = psb.Value;
                    _logger.Trace($"[{device.SerialNumber}] Setting balance frequency to {psb.Value}");
                }

                if (packet is PacketSelectWatch)
                {
                    PacketSelectWatch psw = packet as PacketSelectWatch;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psw.DeviceSerialNumber);
                    // This packet names its device through DeviceSerialNumber, not SerialNumber,
                    // and narrows WatchIndex to ushort.
                    device.SelectWatch((ushort)psw.WatchIndex);
                    _logger.Trace($"[{device.SerialNumber}] Selecting watch {psw.WatchIndex}");
                }

                if (packet is PacketSetExecutionMode)
                {
                    PacketSetExecutionMode psm = packet as PacketSetExecutionMode;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psm.SerialNumber);
                    device.ExecutionMode = (MovementMode)psm.Mode;
                    _logger.Trace($"[{device.SerialNumber}] Setting mode to {psm.Mode}");
                }

                if (packet is PacketInitialize)
                {
                    PacketInitialize psd = packet as PacketInitialize;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psd.SerialNumber);
                    // Passes all measurement settings in one call. Watcher_DevicePlugged's
                    // standalone start uses the same parameter order with fixed values.
                    device.Start(psd.EscapementType, psd.LiftAngle, psd.StabilisationTime, psd.StabilisationTimeHV, psd.IntegrationTime, psd.FrequencyIsAuto, psd.Frequency, psd.GainIsAuto, psd.Gain);
                }

                if (packet is PacketMeasurementStop)
                {
                    PacketMeasurementStop psd = packet as PacketMeasurementStop;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psd.SerialNumber);
                    // Order is deselect, then kill any running script, then stop the device.
                    device.DeSelectWatch(scheduler);
                    device.KillScript(scheduler);
                    device.Stop();
                }

                

                if (packet is PacketStartRecording)
                {
                    PacketStartRecording prs = packet as PacketStartRecording;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == prs.SerialNumber);
                    device.StartRecording();
                }

                if (packet is PacketStopRecording)
                {
                    PacketStopRecording prs = packet as PacketStopRecording;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == prs.SerialNumber);
                    // An unmatched serial stops recording on every device instead of failing.
                    if (device != null)
                        device.StopRecording();
                    else
                        StopRecordingAll();
                }

                if (packet is PacketFrequency)
                {
                    PacketFrequency pf = packet as PacketFrequency;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pf.SerialNumber);
                    // Auto sets AutoFrequency and leaves Frequency untouched. A manual value sets
                    // Frequency but does not clear AutoFrequency.
                    if (pf.IsAuto)
                        device.AutoFrequency = true;
                    else
                        device.Frequency = pf.Frequency;
                }

                if (packet is PacketGain)
                {
                    PacketGain pg = packet as PacketGain;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pg.SerialNumber);
                    // AutoGain always follows the packet, while Gain is written only in manual
                    // mode.
                    device.AutoGain = pg.IsAuto;
                    if (!pg.IsAuto)
                        device.Gain = pg.Gain;
                }

                if (packet is PacketIntegrationTime)
                {
                    PacketIntegrationTime pit = packet as PacketIntegrationTime;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pit.SerialNumber);
                    // The same packet type is sent outward by Listener_IntegrationTimeUpdated with
                    // the elapsed time in Value. Inbound, Value is the integration time to apply.
                    device.IntegrationTime = (int)pit.Value;
                }

                if (packet is PacketStabilisationTime)
                {
                    PacketStabilisationTime pst = packet as PacketStabilisationTime;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pst.SerialNumber);
                    // IsHvTime chooses which of the two stabilisation times the value goes to.
                    if (pst.IsHvTime)
                        device.HVStabilisationTime = (int)pst.Value;
                    else
                        device.StabilisationTime = (int)pst.Value;
                }

                if (packet is PacketLiftAngle)
                {
                    PacketLiftAngle pla = packet as PacketLiftAngle;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pla.SerialNumber);
                    device.UpdateLiftAngle((int)pla.Value);
                }

                if (packet is PacketKillScript)
                {
                    PacketKillScript pks = packet as PacketKillScript;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pks.SerialNumber);
                    device.KillScript(scheduler);
                }

                if (packet is PacketMeasurementStart)
                {
                    PacketMeasurementStart pms = packet as PacketMeasurementStart;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pms.SerialNumber);
                    device.Start();
                }

                if (packet is PacketMeasurementPause)
                {
                    PacketMeasurementPause pmp = packet as PacketMeasurementPause;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pmp.SerialNumber);
                    device.Pause(pmp.Value);
                }

                if (packet is PacketDemag)
                {
                    PacketDemag pd = packet as PacketDemag;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == pd.SerialNumber);
                    device.Demag();
                }

                if (packet is PacketSelectAudioRender)
                {
                    PacketSelectAudioRender psar = packet as PacketSelectAudioRender;
                    await SelectAudioOutput(psar.SelectedAudioRender);
                }

                if (packet is PacketShowAudioDevice)
                {
                    PacketShowAudioDevice psm = packet as PacketShowAudioDevice;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psm.SerialNumber);
                    // A device connected to an MM2000 shows the plugin of its own _mm2000Device
                    // and ignores Visible.
                    if (device.IsConnectedToMM2000())
                    {
                        device._mm2000Device.ShowPlugin();
                    }
                    else
                    {
                        device.ShowAudioDevice(psm.Visible);
                    }
                }

                if (packet is PacketIgnoreMeasure)
                {
                    PacketIgnoreMeasure psm = packet as PacketIgnoreMeasure;
                    AccuracyDevice device = devices.Values.FirstOrDefault(d => d.SerialNumber == psm.SerialNumber);
                    device.IgnoreFirstMeasure = psm.IgnoreFirstMeasure;
                }

                // MagnetizerPacket
                // request for tesla
                if (packet is PacketRequestTeslaMM2000)
                {
                    // Each MM2000 branch logs the packet, returns if no MM2000 is set, and then
                    // awaits the blocking device call on the thread pool.
                    _logger.Debug($"Packet received {packet}");
                    PacketRequestTeslaMM2000 psm = packet as PacketRequestTeslaMM2000;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        // The request packet triggers a measurement, while PacketReadTeslaMM2000
                        // below calls the separate read method.
                        _mm2000Device.MeasureMM2000Tesla();
                    });
                }

                if (packet is PacketReadTeslaMM2000)
                {
                    _logger.Debug($"Packet received {packet}");
                    PacketReadTeslaMM2000 psm = packet as PacketReadTeslaMM2000;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        _mm2000Device.ReadMM2000Tesla();
                    });
                }

                // request for temperature
                if (packet is PacketRequestTemperatureMM2000)
                {
                    _logger.Debug($"Packet received {packet}");
                    PacketRequestTemperatureMM2000 psm = packet as PacketRequestTemperatureMM2000;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        _mm2000Device.MeasureMM2000Temperature();
                    });
                }

                if (packet is PacketReadTemperatureMM2000)
                {
                    _logger.Debug($"Packet received {packet}");
                    PacketReadTemperatureMM2000 psm = packet as PacketReadTemperatureMM2000;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        _mm2000Device.ReadMM2000Temperature();
                    });
                }

                // turn on / off the power of the MM2000
                if (packet is SetMagnetizerPower)
                {
                    _logger.Debug($"Packet received {packet}");
                    SetMagnetizerPower psm = packet as SetMagnetizerPower;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        // PowerMode goes straight to the device, as in DebugMM2000's power-on
                        // call.
                        _mm2000Device.SetMM2000PowerOn(psm.PowerMode);
                    });
                }

                // run the MM2000
                if (packet is SetMagnetizerState)
                {
                    _logger.Debug($"Packet received {packet}");
                    SetMagnetizerState psm = packet as SetMagnetizerState;
                    if (_mm2000Device == null)
                    {
                        _logger.Error("Cannot find MM2000");
                        return;
                    }
                    await Task.Run(() => {
                        _mm2000Device.SetMM2000State(psm.State);
                    });
                }
            }
            catch (Exception e)
            {
                // Every exception thrown synchronously in the dispatcher, including failed
                // lookups, ends up here. It is logged and sent as a PacketError.
                await HandleException(e);
            }
        }

        /// <summary>
        /// Listener handlers share one shape: cast the sender to Device, copy the event values into
        /// a packet tagged with its serial number, and send it. As async void methods, their send
        /// failures are not caught here.
        /// </summary>
        private async void Listener_TicTacUpdated(object sender, TicTacUpdateArgs e)
        {
            Device device = sender as Device;
            PacketTicTacUpdate packet = new PacketTicTacUpdate { SerialNumber = device.SerialNumber, Value = e.Value };
            await _channel.SendAsync(packet);
        }

        private async void Listener_StateUpdated(object sender, StateUpdateArgs e)
        {
            Device device = sender as Device;
            PacketStateChanged packet = new PacketStateChanged { SerialNumber = device.SerialNumber, OldState = e.OldState, NewState = e.NewState };
            await _channel.SendAsync(packet);
        }

        private async void Listener_WatchPlacementNeeded(object sender, WatchPlacementArgs e)
        {
            Device device = sender as Device;
            WatchPlacementPacket packet = new WatchPlacementPacket { SerialNumber = device.SerialNumber };
            await _channel.SendAsync(packet);
        }

        private async void Listener_StabilisationTimeUpdated(object sender, StabilisationTimeUpdateArgs e)
        {
            Device device = sender as Device;
            // Outbound it carries both the configured Value and ElapsedTime, while the inbound
            // handler reads Value and IsHvTime.
            PacketStabilisationTime packet = new PacketStabilisationTime { SerialNumber = device.SerialNumber, Value = e.Value, ElapsedTime = e.ElapsedTime };
            await _channel.SendAsync(packet);
        }

        private async void Listener_ScopeUpdated(object sender, ScopeUpdateArgs e)
        {
            Device device = sender as Device;
            PacketScopeUpdate packet = new PacketScopeUpdate { SerialNumber = device.SerialNumber, Data = e.Data };
            await _channel.SendAsync(packet);
        }

        private async void Listener_PositionUpdated(object sender, PositionUpdateArgs e)
        {
            Device device = sender as Device;
            // The inbound PacketPosition handler reads only Alpha and Beta. This outbound one also
            // fills Position and StandardPosChange.
            PacketPosition packet = new PacketPosition
            {
                SerialNumber = device.SerialNumber,
                Alpha = e.Alpha,
                Beta = e.Beta,
                Position = e.Pos,
                StandardPosChange = e.StandardPosChange,
            };
            await _channel.SendAsync(packet);
        }

        private async void Listener_MeasurementUpdated(object sender, MeasurementUpdateArgs e)
        {
            Device device = sender as Device;
            // The first device to report a measurement becomes the test device, which unblocks
            // TestSendMeasurement's wait loop.
            if (_testDevice == null)
            {
                _testDevice = device;
            }
            PacketMeasurementUpdate packetMeasurement = new PacketMeasurementUpdate
            {
                SerialNumber = device.SerialNumber,
                Increment = e.Increment - 1,
                Accuracy = e.Accuracy,
                Amplitude = e.Amplitude,
                BeatError = e.BeatError,

                AccuracyAvg = e.AccuracyAvg,
                AmplitudeAvg = e.AmplitudeAvg,
                BeatErrorAvg = e.BeatErrorAvg,

                ConfidenceLevel = e.ConfidenceLevel
            };
            _logger.Trace($"[{device.SerialNumber}] Measurement number {e.Increment} received, accuracy {e.Accuracy:F2}, amplitude {e.Amplitude:F2}, beat error {e.BeatError:F2}");
            await _channel.SendAsync(packetMeasurement);
        }

        private async void Listener_IntegrationTimeUpdated(object sender, IntegrationTimeUpdateArgs e)
        {
            Device device = sender as Device;
            // The value sent is the elapsed integration time from the event.
            PacketIntegrationTime packet = new PacketIntegrationTime { SerialNumber = device.SerialNumber, Value = e.ElapsedTime };
            await _channel.SendAsync(packet);
        }

        private async void Listener_FrequencyUpdated(object sender, FrequencyUpdateArgs e)
        {
            Device device = sender as Device;
            PacketFrequency packet = new PacketFrequency { SerialNumber = device.SerialNumber, Frequency = e.NewFrequency };
            await _channel.SendAsync(packet);
        }

        private async void Listener_AgcUpdated(object sender, AgcUpdateArgs e)
        {
            Device device = sender as Device;
            PacketGain packet = new PacketGain { SerialNumber = device.SerialNumber, Gain = e.NewGain };
            await _channel.SendAsync(packet);
        }

        private async void Listener_DeviceInitialized(object sender, EventArgs e)
        {
            Device device = sender as Device;
            // Sends the device name in Value once the device reports it is initialized.
            PacketDeviceInitialized dip = new PacketDeviceInitialized { SerialNumber = device.SerialNumber, Value = device.Name };
            await _channel.SendAsync(dip);
        }

        private async void Sched_ScriptStepped(object sender, ScriptSteppedArgs e)
        {
            Device device = sender as Device;
            // The step identifier from Get() is converted with Convert.ToInt32 before it is sent
            // as the step number.
            PacketScriptStep pss = new PacketScriptStep { SerialNumber = device.SerialNumber, Value = Convert.ToInt32(e.StepId.Get()) };
            await _channel.SendAsync(pss);
        }

        private async void Scheduler_ScriptFailed(object sender, EventArgs e)
        {
            Device device = sender as Device;
            // Failure packets carry an empty message.
            PacketScriptFail pse = new PacketScriptFail { SerialNumber = device.SerialNumber, Value = "" };
            await _channel.SendAsync(pse);
        }

        private async void Scheduler_ScriptSucceeded(object sender, ScriptSucceededArgs e)
        {
            Device device = sender as Device;
            PacketScriptSuccess psf = new PacketScriptSuccess { SerialNumber = device.SerialNumber };
            await _channel.SendAsync(psf);
        }

        // watcher events

        private async void Watcher_DeviceUnplugged(object sender, DeviceUnpluggedArgs e)
        {
            // The watcher's event carries a Windows device id in its SerialNumber property, so the
            // lookup compares it against WindowsDeviceId, not against the dictionary key.
            var device = devices.Values.FirstOrDefault(d => d.WindowsDeviceId == e.SerialNumber);

            // Unplugs for devices never added to the dictionary, such as failed plugs, are ignored
            // and send no packet.
            if (device == null) return;
            // The serial is captured before Dispose because it is still needed for the log, the
            // Remove key and the outgoing packet.
            string usn = device.SerialNumber;
            _logger.Info("[" + usn + "] Device unplugged");

            if (device != null)
            {
                // Order is kill the script, stop the device, remove it from the dictionary, then
                // dispose it.
                device.KillScript(scheduler);
                device.Stop();
                devices.Remove(usn);
                device.Dispose();
            }

            PacketDeviceUnplugged packet = new PacketDeviceUnplugged { SerialNumber = usn, Value = "" };
            await _channel.SendAsync(packet);
        }

        /// <summary>
        /// Sent again on every audio change, so the receiver gets a full fresh list each time.
        /// </summary>
        private async void Watcher_AudioDevicesUpdated(object sender, EventArgs e)
        {
            await SendPacketUpdateExistingAudioRender();
        }

        /// <summary>
        /// Sends every audio output plus the default one's friendly name. The default name is left
        /// empty when there is no default or when its name contains the literal checked here.
        /// </summary>
        private async Task SendPacketUpdateExistingAudioRender()
        {
            MMDevice defaultAudioEndPoint = watcher.GetDefaultAudioOutput();
            await _channel.SendAsync(new PacketUpdateExistingAudioRender
            {
                AudioDevicesList = await watcher.GetAudioDevices(),
                DefaultAudioDeviceName = defaultAudioEndPoint != null && !defaultAudioEndPoint.FriendlyName.Contains("ONEOF Accuracy") ? defaultAudioEndPoint.FriendlyName : ""
            });
        }

        /// <summary>
        /// Registers a new device and announces it. A null device is thrown on purpose, and a
        /// serial already present makes Dictionary.Add throw. Both go through HandleException and
        /// return before any plugged packet is sent.
        /// </summary>
        private async void Watcher_DevicePlugged(object sender, DevicePluggedArgs args)
        {
            AccuracyDevice device = args.Device;

            PacketDevicePlugged packetPlugged;
            try
            {
                if (device == null)
                    throw new Exception($"Error while plugging the device");
                _logger.Info($"[{device.SerialNumber}] Device plugged");
                // The listener is attached before the device is added to the dictionary, so its
                // events can be handled as soon as it is findable.
                device.RegisterListener(listener);
                lock (devices)
                {
                    devices.Add(device.SerialNumber, device);
                }
            }

            catch (Exception e)
            {
                await HandleException(e);
                // Logs the count after a failed plug, which shows whether the device got into the
                // dictionary.
                _logger.Debug($"devices count = {devices.Count}");
                return;
            }

            packetPlugged = new PacketDevicePlugged
            {
                SerialNumber = device.SerialNumber,
                Name = device.Name,
                DeviceType = device.DeviceType,
                AudioSupported = device.AudioSupported,
            };
            await _channel.SendAsync(packetPlugged);

            // In standalone mode the device starts immediately with no escapement, lift angle 51,
            // stabilisation, HV stabilisation and integration times of 10, and automatic frequency
            // and gain with zero manual values.
            if (IsStandaloneModeEnabled)
            {
                device.Start(EscapementType.NoEscapement, 51, 10, 10, 10, true, 0, true, 0);
            }
        }

        /// <summary>
        /// Reports an exception on both sides: it is always logged, and it is sent as a PacketError
        /// only when the channel exists. The packet carries the full ToString text, including the
        /// stack trace.
        /// </summary>
        private async Task HandleException(Exception e)
        {
            _logger.Error(e.ToString());

            if (_channel == null)
            {
                _logger.Error("Could not send exception, the server is not initialized");
                return;
            }

            PacketError pe = new PacketError { Message = e.ToString() };
            await _channel.SendAsync(pe);
        }
    }
}
