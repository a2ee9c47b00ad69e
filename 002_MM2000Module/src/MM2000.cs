/*
 * Finds a licensed DAQmx acquisition device, reads a temperature voltage and a power-on digital
 * line from it, writes an analog output voltage, and takes field readings from a Hall probe.
 * HasDevice must succeed first, because the analog channels are built on NIDevice. Then the
 * TryInit and InitializeTesla methods open their channels. After that, the read methods can poll.
 * Every reading or output goes through a property whose setter raises PropertyChanged only when
 * the value changes, so a bound UI sees just real changes.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TalleRia;
using NationalInstruments.DAQmx;

namespace MM2000Module
{
    public class MM2000 : INotifyPropertyChanged
    {
        /// <summary>
        /// Uppercase hex serials, in the form ToString("X") produces in HasDevice, compared as
        /// exact strings.
        /// </summary>
        public static readonly ReadOnlyCollection<string> _serials = new ReadOnlyCollection<string>(new[]
        {
            "1EB2E1C", "1EB2E12", "1D1EB5B", "1EB2DD6", "1F8B8A6", "1F8B8D9", "1F8B8D6", "1CF817D", "1E1E492", "1C06226"
        });

        /// <summary>
        /// HasDevice needs a serial to be in both lists, and every entry here is also in _serials,
        /// so this list alone decides which devices are accepted.
        /// </summary>
        public static readonly ReadOnlyCollection<string> _serialsUpgrade = new ReadOnlyCollection<string>(new[] {
            "1F8B8D9", "1C06226", "1F8B8A6", "1F8B8D6"
        });

        /// <summary>
        /// Full scale in volts: the output range is ±CONSIGN_MAX, it is the input's upper bound,
        /// and it is the 100% point of OutputVoltageValue.
        /// </summary>
        public const double CONSIGN_MAX = 10;

        /// <summary>
        /// Written to the probe in InitializeTesla before its presence is checked.
        /// </summary>
        public const byte TRANGE = 7;
        public const byte TSPEED = 6;
        public const byte TFILTER = 35;

        private AnalogMultiChannelReader _readerAnalogIn;
        private Task _readAnalogInTask;
        private Task _readDigitalInTask;
        private DigitalSingleChannelReader _readerDigitalIn;

        private Task DemagTask;
        private double _teslaValue;
        private double _temperature;
        private bool _isPowerOn;
        private double _outputVoltageValue;
        private string _serialNumber;

        public event EventHandler DemagTaskDoneEvent;

        public Device NIDevice { get; protected set; }

        public HallProbe TeslaProbe { get; protected set; }

        public double TeslaValue
        {
            get => _teslaValue;
            set => Set(ref _teslaValue, value);
        }

        public double Temperature
        {
            get => _temperature;
            set => Set(ref _temperature, value);
        }

        public bool IsPowerOn
        {
            get => _isPowerOn;
            set => Set(ref _isPowerOn, value);
        }

        public double OutputVoltageValue
        {
            get => _outputVoltageValue;
            set => Set(ref _outputVoltageValue, value);
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set => Set(ref _serialNumber, value);
        }

        public static ReadOnlyCollection<string> Serials => _serials;

        public static ReadOnlyCollection<string> SerialsUpgrade => _serialsUpgrade;

        public bool ValidSerialNI(string serial)
        {
            if (Serials.Contains(serial)) return true;
            return false;
        }

        public bool ValidSerialNIUpgrade(string serial)
        {
            if (SerialsUpgrade.Contains(serial)) return true;
            return false;
        }

        /// <summary>
        /// Only the first device in the local DAQmx system is examined. NIDevice and SerialNumber
        /// are set only when it passes both lists. On any other outcome, including an exception,
        /// they keep their previous values and false is returned.
        /// </summary>
        public bool HasDevice()
        {
            try
            {
                var result = DaqSystem.Local.Devices;
                if (result.Length != 0 && ValidSerialNI(DaqSystem.Local.LoadDevice(result[0]).SerialNumber.ToString("X")))
                {
                    if (ValidSerialNIUpgrade(DaqSystem.Local.LoadDevice(result[0]).SerialNumber.ToString("X")))
                    {
                        NIDevice = DaqSystem.Local.LoadDevice(result[0]);
                        SerialNumber = NIDevice.SerialNumber.ToString("X");
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return false;
        }

        /// <summary>
        /// Opens a single-ended voltage channel on ai0 of NIDevice, from -10 V to CONSIGN_MAX. Call
        /// HasDevice first so that NIDevice is set.
        /// </summary>
        public bool TryInitTemperature()
        {
            try
            {
                _readAnalogInTask?.Dispose();
                _readAnalogInTask = new Task();
                _readAnalogInTask.AIChannels.CreateVoltageChannel(NIDevice.DeviceID + "/ai0", "Temperature Input",
                        AITerminalConfiguration.Rse, -10, CONSIGN_MAX,
                        AIVoltageUnits.Volts);
                _readerAnalogIn = new AnalogMultiChannelReader(_readAnalogInTask.Stream);
                return true;
            }
            catch (DaqException)
            {
                _readAnalogInTask?.Dispose();
            }
            return false;
        }

        public bool TryInitPowerOnInput()
        {
            try
            {
                _readDigitalInTask?.Dispose();
                _readDigitalInTask = new Task();
                // The channel takes all lines of port0 of NIDevice.
                _readDigitalInTask.DIChannels.CreateChannel(NIDevice.DeviceID + "/port0", "In0",
                        ChannelLineGrouping.OneChannelForAllLines);
                _readerDigitalIn = new DigitalSingleChannelReader(_readDigitalInTask.Stream);
                return true;
            }
            catch (DaqException)
            {
                _readDigitalInTask?.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Plays on ao0 one buffer of a sine whose amplitude falls linearly to zero over the given
        /// cycles; the task's Done ends the wave through DemagTaskDone.
        /// </summary>
        public void StartDemagWave(double frequency, double cycles, double amplitude)
        {
            DemagTask = new Task();
            DemagTask.AOChannels.CreateVoltageChannel(NIDevice.DeviceID + "/ao0", "Demag Output",
                    -CONSIGN_MAX, CONSIGN_MAX, AOVoltageUnits.Volts);
            var generator = new FunctionGenerator(DemagTask.Timing, frequency, cycles * 50, cycles,
                    WaveformType.LinSineWaveNB, amplitude, 0);
            DemagTask.Timing.ConfigureSampleClock("", generator.ResultingSampleClockRate,
                    SampleClockActiveEdge.Rising, SampleQuantityMode.FiniteSamples, generator.Data.Length);
            DemagTask.Done += DemagTaskDone;
            new AnalogSingleChannelWriter(DemagTask.Stream).WriteMultiSample(false, generator.Data);
            DemagTask.Start();
        }

        /// <summary>
        /// Any exception here is swallowed, and DemagFinished is then skipped, so
        /// DemagTaskDoneEvent is not raised.
        /// </summary>
        public void CancelDemagWave()
        {
            try
            {
                DemagTask.Stop();
                DemagFinished();
            }
            catch
            {

            }
        }

        private void DemagTaskDone(object sender, TaskDoneEventArgs e)
        {
            // Resources shall be released once a task is done:
            DemagFinished();
        }

        /// <summary>
        /// Shared end step for both cancellation and completion, so subscribers see both outcomes
        /// the same way.
        /// </summary>
        private void DemagFinished()
        {
            if (DemagTask != null)
                DemagTask.Dispose();
            DemagTaskDoneEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Needs TryInitTemperature to have succeeded; only channel 0 of the sample is used.
        /// </summary>
        public double GetTemperature()
        {
            try
            {
                var values = _readerAnalogIn.ReadSingleSample();
                // Linear conversion: 1.25 V reads as 0 and each 5 mV adds one unit, so 1.5 V gives
                // (1.5 - 1.25) / 0.005 = 50.
                Temperature = (values[0] - 1.25) / 0.005;
                return Temperature;
            }
            catch (DaqException ex)
            {
                throw ex;
            }
        }

        public bool ReadInputBoolPowerOn()
        {
            try
            {
                uint portvalue = _readerDigitalIn.ReadSingleSamplePortUInt32();
                var bits = new BitArray(new[] { (int)portvalue });
                IsPowerOn = bits[0];
                return IsPowerOn;
            }
            catch (DaqException ex)
            {
                throw ex;
            }
        }

        public bool InitializeTesla()
        {
            try
            {
                TeslaProbe = new HallProbe();
                TeslaProbe.Range = TRANGE;
                TeslaProbe.Speed = TSPEED;
                TeslaProbe.LinearityCorrection = true;
                TeslaProbe.Filter = TFILTER;

                // A serial of zero after configuration is taken to mean no probe answered. The
                // data event is then left unsubscribed and false is returned.
                if (TeslaProbe.SerialNumber != 0)
                {
                    TeslaProbe.AutoRange = true;
                    TeslaProbe.DataReceived += HallProbe_DataReceived;
                    TeslaProbe.DataEventEnabled = true;
                    return true;
                }
            }
            catch (Exception)
            {
                // bad serial number so SerialNumber remains 0
            }
            return false;
        }

        private void HallProbe_DataReceived(int number, double tesla)
        {
            // The callback arguments are ignored. The value is read again from the probe, narrowed
            // to float and scaled to millitesla, so 0.25 T gives 250.
            TeslaValue = (float)TeslaProbe.Tesla * 1000;
        }

        public void SetVoltage(double value)
        {
            // Only the magnitude counts, and the property is set before any hardware access, so it
            // changes even with no device or a failed write: -7.5 V gives 75.
            OutputVoltageValue = Math.Abs(value) / CONSIGN_MAX * 100;
            // NIDevice can be null if there is no device
            if (NIDevice == null) return;
            try
            {
                // Each call creates, uses and disposes its own task. Autostart true makes the
                // single sample appear at once, and DAQ errors are dropped without notice.
                using (var aoTask = new Task())
                {
                    aoTask.AOChannels.CreateVoltageChannel(NIDevice.DeviceID + "/ao0", "Voltage Output",
                            -CONSIGN_MAX, CONSIGN_MAX,
                            AOVoltageUnits.Volts);
                    var writer = new AnalogSingleChannelWriter(aoTask.Stream);
                    writer.WriteSingleSample(true, value);
                }
            }
            catch (DaqException)
            {
            }
        }

        #region PropertyChanged event handling

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // An equal value leaves the field alone and raises no PropertyChanged, so repeated
            // identical readings send no notification.
            if (Equals(storage, value)) return;

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
