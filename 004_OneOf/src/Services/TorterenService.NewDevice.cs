using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Services
{
    /// <summary>
    /// Represent the serivice for torteren device
    /// </summary>
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {

        // Methods

        /// <summary>
        /// Add a newly detected device and initialize it
        /// </summary>
        /// <param name="type">The type if the device (the version)</param>
        /// <param name="id">The id of the device</param>
        /// <param name="name">The preffix name of the device</param>
        /// <param name="audioSupported">Is audio supported by the device</param>
        public async Task AddNewDevice(DeviceType type, string id, string name, bool audioSupported)
        {
            AccousticDevice device = null;
            ParameterSet parameters = null;
            using (var _ = _dbContextScopeFactory.Create())
            {
                device = (await _deviceRepository.GetDevice(type, id)) as AccousticDevice;
                int parameterSetId = await Ioc.Default.GetRequiredService<ISettingsService>().GetOrAsync($"{SettingsItems.DeviceSelectedParamaterSet}_{device.SerialNumber}", 0);

                if (parameterSetId == 0)
                    parameters = await _parameterRepository.GetDefault();
                else
                    parameters = await _parameterRepository.GetByIdAsync(parameterSetId);

                if (parameters == null)
                    parameters = await _parameterRepository.GetDefault();

                if (parameters.Sequence != null)
                {
                    ParameterSet currentParameter = parameters;
#warning Dirty solution : because each parameter set are binded to the same sequence, we need to fully fetch the sequence from the database to provide that specific parameter set an instance of the sequence dinstinct from other parameter sets
                    currentParameter.Sequence = await _sequenceRepository.GetFullByIdAsync(parameters.Sequence.Id);
                    currentParameter = null;
                }

                await _.SaveChangesAsync();
            }

            device.CurrentParameterSet = parameters;

            if (device.Name == null)
                device.Name = name;

            _logger.Info($"New device detected, serial number : '{device.SerialNumber}'");
            _logger.Info($"Initializing the device with {parameters}");

            int index = await _settings.GetOrAsync($"{SettingsItems.DeviceFlipViewIndex}_{device.SerialNumber}", 0);
            device.FlipViewIndex = index;

            _devices.Add(device);
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                _messenger.Send(DeviceConnectionChangedMessage.Connected(device));
            });

            await SendDeviceInitializationCommand(device.SerialNumber,
                parameters.EscapementType,
                parameters.LiftAngle,
                parameters.StabilizationTime,
                parameters.StabilizationTimeHv, 
                parameters.IntegrationTime,
                parameters.AutoFrequency,
                parameters.Frequency,
                parameters.AutoGain,
                parameters.Gain / 100.0);

            string title = "Notification_NewDevice_Title".GetLocalized();
            string message1 = "Notification_NewDevice_Part1".GetLocalized();
            string message2 = "Notification_NewDevice_Part2".GetLocalized();

            // Dispatch to the UI thread
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                // Notify the user via a toast notification
                Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(title, $"{message1} {device.Name} {message2}");
            });

            if (!audioSupported)
            {
                // Dispatch to the UI thread
                await OneOfUtils.DispatchToUIAsync(() =>
                {
                    // Notify the user that his device does not support audio
                    Ioc.Default.GetRequiredService<IToastNotificationService>().ShowMessageNotification(device.Name, "Notification_UnsupportedAudio".GetLocalized());
                });
            }

            // Auto select the audio output
            string preferedDeviceName = await GetPreferedAudioOutputDeviceName();
            await SendSelectedAudioOutput(preferedDeviceName);

        }
        /// <summary>
        /// Process the messages recieved from client
        /// </summary>
        /// <typeparam name="TPacket">The type of the packet</typeparam>
        /// <param name="priority">The priority of the packet</param>
        /// <param name="callback">The call back, it will be called when the packet is recieved</param>
        /// <param name="packet">The packet</param>
        private async Task ProcessMessage<TPacket>(Windows.UI.Core.CoreDispatcherPriority priority, Action<AccousticDevice, TPacket> callback, BasePacket packet) where TPacket : class
        {
            TPacket data = packet as TPacket;
            if (data == null) return;

            AccousticDevice device = GetDeviceBySerial(packet.SerialNumber);
            if (device == null)
            {
                _logger.Error($"The packet {data} is addressed to the unknown {packet.SerialNumber}");
                return;
            }

            _logger.TraceIf(false, $"New packet {data} received for {packet.SerialNumber}");

            await OneOfUtils.DispatchToUIAsync(() =>
            {
                callback(device, data);
            }, priority);

        }
    }
}
