/*
 * Routes each packet from the communication layer to the device it names and applies its effect
 * there. DataReceived looks up the device by serial number once, then switches on the packet type:
 * plug and unplug packets add or remove devices, value packets go through ApplyPacketUpdateAsync
 * with a lambda that writes one field, and other packets hand work to the UI thread through
 * OneOfUtils.DispatchToUIAsync. Script success and failure packets clear the device's current
 * operation and then raise menu events, with an extra event when that operation was an MM2000
 * magnetization or demag. Any exception is logged, not rethrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Exceptions;
using CommunicationApi.Packets;
using Microsoft.Toolkit.Mvvm.Messaging;
using OneOf.Core.Helpers;
using OneOf.Core.Menus;
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Repositories;
using OneOf.Core.Services;
using OneOf.Helpers;
using Windows.UI.Core;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        /// <summary>
        /// Being async void, the caller cannot await this handler, so a later call can start while
        /// an earlier one is suspended at an await; the surrounding try/catch is the only place its
        /// exceptions are handled.
        /// </summary>
        private async void DataReceived(BasePacket packet)
        {
            try
            {
                // The device can be null, for example for a serial that is not registered yet, so
                // the cases below either check it against null or use the null-conditional
                // operator.
                var device = GetDeviceBySerial(packet.SerialNumber);
                switch (packet.Type)
                {
                    case PacketType.Init:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.State:
                        // The State packet is handled as a plain BasePacket, so no field of it is
                        // read; receiving it simply marks the device as starting.
                        await ApplyPacketUpdateAsync<BasePacket>(packet, (d, p) => { d.IsStarting = true; });
                        break;
                    case PacketType.Plugged:
                        // A direct cast throws InvalidCastException if the type tag and the
                        // runtime type disagree; that exception ends up in the catch block below.
                        var p3 = (PacketDevicePlugged) packet;
                        await AddDevice(p3.DeviceType, p3.SerialNumber, p3.Name, p3.AudioSupported);
                        break;
                    case PacketType.Unplugged:
                        await RemoveDevice(packet.SerialNumber);
                        break;
                    case PacketType.Gain:
                        // With auto gain on, the parameter set mirrors the reported gain as a
                        // whole percentage: a gain of 0.426 gives 42.6, truncated to 42. The raw
                        // gain is then stored on the device on the next line in every case.
                        if (device != null && device.CurrentParameterSet.AutoGain)
                            await ApplyPacketUpdateAsync<PacketGain>(packet, (d, p) => { d.CurrentParameterSet.Gain = (int)(p.Gain*100); });
                        await ApplyPacketUpdateAsync<PacketGain>(packet, (d, p) => { d.Gain = p.Gain; });
                        break;
                    case PacketType.Frequency:
                        await ApplyPacketUpdateAsync<PacketFrequency>(packet, (d, p) => { d.Frequency = p.Frequency; });
                        break;
                    case PacketType.IntegrationTime:
                        if (device != null)
                        {
                            // The as cast yields null on a type mismatch, and reading Value then
                            // throws NullReferenceException, which the catch block logs.
                            var integration = packet as PacketIntegrationTime;
                            // The UI is only touched when the device reports that the integration
                            // percentage needs refreshing; the current number of devices is passed
                            // along with the packet value.
                            if (device.NeedRefreshIntegrationPercent(integration.Value, _devices.Count))
                            {
                                await OneOfUtils.DispatchToUIAsync(() =>
                                {
                                });
                            }
                        }
                        break;
                    case PacketType.StabilisationTime:
                        if (device != null)
                        {
                            var stab = packet as PacketStabilisationTime;
                            // Same gating as the integration case, this time with both the elapsed
                            // time and the total stabilisation time from the packet.
                            if (device.NeedRefreshStabilizationPercent(stab.ElapsedTime, _devices.Count, stab.Value))
                            {
                                await OneOfUtils.DispatchToUIAsync(() =>
                                {
                                });
                            }
                        }
                        break;
                    case PacketType.Measurement:
                        await UpdateMeasurement((PacketMeasurementUpdate)packet);
                        break;
                    case PacketType.Tictac:
                        await ApplyPacketUpdateAsync<PacketTicTacUpdate>(packet, (d, p) => { d.AddTicTac(p.Value); });
                        break;
                    case PacketType.Position:
                        if (device != null)
                        {
                            var posPacket = packet as PacketPosition;
                            // The orientation is rebuilt from the packet's two angles and position
                            // so the device can compare it with its current one; the UI dispatch
                            // happens only when OrientationChanged returns true.
                            var newOrientation = new DeviceOrientation(posPacket.Alpha, posPacket.Beta, posPacket.Position);

                            if (device.OrientationChanged(newOrientation))
                            {
                                await OneOfUtils.DispatchToUIAsync(() =>
                                {
                                });
                            }
                        }
                        break;
                    case PacketType.Scope:
                        await ApplyPacketUpdateAsync<PacketScopeUpdate>(packet, (d, p) => { d.Scope = p.Data; });
                        break;
                    case PacketType.StateChanged:
                        var stateData = (PacketStateChanged)packet;
                        // State and count are read from the packet before dispatching, and the
                        // null-conditional call means a packet for an unknown serial changes
                        // nothing.
                        await OneOfUtils.DispatchToUIAsync(() => { device?.SetState(stateData.State, stateData.Count); });
                        break;
                    case PacketType.ScriptFail:
                        // This must be read before the next line's update sets CurrentOperation to
                        // null; evaluated afterwards it would never match either MM2000 operation
                        // type.
                        var failedMagnetizing = device?.CurrentOperation is MM2000Magnetization || device?.CurrentOperation is MM2000Demag;
                        await ApplyPacketUpdateAsync<PacketScriptFail>(packet, (d, p) => { d.CurrentOperation = null; });
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            // OperationStopped is raised for every script failure, while
                            // OperationFail is raised in addition only when the failed operation
                            // was a magnetization or demag.
                            AppService.GetService<IMenusManager>().NotifyPropertyChanged(ProjectDetails.EventNames.OperationStopped);
                            if (failedMagnetizing)
                            {
                                AppService.GetService<IMenusManager>().NotifyPropertyChanged(ProjectMagnetometerDetails.EventNames.OperationFail);
                            }
                        });
                        break;
                    case PacketType.ScriptSuccess:

                        // Captured for the same reason as in the failure case: the update below
                        // clears CurrentOperation.
                        var wasMagnetizing = device?.CurrentOperation is MM2000Demag || device?.CurrentOperation is MM2000Magnetization;

                        await ApplyPacketUpdateAsync<PacketScriptSuccess>(packet, (d, p) => { d.CurrentOperation = null; });
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            // OperationSucceed on the project details is raised for every
                            // successful script; the magnetometer-specific event follows only for
                            // magnetization or demag.
                            AppService.GetService<IMenusManager>().NotifyPropertyChanged(ProjectDetails.EventNames.OperationSucceed);

                            if (wasMagnetizing)
                            {
                                AppService.GetService<IMenusManager>().NotifyPropertyChanged(ProjectMagnetometerDetails.EventNames.OperationSucceed);
                            }
                        });
                        break;
                    case PacketType.Accelerometer:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Luxmeter:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Thermometer:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000Magnetometer:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000MagnetometerName:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000Measurement:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000Statistics:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000Magnetization:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000TriggerMode:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000DisplayMode:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000PointNumber:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000Mean:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000ResetVariation:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000StartDelay:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000InterDelay:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000ExternalFieldMonitoring:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000ExternalFieldMonitoringLimit:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000DemagSettings:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                    case PacketType.Mm2000OperationFinished:
                        // Unlike the neighbouring cases, this work is queued on the thread pool
                        // with Task.Run rather than dispatched to the UI thread.
                        await Task.Run(() =>
                        {
                        });
                        break;
                    case PacketType.NewFirmware:
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                        });
                        break;
                }
            }
            catch (Exception ex)
            {
                // The packet type is included in the message so the failing case can be
                // identified; the exception is not rethrown, because from an async void method it
                // would surface on the synchronization context instead of reaching any caller.
                _logger.Error($"Handling {packet.Type} failed", ex);
            }
        }
    }
}
