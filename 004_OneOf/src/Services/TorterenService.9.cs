/*
 * Applies newly chosen parameter sets, display parameter sets and sequences to devices in the
 * service's device list, and handles parameter-set updates reported by the hardware. Changes reach
 * the hardware through SendParameterSet, SendScript, SendMeasurementStart and
 * SendMeasurementRestart, and listeners are told through the messenger with warning info bars and
 * a visual-update message. Repository lookups run inside scopes from _dbContextScopeFactory, each
 * held until its method finishes. Updates reported by the hardware are handed to the UI thread
 * before they are processed.
 */
using OneOf.Core.Database;
using OneOf.Core.Enum;
using OneOf.Core.Helpers;
using OneOf.Core.Messages;
using OneOf.Core.Models;
using OneOf.Core.Services;
using System;
using System.Threading.Tasks;
using Microsoft.Toolkit.Mvvm.Messaging;
using System.Collections.Generic;
using System.Linq;
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Parsing;
using Microsoft.Toolkit.Mvvm.DependencyInjection;
using NLog;
using OneOf.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls;

namespace OneOf.Services
{
    public partial class TorterenService : Microsoft.Toolkit.Mvvm.Messaging.IRecipient<OneOf.Helpers.WatchDeletionMessage>, OneOf.Core.Services.IH2iService
    {
        /// <summary>
        /// Reads the sequence id from the device's current parameter set by casting its Sequence to
        /// Operation, then loads the full sequence. If it is not found, the method returns before
        /// the device is changed. Otherwise old sequence measurements are cleared and a measurement
        /// start is sent before the device is marked as running this sequence.
        /// </summary>
        private async Task OnSequenceSelectedForDevice(string serial)
        {
#pragma warning disable AsyncFixer02
            // The scope stays open until the method returns, so it covers the repository read and
            // the awaits that follow.
            using var dbScope = _dbContextScopeFactory.Create();
#pragma warning restore AsyncFixer02
            var device = GetDeviceBySerial(serial);
            var sequenceId = ((Operation)device.CurrentParameterSet.Sequence).Id;
            Sequence sequence = await _sequenceRepository.GetFullByIdAsync(sequenceId);
            if (sequence == null) return;
            device.SequenceMeasurements.Clear();
            await SendMeasurementStart(device.SerialNumber);
            device.IsSequence = true;
            device.SequenceId = sequenceId;
            device.SequenceName = sequence.Name;
            device.CurrentSequence = sequence;
            // The script depends on the device's IsWatchDialUp flag, so the same sequence can
            // produce different scripts for different devices.
            string script = sequence.ToScript(device.IsWatchDialUp);
            _logger.Info($"Sending script for {sequence.Name} to {device.SerialNumber}");
            _logger.Debug(script);
            try
            {
                await SendScript(device.SerialNumber, script);
            }
            catch (Exception ex)
            {
                // A failed send shows the exception in a dialog and is then rethrown. The device
                // keeps its sequence flags and CurrentSequence, because they were set before the
                // send.
                await new ContentDialog() { Title = "Sequence error", Content = ex, CloseButtonText = "Dialog_Ok".GetLocalized() }.ShowAsync();
                throw;
            }
        }

        public async Task SetDisplayParameterSetForDevices(DisplayParameterSet newParameterSet)
        {
            // Only devices whose current display set type differs from the new one are touched.
            // Each device is updated on its own through UpdateParameterSet with a one-element
            // list.
            foreach (var device in _devices.Where(device => device.CurrentParameterSet.DisplayParameterSet.DisplayParameterSetTypeId != newParameterSet.DisplayParameterSetTypeId))
            {
                _logger.Debug($"Changing display parameter set for {device.SerialNumber}");
                device.CurrentParameterSet.DisplayParameterSet = null;
                device.CurrentParameterSet.DisplayParameterSet = newParameterSet;
                await UpdateParameterSet(new List<AccousticDevice>() { device }, device.CurrentParameterSet, true);
            }
            await Task.CompletedTask;
        }

        private async Task OnCurrentParameterSetChanged(PacketMeasurementUpdate data)
        {
            var serial = data.SerialNumber;
            var device = GetDeviceBySerial(serial);

            // Packets for serials that are not in the device list are logged and dropped.
            if (device == null)
            {
                _logger.Error($"Measurement update received for unknown device {serial}");
                return;
            }
            // Device and parameter-set state are changed on the UI thread.
            await OneOfUtils.DispatchToUIAsync(() => HandleHardwareUpdateParameterSetChange(device, data));
        }

