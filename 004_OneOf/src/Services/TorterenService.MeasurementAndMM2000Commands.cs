/*
 * Builds command packets for measurement control, lift angle and the MM2000 module, then sends
 * each one through the shared _channel and awaits the send. The MM2000 magnetization packets copy
 * their values from _mm2000Module.MagnetizationData at the moment of the call, so that data must
 * be set first. SendMeasurementRestart chains the stop and start sends. For a sequence device it
 * then reloads the sequence from the repository, rebuilds its script and sends it, showing a
 * dialog if that fails. Exceptions from _channel.SendAsync are not caught here and reach the
 * caller.
 */
using System;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using Microsoft.EntityFrameworkCore;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using Windows.UI.Xaml.Controls;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        public async Task SendLiftAngleUpdate(string serialNumber, double angle)
        {
            PacketLiftAngle packet = new PacketLiftAngle
            {
                SerialNumber = serialNumber,
                Value = angle
            };
            await _channel.SendAsync(packet);
        }

        public async Task SendMM2000Demag()
        {
            MM2000PacketStartDemag packet = new MM2000PacketStartDemag();
            await _channel.SendAsync(packet);
        }

        public async Task SendMM2000ForceZero()
        {
            MM2000PacketActivateZeroRegulation packet = new MM2000PacketActivateZeroRegulation();
            await _channel.SendAsync(packet);
        }

        /// <summary>
        /// Sends only the duration. The value is read when the method runs, so a later change to
        /// MagnetizationData needs another call.
        /// </summary>
        public async Task SendMM2000MagDurationUpdate()
        {
            MM2000PacketMagDurationUpdate packet = new MM2000PacketMagDurationUpdate
            {
                Duration = _mm2000Module.MagnetizationData.Duration
            };
            await _channel.SendAsync(packet);
        }

        public async Task SendMM2000MagFieldUpdate()
        {
            MM2000PacketMagFieldUpdate packet = new MM2000PacketMagFieldUpdate
            {
                MagValue = _mm2000Module.MagnetizationData.Value
            };
            await _channel.SendAsync(packet);
        }

        public async Task SendMM2000Operation(string serializedOperation, string serialNumber)
        {
            await _channel.SendAsync(new MM2000PacketSendOperation
            {
                SerialNumber = serialNumber,
                SerializedOperation = serializedOperation
            });
        }

        public async Task SendMM2000Sequence(string serializedSequence)
        {
            await _channel.SendAsync(new MM2000PacketSendSequence
            {
                SerializedSequence = serializedSequence
            });
        }

        /// <summary>
        /// MM2000Module is accessed with a null-conditional, so when it is null the local
        /// validation is skipped but the validation packet is still sent.
        /// </summary>
        public async Task SendMM2000SequenceUserValidation()
        {
            MM2000Module?.ValidateCurrentOperation();
            await _channel.SendAsync(new MM2000PacketSequenceUserValidation());
        }

        /// <summary>
        /// Sends all five magnetization settings in one packet, unlike the duration and field
        /// update methods, which each send a single value.
        /// </summary>
        public async Task SendMM2000StartRegulation()
        {
            MM2000PacketStartRegulation packet = new MM2000PacketStartRegulation
            {
                MagValue = _mm2000Module.MagnetizationData.Value,
                Duration = _mm2000Module.MagnetizationData.Duration,
                SlopeStyle = _mm2000Module.MagnetizationData.SlopeStyle,
                MagType = _mm2000Module.MagnetizationData.MagType,
                Increment = _mm2000Module.MagnetizationData.Increment
            };
            await _channel.SendAsync(packet);
        }

        public async Task SendMeasurementPause(string serialNumber, bool isPaused)
        {
            PacketMeasurementPause packet = new PacketMeasurementPause
            {
                SerialNumber = serialNumber,
                Value = isPaused
            };
            await _channel.SendAsync(packet);
        }

        /// <summary>
        /// Runs the teardown in a fixed order: kill the device's script, send the stop packet, then
        /// stop the device locally. When restart is false the method ends after this teardown.
        /// </summary>
        public async Task SendMeasurementRestart(AccousticDevice device, bool restart)
        {
            await KillScript(device.SerialNumber);
            await SendMeasurementStop(device.SerialNumber);
            device.StopMeasurement();

            if (!restart)
            {
                return;
            }

            await SendMeasurementStart(device.SerialNumber);

            // The sequence is reloaded only when the device is flagged as a sequence and its
            // parameter set has one. In every other case IsSequence is cleared and only the start
            // packet has been sent.
            if (device.IsSequence && device.CurrentParameterSet.Sequence != null)
            {
                int sequenceId = device.CurrentParameterSet.Sequence.Id;
                Sequence sequence = await _sequenceRepository.GetFullByIdAsync(sequenceId);
                // When the repository finds no sequence for the id, the method returns after the
                // start packet, with no script sent and the device's sequence fields unchanged.
                if (sequence == null)
                {
                    return;
                }

                device.IsSequence = true;
                device.SequenceId = sequenceId;
                device.SequenceName = sequence.Name;
                // Setting CurrentSequence to null first makes the following assignment register as
                // a change, even though the reloaded sequence equals the old one by id.
                device.CurrentSequence = null; // Reset for SequenceView: the same sequence reloaded is equal by id
                device.CurrentSequence = sequence;

                // The generated script depends on the device's IsWatchDialUp flag.
                string script = sequence.ToScript(device.IsWatchDialUp);
                _logger.Info($"Sending script for {sequence.Name} to {device.SerialNumber}");
                _logger.Debug(script);

                try
                {
                    await SendScript(device.SerialNumber, script);
                }
                catch (Exception ex)
                {
                    // Shows the exception to the user and then rethrows it, so the caller still
                    // sees the failure. By this point the device's sequence fields are already
                    // updated.
                    ContentDialog dialog = new ContentDialog
                    {
                        Title = "Sequence error",
                        Content = ex,
                        CloseButtonText = "Dialog_Ok".GetLocalized()
                    };
                    await dialog.ShowAsync();
                    throw;
                }
            }
            else
            {
                device.IsSequence = false;
            }
        }

        /// <summary>
        /// Sends a start packet for one serial number. It does not touch the local device state.
        /// </summary>
        public async Task SendMeasurementStart(string serialNumber)
        {
            PacketMeasurementStart packet = new PacketMeasurementStart
            {
                SerialNumber = serialNumber
            };
            await _channel.SendAsync(packet);
        }

        public async Task SendMeasurementStop(string serialNumber)
        {
            PacketMeasurementStop packet = new PacketMeasurementStop
            {
                SerialNumber = serialNumber
            };
            await _channel.SendAsync(packet);
        }
    }
}
