/*
 * Sends commands to devices over the shared _channel and handles incoming step packets for
 * TorterenService. Most send methods wrap their arguments into one packet. A DevicePosition is
 * first turned into alpha/beta, and a parameter set is expanded into a sequence of packets sent in
 * order. Each receive method finds the target device or the MM2000 module, reloads the full
 * sequence inside a read-only database scope, picks the operation whose Index matches the packet,
 * and refreshes status flags and texts. ReportErrorAsync logs the message and shows a dialog
 * unless a ContentDialog is already open.
 */
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.System.Preview;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        #region Send Packets


        /// <summary>
        /// Builds the same PacketPosition as the int overload of SendMoveToCommand.
        /// </summary>
        public async Task SendPositioningAsync(string serialNumber, int alpha, int beta)=>await _channel.SendAsync(new PacketPosition() { SerialNumber = serialNumber, Alpha = alpha, Beta = beta });

        public async Task SendMoveToCommand(string serialNumber, DevicePosition position)
        {
            // A command is sent only when both GetAlpha and GetBeta produce an int; otherwise the
            // call completes silently with nothing sent.
            if (PositionUtils.GetAlpha(position) is int alpha
                && PositionUtils.GetBeta(position) is int beta)
            {
                await SendMoveToCommand(serialNumber, alpha, beta);
            }
        }

        public async Task SendParameterSet(AccousticDevice device, ParameterSet newParameterSet, bool differential)
        {
            // When differential is true, ToPacketsDiff is used instead of ToPackets.
            var packets = differential ? newParameterSet.ToPacketsDiff(device.SerialNumber) : newParameterSet.ToPackets(device.SerialNumber);
            foreach (var packet in packets)
            {
                // Each send is awaited before the next starts, so packets go out in the order the
                // parameter set produced them.
                await _channel.SendAsync(packet);
            }
        }

        public async Task SendScript(string serialNumber, string source)=> await _channel.SendAsync(new PacketRunScript() { SerialNumber = serialNumber, Value = source });

        public async Task SendMoveToCommand(string serialNumber, int alpha, int beta)=> await _channel.SendAsync(new PacketPosition() { SerialNumber = serialNumber, Alpha = alpha, Beta = beta });

        public async Task SendSelectedAudioOutput(string deviceName)
        {
            // A null device name sends nothing.
            if (deviceName != null)
            {
                await _channel.SendAsync(new PacketSelectAudioRender() { SelectedAudioRender = deviceName });

            }
        }

        public async Task SendStabilisationTimeUpdate(string serialNumber, int stabilisationTime, bool isHvTime = false)
        {
            var packetStabilisationTime = new PacketStabilisationTime()
            {
                SerialNumber = serialNumber,
                Value = stabilisationTime,
                IsHvTime = isHvTime,
            };
            await _channel.SendAsync(packetStabilisationTime);
        }

        /// <summary>
        /// The voltage is read from _mm2000Module when the call runs; this packet carries no serial
        /// number.
        /// </summary>
        public async Task SendVoltage() => await _channel.SendAsync(new MM2000PacketVoltage() { Voltage = _mm2000Module.Voltage });

        #endregion

        #region Receive packets
        /// <summary>
        /// Any exception during lookup, database loading or status updates is logged here and not
        /// rethrown to the caller.
        /// </summary>
        public async Task SetCurrentStepAsync(PacketScriptStep packet)
        {
            try
            {
                var device = GetDeviceBySerial(packet.SerialNumber);
                if (device is null)
                {
                    _logger.Error($@"The packet {packet} is addressed to the unknown {packet.SerialNumber}");
                    return;
                }
                // With no sequence assigned, CurrentOperation and the status texts are left as
                // they were.
                if (device.CurrentParameterSet.Sequence is null)
                {
                    return;
                }

                Sequence? sequence;
                // The scope is disposed right after the fetch; the loaded sequence is used
                // afterwards.
                using (var scope = _dbContextScopeFactory.CreateReadOnly())
                {
                    sequence = await Ioc.Default.GetRequiredService<ISequenceRepository>().GetFullByIdAsync(device.CurrentParameterSet.Sequence.Id);
                }

                // The first operation found in depth-first order with Index equal to packet.Value
                // becomes current, or null when none matches.
                device.CurrentOperation = sequence.TraverseDepthFirst().FirstOrDefault(x => x.Index == packet.Value);
                // Devices with Full movement capability skip the manual-positioning logic below.
                if (device.MovementCapability != MovementCapability.Full)
                {
                    if (device.CurrentOperation is StaticOperation staticOperation)
                    {
                        // Only devices with capability None need user validation for a static
                        // step.
                        device.RequiresUserValidation = device.MovementCapability == MovementCapability.None;
                        if (device.MovementCapability == MovementCapability.Detection)
                        {
                            // With Detection, a move is needed only if the detected position
                            // differs. For example, a device already in the step's standard
                            // position gets RequiresPositionChange false and an empty MoveToText.
                            device.RequiresPositionChange = device.Orientation.DevicePosition != staticOperation.StandardPosition;
                        }
                        else
                        {
                            // Any other non-Full capability cannot confirm the position, so a move
                            // is always requested.
                            device.RequiresPositionChange = true;
                        }

                        device.RequiredPosition = staticOperation.StandardPosition;
                        SetDeviceText(device);
                        if (device.RequiresPositionChange)
                        {
                            var positionString = device.RequiredPosition.GetLocalized();
                            // The localized format string receives the localized name of the
                            // required position.
                            device.MoveToText = string.Format("DeviceOverviewControl_StatusBar_MoveTo".GetLocalized(), positionString);
                        }
                        else
                        {
                            device.MoveToText = "";
                        }
                    }
                }
                // An MM2000 operation requires user validation whatever the device's movement
                // capability.
                if (device.CurrentOperation is MM2000Operation)
                {
                    device.RequiresUserValidation= true;
                    SetDeviceText(device);
                }
                if (device.RequiresDemag)
                {
                    // When demagnetisation is required, this text replaces any move-to text set
                    // above.
                    device.MoveToText = string.Format("DeviceOverviewControl_StatusBar_Demag".GetLocalized(), Array.Empty<object>());
                }
            }
            catch (Exception exception)
            {
                _logger.Error("SetCurrentStep failed", exception);
            }

        }

        public async Task SetCurrentStepAsync(MM2000PacketSequenceStep packet)
        {
            try
            {
                var module = _mm2000Module;
                if (module is null)
                {
                    // The message reports the packet's serial number, but the only target checked
                    // is the single _mm2000Module.
                    _logger.Error($@"The packet {packet} is addressed to the unknown {packet.SerialNumber}");
                    return;
                }
                if (module.SequenceId is null)
                {
                    return;
                }

                Sequence? sequence;
                using (var scope = _dbContextScopeFactory.CreateReadOnly())
                {
                    // The sequence comes from the module's SequenceId, not from a device parameter
                    // set.
                    sequence = await Ioc.Default.GetRequiredService<ISequenceRepository>().GetFullByIdAsync(module.SequenceId);
                }

                module.CurrentOperation = sequence.TraverseDepthFirst().FirstOrDefault(x => x.Index == packet.Index);
                SetMM2000Text(module);
            }
            catch (Exception exception)
            {
                _logger.Error("SetCurrentStep failed", exception);
            }
        }

        public async Task ReportErrorAsync(string message)
        {

            _logger.Error(message);

            // Only popups in the current window are inspected; any ContentDialog among them blocks
            // a new dialog, so the message is logged only.
            var popups = VisualTreeHelper.GetOpenPopups(Window.Current);
            foreach (var popup in popups)
            {
                if (popup.Child is ContentDialog)
                {

                    // If a popup is already open on top of an torteren device then do not add
                    _logger.Error("A dialog windows is already open, cannot open a new one for the previous error");
                    return;
                }
            }

            var dialog = new ContentDialog()
            {
                Title = "Error",
                Content = $"Internal error: {message}",
                CloseButtonText = "Dialog_Ok".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme,

            };
            // The task completes only after the user closes the dialog.
            await dialog.ShowAsync();
        }
        #endregion
    }
}
