using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Core;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {

        /// <summary>
        /// Stops many.
        /// </summary>
        /// <returns></returns>
        public async Task DisableAllTicToc()
        {
            foreach (var d in GetDevices())
            {
                d.IsTicTocEnabled = false;
            }

            await _channel.SendAsync(new PacketStopRecording());
        }


        /// <summary>
        /// Starts many.  Similar to EnableTicToc
        /// </summary>
        /// <param name="deviceToEnable">The device to enable.</param>
        /// <returns></returns>
        public async Task EnableTicToc(Device deviceToEnable)
        {
            foreach (var device in GetDevices())
            {
                if (device != deviceToEnable) device.IsTicTocEnabled = false;   
            }

            await _channel.SendAsync(new PacketStartRecording()
            {
                SerialNumber = deviceToEnable.SerialNumber,
            });
        }


        /// <summary>
        /// Gets the audio output device from settings.
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetPreferedAudioOutputDeviceName()
        {
            var settingsService = Ioc.Default.GetRequiredService<ISettingsService>();
            var storedDevice = await settingsService.GetOrAsync(SettingsItems.SelectedAudioOutput, "");

            if (GetAudioOutputDevices().Contains(storedDevice)) { return storedDevice; }

            if (GetAudioOutputDevices().Contains(_defaultAudioDeviceName)) { return _defaultAudioDeviceName; }

            return GetAudioOutputDevices().FirstOrDefault(); 
        }


        /// <summary>
        /// Kills the script.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        public async Task KillScript(string serialNumber)
        {
            try
            {
                var device = GetDeviceBySerial(serialNumber);
                if (device is null)
                {
                    _logger.Error($"KillScript is addressed to the unknown {serialNumber}");
                    return;
                }

                device.RequiresPositionChange = false;
                device.RequiresWatchPlacement = false;
                SetDeviceText(device);
            } catch (Exception ex)
            {
                _logger.Error("KillScript failed", ex);
            }

            var packet = new PacketKillScript() { SerialNumber = serialNumber };
            await _channel.SendAsync(packet);
        }


        /// <summary>
        /// Handles the unplug.
        /// </summary>
        /// <param name="serial">The serial.</param>
        async Task HandleUnplug(string serial)
        {
            var device = GetDeviceBySerial(serial);
            if (device is null) return;

            _logger.Info("Device unplugged, serial number : '" + device.SerialNumber + "'");

            _devices.Remove(device);
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                _messenger.Send(DeviceConnectionChangedMessage.Unplugged(device));
            }, CoreDispatcherPriority.Normal);
        }


        /// <summary>
        /// Moves to park.
        /// </summary>
        /// <param name="device">The device.</param>
        public async Task RequestGoToDefaultPosition(AccousticDevice device, bool isSequenceMode)
        {
            if (device.MovementCapability != MovementCapability.Full) return;

            var settingsService = Ioc.Default.GetRequiredService<ISettingsService>();

            if (!settingsService.GetOr(SettingsItems.IsParkPositionEnabled, true)) return;

            var alphaParkPosition = settingsService.GetOr<int>(SettingsItems.AlphaParkPosition, 0);
            var betaParkPosition = settingsService.GetOr<int>(SettingsItems.BetaParkPosition, 0);
            await SendMoveToCommand(device.SerialNumber, alphaParkPosition, betaParkPosition);
        }


        /// <summary>
        /// Sets the packets.
        /// </summary>
        /// <param name="packets">The packets.</param>
        /// <returns></returns>
        public async Task SendBatch(IEnumerable<BasePacket> packets)
        {
            await _channel.SendAsync(packets.ToList());
        }


        /// <summary>
        /// Commands the initialized device.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="escapementType">Type of the escapement.</param>
        /// <param name="liftAngle">The lift angle.</param>
        /// <param name="stabilisationTime">The stabilisation time.</param>
        /// <param name="integrationTime">The integration time.</param>
        /// <param name="frequencyIsAuto">if set to <c>true</c> [frequency is automatic].</param>
        /// <param name="frequency">The frequency.</param>
        /// <param name="gainIsAuto">if set to <c>true</c> [gain is automatic].</param>
        /// <param name="gain">The gain.</param>
        /// <returns></returns>
        public async Task SendDeviceInitializationCommand(string serialNumber, EscapementType escapementType, int liftAngle, int stabilisationTime, int stabilisationTimeHV, int integrationTime, bool frequencyIsAuto, double frequency, bool gainIsAuto, double gain)
        {
            var packet = new PacketInitialize()
            {
                SerialNumber = serialNumber,
                EscapementType = escapementType,
                LiftAngle = liftAngle,
                StabilisationTime = stabilisationTime,
                StabilisationTimeHV = stabilisationTimeHV,
                IntegrationTime = integrationTime,
                FrequencyIsAuto = frequencyIsAuto,
                Frequency = frequency,
                GainIsAuto = gainIsAuto,
                Gain = gain
            };
            await _channel.SendAsync(packet);
        }


        /// <summary>
        /// Restarts the step PHOENIX.
        /// </summary>
        public async Task RestartStepPhoenix()
        {
            var packet = new PacketNegociation() { Value = false };
            await _channel.SendAsync(packet);
        }


        public async Task SendFrequencyUpdate(string serialNumber, double frequency, bool auto) 
        { 
            var packet = new PacketFrequency()
            {
                SerialNumber = serialNumber,
                Frequency = frequency,
                IsAuto = auto
            }; 
            await _channel.SendAsync(packet); 
        }


        /// <summary>
        /// Sets the gain.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="gain">The gain.</param>
        /// <param name="auto">if set to <c>true</c> [automatic].</param>
        public async Task SendGainUpdate(string serialNumber, double gain, bool auto)
        {
            var packet = new PacketGain()
            {
                SerialNumber = serialNumber,
                Gain = gain / 100,
                IsAuto = auto
            };
            await _channel.SendAsync(packet);
        }


        /// <summary>
        /// Sets the integration time.
        /// </summary>
        /// <param name="serialNumber">The serial number.</param>
        /// <param name="integrationTime">The integration time.</param>
        public async Task SendIntegrationTimeUpdate(string serialNumber, int integrationTime)
        {
            var packet = new PacketIntegrationTime { SerialNumber = serialNumber, Value = integrationTime };
            await _channel.SendAsync(packet);
        }


        /// <summary>
        /// Sends the kill sequence.
        /// </summary>
        public async Task SendKillMM2000Sequence()
        {
            var packet = new MM2000PacketKillSequence();
            await _channel.SendAsync(packet);
        }
    }
}
