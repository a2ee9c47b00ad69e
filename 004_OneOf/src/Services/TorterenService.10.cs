/*
 * Reacts to a process-state change reported for a device, identified by its serial number. The new
 * state is applied on the UI thread. After that the handler either auto-starts the parameter set's
 * sequence or shows a German toast that matches the new state. The device's IsStarting flag
 * connects these steps: the Init and Running cases and the auto-start check only act while it is
 * set, and the Running case and the auto-start branch clear it.
 */
using System;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Controllers.Devices;
using CommunicationApi.Dtos.Requests;
using CommunicationApi.Dtos.Responses;
using CommunicationApi.Enums;
using CommunicationSDK.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Toolkit.Mvvm.Messaging;
using NLog;
using OneOf.Core.Extensions;
using OneOf.Core.Models;
using OneOf.Core.Models.Devices;
using OneOf.Core.Models.Userflows;
using OneOf.Core.Models.Userflows.Userflow;
using OneOf.Core.Services;
using OneOf.Data;
using OneOf.Data.Adapters;
using OneOf.Data.Models;
using OneOf.Events;
using OneOf.Helpers;
using OneOf.Wizards;
using LogLevel = CommunicationApi.Enums.LogLevel;

namespace OneOf.Services
{
    public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
    {
        private async Task HandleDeviceStateChanged(string serial, ProcessState newState, ProcessState oldState)
        {
            // A device with an unknown serial is only logged, and no state is changed.
            var device = GetDeviceBySerial(serial);

            if (device == null)
            {
                _logger.Error($"State update received for unknown device {serial}");
                return;
            }

            // Awaited, so the state has been applied before the checks below run.
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                device.State = newState;
            });

            if (device.CurrentOperation is DemagOperation && !device.RequiresDemag)
            {
                device.MoveToText = string.Empty;
            }

            var sequence = device.CurrentParameterSet.Sequence;

            // Example: the old state is Complete and the new one is Init. IsStarting and AutoStart
            // are both true, no sequence is running, and the sequence's device type matches. In
            // that case the sequence starts and no toast is shown. If any condition fails, the
            // switch below handles the state instead.
            if (sequence != null && oldState == ProcessState.Complete &&
                device.IsStarting && device.CurrentParameterSet.AutoStart &&
                !device.IsSequenceRunning && newState != ProcessState.Stopped &&
                sequence.DeviceType == device.Type)
            {
                _logger.Info($"Starting automatically a sequence for {serial}");
                // Cleared before the sequence starts, so later state changes do not auto-start the
                // sequence again or hit the IsStarting cases.
                device.IsStarting = false;
                await StartSequence(device.SerialNumber);
            }
            else
            {
                switch (newState)
                {
                    // IsStarting stays set here, so the Running state that follows is still
                    // treated as the start of a measurement.
                    case ProcessState.Init
                        when device.IsStarting:
                    {
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            _eventAggregator.Publish(new EventToastPushed("Messung",
                                "Die Messung wird vorbereitet.", NotificationMode.Info, serial));
                        });
                        break;
                    }
                    
                    case ProcessState.Running
                        when device.IsStarting:
                    {
                        _logger.Info($"Starting a new measurement for {serial}");
                        // The measurement data is reset only at this transition. Clearing
                        // IsStarting stops later Running updates from resetting it again.
                        device.ResetMeasurement();
                        device.IsStarting = false;
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            _eventAggregator.Publish(new EventToastPushed("Messung", "Die Messung wurde gestartet.",
                                NotificationMode.Success, serial));
                        });
                        break;
                    }
                    // Error and Stopped both show the same warning toast and leave IsStarting
                    // unchanged. States with no case here produce no toast.
                    case ProcessState.Error:
                    case ProcessState.Stopped:
                    {
                        _logger.Info($"Stopping the current measurement for {serial}");
                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            _eventAggregator.Publish(new EventToastPushed("Messung", "Die Messung wurde gestoppt.",
                                NotificationMode.Warn, serial));
                        });
                        break;
                    }
                }
            }
        }
    }
}
