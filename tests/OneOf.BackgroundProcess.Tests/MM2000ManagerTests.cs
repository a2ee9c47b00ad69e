using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using MM2000Module.Services;
using OneOf.Tests;
using Device = NationalInstruments.DAQmx.Device;
using DaqSystem = NationalInstruments.DAQmx.DaqSystem;
using TalleRia;
using Xunit;

// The stand-in devices are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneOf.BackgroundProcess.Tests
{
    public class MM2000ManagerTests : IDisposable
    {
        private readonly TestChannel _channel = new TestChannel();
        private readonly Device _daq = new Device("Dev1", 0x1F8B8D9);
        private readonly UsbDevice.Probe _probe = new UsbDevice.Probe { SerialNumber = 4242 };
        private readonly MM2000Manager _manager;

        public MM2000ManagerTests()
        {
            DaqSystem.Local.Add(_daq);
            UsbDevice.Probes.Add(_probe);
            _manager = new MM2000Manager(_channel);
        }

        public void Dispose()
        {
            DaqSystem.Local.Remove(_daq);
            UsbDevice.Probes.Clear();
        }

        private async Task StartAsync()
        {
            await _manager.DetectDevice();
            await _manager.DetectHall();
            _manager.StartRegulationLoop();
        }

        private double Output => _daq.Terminals.GetValueOrDefault("ao0");

        private MM2000PacketDataInfoUpdate LastInfo => _channel.All<MM2000PacketDataInfoUpdate>().LastOrDefault();

        [Fact]
        public async Task DetectionReportsTheDeviceSerialAndTheHallProbe()
        {
            await _manager.DetectDevice();
            await _manager.DetectHall();

            var hasDevice = Assert.Single(_channel.All<MM2000PacketHasDevice>());
            Assert.True(hasDevice.HasDevice);
            Assert.Equal("1F8B8D9", hasDevice.SerialNumber);
            Assert.True(_manager.HasFoudDevice);
            Assert.True(Assert.Single(_channel.All<MM2000PacketHasHall>()).HasHall);
        }

        [Fact]
        public async Task RegulationRampsTheFieldUpHoldsItAndBringsItBackToZero()
        {
            await StartAsync();

            _channel.Receive(new MM2000PacketStartRegulation { MagValue = 50, Duration = 0, SlopeStyle = MagnetizationSlopeStyle.Fastest, MagType = MagnetizationType.Direct });
            await TestChannel.Until(() => Output > 0 && LastInfo?.CurrentState == MagnetizerStates.RampUp);
            Assert.True(LastInfo.IsRunning);

            _probe.Measure(0.05);
            await TestChannel.Until(() => LastInfo.CurrentState == MagnetizerStates.RampDown);

            _probe.Measure(0);
            await TestChannel.Until(() => LastInfo.CurrentState == MagnetizerStates.Ready);
            Assert.Equal(0, Output);
            Assert.False(LastInfo.IsRunning);
            Assert.Empty(_channel.All<PacketError>());
        }

        [Fact]
        public async Task DemagPlaysTheDecayingWaveAndEndsReady()
        {
            await StartAsync();
            _channel.Receive(new MM2000PacketVoltage { Voltage = 5 });
            Assert.Equal(5, Output);

            _channel.Receive(new MM2000PacketStartDemag());

            await TestChannel.Until(() => _channel.All<MM2000PacketDataInfoUpdate>().Count > 2 && LastInfo.CurrentState == MagnetizerStates.Ready);
            Assert.Equal(0, Output, 2);
            // The power reported follows the output, not the set-point before the demag
            Assert.Equal(0, LastInfo.OutputVoltageValue);
            Assert.Empty(_channel.All<PacketError>());
        }
    }
}
