using System;
using System.Collections.Generic;
using TalleRia;
using Xunit;

namespace Libs.Tests
{
    public class TalleRiaTests : IDisposable
    {
        private readonly UsbDevice.Probe _probe = new UsbDevice.Probe { SerialNumber = 4242 };

        public TalleRiaTests() => UsbDevice.Probes.Add(_probe);

        public void Dispose() => UsbDevice.Probes.Clear();

        [Fact]
        public void ReadingInTeslaIsGivenInGaussOerstedAndAmperePerMetreAndCentimetre()
        {
            using var hallProbe = new HallProbe();
            _probe.Measure(0.05);

            Assert.Equal(0.05, hallProbe.Tesla);
            Assert.Equal(500, hallProbe.Gauss, 9);
            Assert.Equal(500, hallProbe.Oersted, 9);
            Assert.Equal(39788.7, hallProbe.AmperePerMeter, 1);
            Assert.Equal(397.887, hallProbe.AmperePerCentimeter, 3);
        }

        [Fact]
        public void DeviceDataIsRaisedAgainAsDataReceived()
        {
            using var hallProbe = new HallProbe();
            var received = new List<(int, double)>();
            hallProbe.DataReceived += (number, tesla) => received.Add((number, tesla));
            hallProbe.DataEventEnabled = true;

            _probe.Measure(0.1);
            _probe.Measure(-0.2);

            Assert.Equal(new[] { (1, 0.1), (2, -0.2) }, received);
        }

        [Fact]
        public void NoProbeOnUsbRaisesErrorOccured()
        {
            UsbDevice.Probes.Clear();
            var errors = new List<string>();
            HallProbe.ErrorOccuredEventHandler handler = (message, index, serial) => errors.Add(message);
            HallProbe.ErrorOccured += handler;
            try
            {
                using var hallProbe = new HallProbe();

                Assert.Equal(new[] { "No Hall probe found on USB!" }, errors);
                Assert.Equal(0, hallProbe.SerialNumber);
            }
            finally
            {
                HallProbe.ErrorOccured -= handler;
            }
        }
    }
}
