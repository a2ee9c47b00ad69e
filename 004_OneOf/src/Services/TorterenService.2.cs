/*
 * Controls whether the selected audio output device may play the tic tac and sends enable or
 * disable packets to devices through the worker module. Choices depend on the output name stored
 * in settings, the raw device list in _audioOutputRaw and _defaultAudioDeviceName, which the
 * methods share. When the output is not acceptable, EnableTicToc and SendSelectedAudioOutput both
 * show an error and send a disable packet to the first working device in _devices. Each async
 * entry point catches exceptions and logs them as warnings instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Abstractions;
using CommunicationApi.AbstractsPackets;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using CommunicationApi.Receivers;
using Microsoft.EntityFrameworkCore;
using Microsoft.Toolkit.Mvvm.DependencyInjection;
using Microsoft.Toolkit.Mvvm.Messaging;
using OneOf.Core;
using OneOf.Core.Database;
using OneOf.Core.Extensions;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Repositories;
using OneOf.Core.Services;
using OneOf.CustomClasses;
using OneOf.Extensions;
using OneOf.Helpers;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        public async Task EnableTicToc(Device deviceToEnable)
        {
            try
            {
                var selectedAudioDevice = Ioc.Default.GetRequiredService<ISettingsService>()
                                             .GetOr<string>(SettingsItems.OutputAudioDeviceName, "");

                // The output is rejected if its name does not contain the default device name or
                // is still the default placeholder value.
                if (!selectedAudioDevice.Contains(_defaultAudioDeviceName) ||
                    selectedAudioDevice == SettingsItems.OutputAudioDeviceName_Default)
                {
                    await ShowError("Unsupported audio output, the tic tac cannot be played on the selected audio output");
                    // on envoi un packet AE32 avec le PlayTicTac à non
                    var device = _devices?.FirstOrDefault(device => device.IsWorking);
                    if (device != null)
                    {
                        // The same test decides the serial, the protocol functionality and the
                        // IsVersion9 flag: version 9 with a frequency from 1000 to 6000 inclusive.
                        // For example, version 9 at 4000 sends the serial with IsVersion9 true,
                        // while version 9 at 7000 sends an empty serial with IsVersion9 false.
                        Env.WorkerModule.SendWrite(
                            new PacketEnableTicTac(device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000) ? device.Serial : "", false)
                            {
                                Functionality =
                                    device.GetProtocolFunctionality(
                                        device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000)),
                                CarrierWave = device.Frequency,
                                IsVersion9 = device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000)
                            });
                    }

                    return;
                }

                // The enable packet takes its functionality and carrier wave from the device's
                // current parameter set.
                Env.WorkerModule.SendWrite(new PacketEnableTicTac(deviceToEnable.SerialNumber, true)
                {
                    Functionality = deviceToEnable.CurrentParameterSet.ProtocolFunctionality,
                    CarrierWave = deviceToEnable.CurrentParameterSet.CarrierWave,
                    IsVersion9 = deviceToEnable.IsVersion9()
                });
            }
            catch (Exception ex)
            {
                Env.Logger.Warning(ex);
            }
        }

        public async Task SendSelectedAudioOutput(string deviceName)
        {
            try
            {
                var possibleDevices = Ioc.Default.GetRequiredService<ISettingsService>().Get(SettingsItems.AudioOutputDevices, "");
                // The membership test is a substring check on the stored settings string, not a
                // search of a parsed list. An unknown name or the placeholder value ends the
                // method silently.
                if (possibleDevices.IsNullOrEmpty() ||
                    !possibleDevices.Contains(deviceName) ||
                    deviceName == SettingsItems.OutputAudioDeviceName_Default)
                    return;

                // A supported device name leads to no packet here, so this method can only disable
                // the tic tac.
                if (!deviceName.Contains(_defaultAudioDeviceName))
                {
                    await ShowError("Unsupported audio output, the tic tac cannot be played on the selected audio output");
                    // on envoi un packet AE32 avec le PlayTicTac à non
                    var device = _devices?.FirstOrDefault(device => device.IsWorking);
                    if (device != null)
                    {
                        Env.WorkerModule.SendWrite(
                            new PacketEnableTicTac(device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000) ? device.Serial : "", false)
                            {
                                Functionality =
                                    device.GetProtocolFunctionality(
                                        device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000)),
                                CarrierWave = device.Frequency,
                                IsVersion9 = device.Version == 9 && (device.Frequency >= 1000 && device.Frequency <= 6000)
                            });
                    }
                    
                    return;
                }
            }
            catch (Exception ex)
            {
                Env.Logger.Warning(ex);
            }
        }

        public IEnumerable<string> GetAudioOutputDevices()
        {
            // For example, a raw string "A;;B" yields A and B, because empty entries are dropped.
            // Entries containing the excluded name are also filtered out. The result is evaluated
            // lazily on each enumeration.
            return _audioOutputRaw.Split(";", StringSplitOptions.RemoveEmptyEntries)
                                  .Where(x => !x.Contains("ONEOF Accuracy"));
        }

        public string GetDefaultAudioOutputDeviceName()
        {
            return _defaultAudioDeviceName;
        }

        public async Task<string> GetPreferedAudioOutputDeviceName()
        {
            var recordedSelectedOutput = Ioc.Default.GetRequiredService<ISettingsService>()
                                            .GetOr<string>(SettingsItems.OutputAudioDeviceName, "");

            // The stored choice is reset only when all three conditions hold. Outside tutorial
            // step 8, a device name that has disappeared from the raw list is still returned
            // unchanged.
            if (recordedSelectedOutput != SettingsItems.OutputAudioDeviceName_Default &&
                !_audioOutputRaw.Contains(recordedSelectedOutput) && Ioc.Default.GetRequiredService<ISettingsService>().GetOr<int>(SettingsItems.TUTORIAL_STEP, 0) == 8)
            {
                // The setting is overwritten before the error is shown, so later reads already see
                // the default value.
                Ioc.Default.GetRequiredService<ISettingsService>().Set(SettingsItems.OutputAudioDeviceName, SettingsItems.OutputAudioDeviceName_Default);

                // On a selectionné un device qui n'est plus détecter
                await ShowError("OutputAudioDevice_Disconnected".GetLocalized());

                return SettingsItems.OutputAudioDeviceName_Default;
            }

            return recordedSelectedOutput;
        }
    }
}
