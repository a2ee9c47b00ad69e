/*
 * Runs the MM2000 magnetizer for the background host over 002's MM2000. DetectDevice looks for the
 * licensed NI DAQ device and opens its temperature and power-on inputs, DetectHall opens the Hall
 * probe, and both tell the application what they found; each new reading goes to the application
 * and, once RegisterToEvents has created the engine's MM2000 device, to the engine, whose scripts'
 * magnetize and demagnetize orders it then takes. StartRegulationLoop then drives the
 * output voltage in the background: it ramps the field to the setpoint, holds it for the
 * magnetization duration, brings it back to zero and reports the state at every tick. The MM2000
 * packets of the application start and stop the same jobs.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using OneOf.BackgroundProcess.Native;

namespace MM2000Module.Services
{
    public class MM2000Manager
    {
        // Regulation tick (ms), integral gain (V per mT of error and tick) and the error (mT)
        // under which the field counts as reached.
        private const int RegulationPeriod = 100;
        private const double RegulationGain = 0.001;
        private const double RegulationTolerance = 1;

        // Ramp time (s) of the FiveSecondsMin slope.
        private const double SlopeDuration = 5;

        // Demagnetization: a sine of DemagCycles periods decaying linearly from full scale to zero.
        private const double DemagFrequency = 10;
        private const double DemagCycles = 30;

        private readonly IChannel _channel;
        private readonly LoggerService _logger;
        private readonly MM2000 _mm2000;
        private readonly object _lock = new object();
        private EventListener _listener;
        private Scheduler _scheduler;
        private bool _hasTemperature;
        private bool _hasPowerOnInput;

        private MagnetizerStates _state = MagnetizerStates.Ready;
        private double _magValue;
        private int _duration;
        private MagnetizationSlopeStyle _slopeStyle;
        private MagnetizationType _magType;
        private double _increment;
        private double _voltage;
        private DateTime _rampStart;
        private DateTime _stabilizedAt;

        public Device _mm2000Device;

        public MM2000Manager(IChannel channel)
        {
            _logger = LoggerService.GetInstance();
            _mm2000 = new MM2000();
            _mm2000.PropertyChanged += MM2000_PropertyChanged;
            _mm2000.DemagTaskDoneEvent += MM2000_DemagTaskDoneEvent;
            _channel = channel;
            _channel.PacketReceived += Channel_PacketReceived;
        }

        public bool HasFoudDevice { get; private set; }

        /// <summary>
        /// The scheduler the scripts of the MM2000 run on; its events for the MM2000 device are
        /// reported as sequence packets.
        /// </summary>
        public Scheduler scheduler
        {
            get => _scheduler;
            set
            {
                _scheduler = value;
                _scheduler.ScriptStepped += Scheduler_ScriptStepped;
                _scheduler.ScriptSucceeded += Scheduler_ScriptSucceeded;
                _scheduler.ScriptFailed += Scheduler_ScriptFailed;
            }
        }

        public async Task DetectDevice()
        {
            HasFoudDevice = _mm2000.HasDevice();
            if (HasFoudDevice)
            {
                _hasTemperature = _mm2000.TryInitTemperature();
                _hasPowerOnInput = _mm2000.TryInitPowerOnInput();
            }

            await _channel.SendAsync(new MM2000PacketHasDevice { HasDevice = HasFoudDevice, SerialNumber = _mm2000.SerialNumber });
        }

        public async Task DetectHall()
        {
            await _channel.SendAsync(new MM2000PacketHasHall { HasHall = _mm2000.InitializeTesla() });
        }

        public void RegisterToEvents()
        {
            _mm2000Device = Device.FromMM2000();
            _mm2000Device.Module = _mm2000;
            _listener = new EventListener();
            _listener.MM2000StartMagnetize += Listener_MM2000StartMagnetize;
            _listener.MM2000StartDemagnetize += Listener_MM2000StartDemagnetize;
            _mm2000Device.RegisterMM2000Listener(_listener);
            _mm2000Device.HelloMM2000(true);
            _mm2000Device.SetMM2000State(_state);
        }

        public void StartRegulationLoop()
        {
            Task.Run(RegulationLoop);
        }

        private async Task RegulationLoop()
        {
            while (true)
            {
                try
                {
                    await Regulate();
                }
                catch (Exception e)
                {
                    _logger.Error(e.ToString());
                }

                await Task.Delay(RegulationPeriod);
            }
        }

        private async Task Regulate()
        {
            if (_hasTemperature)
                _mm2000.GetTemperature();
            if (_hasPowerOnInput)
                _mm2000.ReadInputBoolPowerOn();

            MM2000PacketDataInfoUpdate info;
            lock (_lock)
            {
                var tesla = _mm2000.TeslaValue;
                double target = 0;
                switch (_state)
                {
                    case MagnetizerStates.RampUp:
                        target = RampTarget();
                        if (target == _magValue && Math.Abs(_magValue - tesla) <= RegulationTolerance)
                        {
                            _stabilizedAt = DateTime.Now;
                            SetState(MagnetizerStates.Stabilized);
                        }
                        break;
                    case MagnetizerStates.Stabilized:
                        target = _magValue;
                        if (DateTime.Now >= _stabilizedAt.AddSeconds(_duration))
                            SetState(MagnetizerStates.RampDown);
                        break;
                    case MagnetizerStates.RampDown:
                        if (Math.Abs(tesla) <= RegulationTolerance)
                        {
                            SetVoltage(0);
                            SetState(MagnetizerStates.Ready);
                        }
                        break;
                }

                if (IsRegulating())
                {
                    SetVoltage(Math.Clamp(_voltage + RegulationGain * (target - tesla), -MM2000.CONSIGN_MAX, MM2000.CONSIGN_MAX));
                }

                var elapsed = _state == MagnetizerStates.Stabilized ? (DateTime.Now - _stabilizedAt).TotalSeconds : 0;
                info = new MM2000PacketDataInfoUpdate
                {
                    Temperature = _mm2000.Temperature,
                    TeslaValue = tesla,
                    CurrentState = _state,
                    OutputVoltageValue = _mm2000.OutputVoltageValue,
                    MagnetizationProgress = _duration > 0 ? Math.Min(100, elapsed / _duration * 100) : 0,
                    RemainingMagnetizationTimeSec = IsRegulating() && _state != MagnetizerStates.RampDown ? (int)Math.Max(0, _duration - elapsed) : 0,
                    IsRunning = _state != MagnetizerStates.Ready && _state != MagnetizerStates.PoweredOff
                };
            }

            await _channel.SendAsync(info);
        }

        private bool IsRegulating()
        {
            return _state == MagnetizerStates.RampUp || _state == MagnetizerStates.Stabilized || _state == MagnetizerStates.RampDown;
        }

        /// <summary>
        /// Setpoint while ramping up: at once with the Fastest slope, over SlopeDuration with the
        /// FiveSecondsMin one, and in multiples of the increment for a magnetization in steps.
        /// </summary>
        private double RampTarget()
        {
            var target = _slopeStyle == MagnetizationSlopeStyle.FiveSecondsMin
                ? _magValue * Math.Min(1, (DateTime.Now - _rampStart).TotalSeconds / SlopeDuration)
                : _magValue;
            if (_magType == MagnetizationType.Steps && _increment > 0 && target != _magValue)
                target = Math.Floor(target / _increment) * _increment;
            return target;
        }

        private void SetState(MagnetizerStates state)
        {
            _state = state;
            _mm2000Device?.SetMM2000State(state);
        }

        /// <summary>
        /// Writes the set-point and keeps it as the one the data updates report.
        /// </summary>
        private void SetVoltage(double voltage)
        {
            _voltage = voltage;
            _mm2000.SetVoltage(voltage);
        }

        private void StartMagnetization(double magValue, int duration, MagnetizationSlopeStyle slopeStyle, MagnetizationType magType, double increment)
        {
            lock (_lock)
            {
                _magValue = magValue;
                _duration = duration;
                _slopeStyle = slopeStyle;
                _magType = magType;
                _increment = increment;
                _rampStart = DateTime.Now;
                SetState(MagnetizerStates.RampUp);
            }
        }

        private void StartDemag()
        {
            lock (_lock)
            {
                SetVoltage(0);
                SetState(MagnetizerStates.Demag);
                _mm2000.StartDemagWave(DemagFrequency, DemagCycles, MM2000.CONSIGN_MAX);
            }
        }

        private async void Channel_PacketReceived(object sender, BasePacket packet)
        {
            try
            {
                if (packet is MM2000PacketStartRegulation)
                {
                    MM2000PacketStartRegulation psr = packet as MM2000PacketStartRegulation;
                    StartMagnetization(psr.MagValue, psr.Duration, psr.SlopeStyle, psr.MagType, psr.Increment);
                }

                if (packet is MM2000PacketMagFieldUpdate)
                {
                    _magValue = (packet as MM2000PacketMagFieldUpdate).MagValue;
                }

                if (packet is MM2000PacketMagDurationUpdate)
                {
                    _duration = (packet as MM2000PacketMagDurationUpdate).Duration;
                }

                if (packet is MM2000PacketActivateZeroRegulation)
                {
                    lock (_lock)
                    {
                        SetState(MagnetizerStates.RampDown);
                    }
                }

                if (packet is MM2000PacketStartDemag)
                {
                    StartDemag();
                }

                if (packet is MM2000PacketVoltage)
                {
                    lock (_lock)
                    {
                        SetVoltage((packet as MM2000PacketVoltage).Voltage);
                    }
                }

                if (packet is MM2000PacketSendSequence)
                {
                    _mm2000Device.RunScript(scheduler, (packet as MM2000PacketSendSequence).SerializedSequence);
                }

                if (packet is MM2000PacketSendOperation)
                {
                    _mm2000Device.RunScript(scheduler, (packet as MM2000PacketSendOperation).SerializedOperation);
                }

                if (packet is MM2000PacketSequenceUserValidation)
                {
                    _mm2000Device.SetMM2000UserValidation(true);
                }

                if (packet is MM2000PacketKillSequence)
                {
                    _mm2000Device?.KillScript(scheduler);
                    lock (_lock)
                    {
                        if (_state == MagnetizerStates.Demag)
                            _mm2000.CancelDemagWave();
                        else if (IsRegulating())
                            SetState(MagnetizerStates.RampDown);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e.ToString());
                await _channel.SendAsync(new PacketError { Message = e.ToString() });
            }
        }

        private async void MM2000_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                switch (e.PropertyName)
                {
                    case nameof(MM2000.TeslaValue):
                        _mm2000Device?.SetMM2000Tesla(_mm2000.TeslaValue);
                        await _channel.SendAsync(new MM2000PacketTeslaValue { TeslaValue = _mm2000.TeslaValue });
                        break;
                    case nameof(MM2000.Temperature):
                        _mm2000Device?.SetMM2000Temperature(_mm2000.Temperature);
                        await _channel.SendAsync(new MM2000PacketTemperature { Temperature = _mm2000.Temperature });
                        break;
                    case nameof(MM2000.IsPowerOn):
                        _mm2000Device?.SetMM2000PowerOn(_mm2000.IsPowerOn);
                        break;
                    case nameof(MM2000.OutputVoltageValue):
                        await _channel.SendAsync(new MM2000PacketVoltage { Voltage = _mm2000.OutputVoltageValue });
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
            }
        }

        private void MM2000_DemagTaskDoneEvent(object sender, EventArgs e)
        {
            lock (_lock)
            {
                SetState(MagnetizerStates.Ready);
            }
        }

        private void Listener_MM2000StartMagnetize(object sender, StartMagnetizeArgs e)
        {
            StartMagnetization(e.Intensity, e.Duration, e.Slope, e.Type, e.Increment);
        }

        private void Listener_MM2000StartDemagnetize(object sender, StartDemagnetizeArgs e)
        {
            StartDemag();
        }

        private bool IsMM2000Script(object sender)
        {
            return _mm2000Device != null && (sender as Device).Handle == _mm2000Device.Handle;
        }

        private async void Scheduler_ScriptStepped(object sender, ScriptSteppedArgs e)
        {
            if (IsMM2000Script(sender))
                await _channel.SendAsync(new MM2000PacketSequenceStep { Index = Convert.ToInt32(e.StepId.Get()) });
        }

        private async void Scheduler_ScriptSucceeded(object sender, ScriptSucceededArgs e)
        {
            if (IsMM2000Script(sender))
                await _channel.SendAsync(new MM2000PacketSequenceSuccess());
        }

        private async void Scheduler_ScriptFailed(object sender, EventArgs e)
        {
            if (IsMM2000Script(sender))
                await _channel.SendAsync(new MM2000PacketSequenceFailed());
        }
    }
}