        public async Task SetParameterSetForDevices(ParameterSet newParameterSet, IList<AccousticDevice> devices, bool differential)
        {
            Dictionary<int, ParameterSet> updatedDevices = new();
            using (_dbContextScopeFactory.Create())
            {
                // Shows a single warning for the whole batch when any device's current set, not
                // the new one, has the inverted type id.
                if (devices.Any(device => device.CurrentParameterSet.TypeId == newParameterSetInvertedTypeId))
                {
                    var message = new InfoBarMessage("InfoBar_Inverted_Position_Detected_Title".GetLocalized(), "InfoBar_Inverted_Position_Detected_Message".GetLocalized(), InfoBarSeverity.Warning, 5);
                    _messenger.Send(message);
                }
                foreach (var device in devices)
                {
                    // Working devices whose orientation criteria differ from the new display set
                    // are restarted before the set is sent.
                    if (device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet))
                    {
                        // Re-send Start signal to avoid invertion issues when current display type is different from the update being sent.
                        await SendMeasurementRestart(device, false);
                    }
                    await SendParameterSet(device, newParameterSet, differential);

                    // Only full updates replace the device's set and persist it. Differential
                    // updates leave CurrentParameterSet as it is and leave updatedDevices empty.
                    if (!differential)
                    {
                        if (newParameterSet.IsBuiltIn)
                        {
                            device.CurrentParameterSet = ParameterSet.CreateBuiltIn();
                        }
                        else
                        {
                            device.CurrentParameterSet = await _parameterRepository.GetByIdAsync(newParameterSet.Id);
                        }

                        // Keyed by device Id, so two devices with the same Id in the list would
                        // make Add throw.
                        updatedDevices.Add(device.Id, device.CurrentParameterSet);
                        var settingsService = Ioc.Default.GetRequiredService<ISettingsService>();
                        // A built-in set is saved as 0. A set with Id 7 is saved as 7 under the
                        // key made of the setting name, an underscore and the serial number.
                        var selectedParameterSetId = newParameterSet.IsBuiltIn ? 0 : newParameterSet.Id;
                        await settingsService.SetAsync($"{SettingsItems.DeviceSelectedParamaterSet}_{device.SerialNumber}", selectedParameterSetId);
                    }
                }
            }
            // Sent after the database scope is disposed, and only when the list of devices is not
            // empty. It carries the set's tracked changes for the UI.
            if (devices.Count > 0)
            {
                var message = new ParameterSetUpdatedForVisualUpdate(updatedDevices)
                {
                    Differential = differential,
                    DifferentialParameterSet = newParameterSet,
                    TrackedChanges = newParameterSet.GetChanges(),
                    Devices = devices,
                };

                _messenger.Send(message);
            }
        }

        public async Task SetParameterSetForDevicesDetectingIfAnyInvertedDevice(ParameterSet newParameterSet)
        {
            // If IsDefault has changed, the set is sent in full. Otherwise a differential update
            // is sent, because the send below passes the negation as the differential flag.
            bool newParameterSetIsDefault = newParameterSet.HasValueChanged(p => p.IsDefault);

            // This query is lazy, so it is evaluated again for Any and again for foreach. It
            // matches devices whose current set has the same Id.
            var devices = _devices.Where(d => d.CurrentParameterSet?.Id == newParameterSet.Id);
            using var dbScope = _dbContextScopeFactory.Create();

            if (devices.Any(d => d.CurrentParameterSet.TypeId == newParameterSetInvertedTypeId))
            {
                var message = new InfoBarMessage("InfoBar_Inverted_Position_Detected_Title".GetLocalized(), "InfoBar_Inverted_Position_Detected_Auto_Restart_Message".GetLocalized(), InfoBarSeverity.Warning, 5);
                _messenger.Send(message);
            }

            foreach (var device in devices)
            {
                _logger.Debug($"Changing parameter set for {device.SerialNumber}, default has{(newParameterSetIsDefault ? "" : " not")} changed");
                // The stored set is reloaded for each device inside the loop, so every device gets
                // its own loaded instance.
                var newSet = await _parameterRepository.GetByIdAsync(newParameterSet.Id);

                if (device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet))
                {
                    // Passes true here, where SetParameterSetForDevices passes false.
                    await SendMeasurementRestart(device, true);
                }
                device.CurrentParameterSet = newSet;
                await SendParameterSet(device, newSet, !newParameterSetIsDefault);
            }
        }

        /// <summary>
        /// Change the sequence of all devices in use.
        /// </summary>
        /// <param name="sequence"></param>
        public async Task SetSequenceForDevices(Sequence sequence)
        {
            // Null-safe match: devices with no parameter set or no sequence are skipped. The
            // assignment below only changes the in-memory set and sends nothing to the hardware.
            foreach (var device in _devices.Where(d =>
            {
                return d.CurrentParameterSet?.Sequence?.IsRelated(sequence) == true;
            }))
            {
                _logger.Debug("Changing sequence for " + device.SerialNumber);
                device.CurrentParameterSet.Sequence = sequence;
            }

            await Task.CompletedTask;
        }

        private async Task SendChangingProcessState(CommunicationApi.Enums.ProcessState oldState, CommunicationApi.Enums.ProcessState newState, string serial) 
        {

            // Only the new state is checked. A transition to Idle logs a warning, and any other
            // transition does nothing.
            if(newState == CommunicationApi.Enums.ProcessState.Idle)
            {
                _logger.Warn("Process state was set to idle in a measurement.");
            }
        }
    }
}
