using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MM2000Module;
using NationalInstruments.DAQmx;
using TalleRia;
using Xunit;

namespace Libs.Tests
{
    public class MM2000ModuleTests : IDisposable
    {
        private readonly List<Device> _plugged = new List<Device>();
        private readonly MM2000 _mm2000 = new MM2000();

        private Device Plug(string name, long serial)
        {
            var device = new Device(name, serial);
            DaqSystem.Local.Add(device);
            _plugged.Add(device);
            return device;
        }

        public void Dispose()
        {
            _plugged.ForEach(DaqSystem.Local.Remove);
            UsbDevice.Probes.Clear();
        }

        [Theory]
        [InlineData(0x1F8B8D9, true)]
        [InlineData(0x1EB2E1C, false)] // in Serials but not in SerialsUpgrade
        [InlineData(0x1F8B8D0, false)]
        public void DeviceIsDetectedOnlyByAnAcceptedSerial(long serial, bool accepted)
        {
            Plug("Dev1", serial);

            Assert.Equal(accepted, _mm2000.HasDevice());
            Assert.Equal(accepted ? serial.ToString("X") : null, _mm2000.SerialNumber);
        }

        [Fact]
        public void NoDeviceIsNotDetected()
        {
            Assert.False(_mm2000.HasDevice());
        }

        [Theory]
        [InlineData("Dev1")]
        [InlineData("Dev2")]
        public void ReadsTemperatureAndPowerOnInput(string name)
        {
            var device = Plug(name, 0x1F8B8D9);
            device.Terminals["ai0"] = 1.5;
            device.Terminals["port0"] = 0b101;
            Assert.True(_mm2000.HasDevice());
            Assert.True(_mm2000.TryInitTemperature());
            Assert.True(_mm2000.TryInitPowerOnInput());

            Assert.Equal(50, _mm2000.GetTemperature(), 9);
            Assert.True(_mm2000.ReadInputBoolPowerOn());
            device.Terminals["port0"] = 0b110;
            Assert.False(_mm2000.ReadInputBoolPowerOn());
        }

        [Fact]
        public void HallProbeFieldIsReadInMillitesla()
        {
            var probe = new UsbDevice.Probe { SerialNumber = 77 };
            UsbDevice.Probes.Add(probe);
            var changed = new List<string>();
            _mm2000.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            Assert.True(_mm2000.InitializeTesla());
            probe.Measure(0.25);

            Assert.Equal(250, _mm2000.TeslaValue, 6);
            Assert.Equal(new[] { "TeslaValue" }, changed);
            Assert.Equal((MM2000.TRANGE, MM2000.TSPEED, MM2000.TFILTER), (probe.Range, probe.Sampling, probe.Filter));
        }

        [Fact]
        public void NoHallProbeIsNotInitialized()
        {
            Assert.False(_mm2000.InitializeTesla());
        }

        [Fact]
        public void SetsTheVoltageSetPoint()
        {
            var device = Plug("Dev1", 0x1F8B8D9);
            _mm2000.HasDevice();

            _mm2000.SetVoltage(-7.5);

            Assert.Equal(-7.5, device.Terminals["ao0"]);
            Assert.Equal(75, _mm2000.OutputVoltageValue);
        }

        [Fact]
        public void CancellingADemagWaveRaisesDemagTaskDoneOnce()
        {
            Plug("Dev1", 0x1F8B8D9);
            var demagTask = new Task();
            demagTask.AOChannels.CreateVoltageChannel("Dev1/ao0", "Demag", -10, 10, AOVoltageUnits.Volts);
            // Set directly: the wave StartDemagWave plays on the stand-in ends at once, leaving none to cancel.
            typeof(MM2000).GetField("DemagTask", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_mm2000, demagTask);
            int done = 0;
            _mm2000.DemagTaskDoneEvent += (s, e) => done++;

            _mm2000.CancelDemagWave();
            _mm2000.CancelDemagWave();

            Assert.Equal(1, done);
        }

        [Fact]
        public void FunctionGeneratorBuildsWholeCyclesAtFiftySamplesPerCycle()
        {
            var timing = new Task().Timing;

            var generator = new FunctionGenerator(timing, "1000", "7", "4", "Sine Wave", "2", "0");

            Assert.Equal(SampleTimingType.SampleClock, timing.SampleTimingType);
            Assert.Equal(50000, generator.ResultingSampleClockRate);
            Assert.Equal(200, generator.Data.Length);
            Assert.Equal(0, generator.Data[0]);
            Assert.Equal(2 * Math.Sin(2 * Math.PI * 10 / 50), generator.Data[10], 9);
            Assert.Equal(2, generator.Data.Max(), 2);
        }

        [Theory]
        [InlineData(WaveformType.ExpSineWave, 1000, 150)] // envelope below 5 % after 3/decay = 3 ms
        [InlineData(WaveformType.LinSineWave, 500, 101)] // envelope reaches zero at 1/decay = 2 ms
        public void DecayingWavesAreZeroOnceTheirEnvelopeIsGone(WaveformType type, double decay, int firstZero)
        {
            var data = new FunctionGenerator(new Task().Timing, 1000, 1, 4, type, 2, decay).Data;

            Assert.NotEqual(0, data[firstZero - 2]);
            Assert.All(data.Skip(firstZero), d => Assert.Equal(0, d));
        }

        [Theory]
        [InlineData(0, 1, 1)]
        [InlineData(1, 0, 1)]
        [InlineData(1, 1, 0)]
        public void FunctionGeneratorRejectsNonPositiveArguments(double frequency, double samples, double cycles)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new FunctionGenerator(new Task().Timing, frequency, samples, cycles, WaveformType.SineWave, 1, 0));
        }
    }
}
