/*
 * Pushes a parameter set to acoustic devices, stops or restarts the sequences of working devices
 * whose criteria orientation would change, and reports the outcome through the shared messenger.
 * Both UpdateParameterSet overloads do their work inside a database context scope and send the set
 * through the device service. The first overload takes an explicit device list and, for a full
 * send, stores the chosen set id per device serial number in settings. The second overload updates
 * every known device whose current set is related to the edited one.
 */
using CommunityToolkit.Mvvm.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Core.Helpers;
using System.Collections.ObjectModel;
using OneOf.Core.Models;
using Microsoft.UI.Xaml.Controls;

namespace OneOf.Services
{
    public class ParametersService : IParametersService
    {


        private readonly ILoggerService _logger;
        private readonly IH2iService _torterenService;
        private readonly ISequenceService _sequenceService;
        private readonly IParameterRepository _parameterRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ISettingsService _settings;
        private readonly IMessenger _messenger;

        public ParametersService(ILoggerService logger, IH2iService torterenService,
            ISequenceService sequenceService, ISettingsService settings,
            IParameterRepository parameterRepository, IDbContextScopeFactory dbContextScopeFactory)
        {
            _logger = logger;
            _torterenService = torterenService;
            _sequenceService = sequenceService;
            _parameterRepository = parameterRepository;
            _settings = settings;
            _dbContextScopeFactory = dbContextScopeFactory;

            // The default weak-reference messenger is shared across the app, so warnings and
            // update messages sent here reach any registered recipient, and RegisterAll subscribes
            // this instance for whatever recipient interfaces it implements.
            _messenger = WeakReferenceMessenger.Default;
            _messenger.RegisterAll(this);

        }

        public async Task UpdateParameterSet(IList<AccousticDevice> devices, ParameterSet newParameterSet, bool differential)
        {
            

            // With an empty list nothing is sent, stored or broadcast.
            if (devices.Count > 0)
            {
                // Stays empty for a differential send, since only full sends record a set per
                // device.
                Dictionary<int, ParameterSet> previousParameterSets = new();
                using (var scope = _dbContextScopeFactory.Create())
                {
                    // Only devices that are running and whose current set disagrees with the new
                    // display orientation trigger the warning.
                    if (devices.Any(device => device is not null && device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet)))
                    {
                        var message = new InfoBarMessage("InfoBar_Inverted_Position_Detected_Title".GetLocalized(),
                        "InfoBar_Inverted_Position_Detected_Message".GetLocalized(), InfoBarSeverity.Warning, 5);
                        _messenger.Send(message);
                    }

                    var inactiveDevices = devices.Where(d => d.IsWorking && !d.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet));
                    // Those same devices have their sequences stopped before any parameters are
                    // sent.
                    await _sequenceService.StopSequence(new ObservableCollection<Device>(inactiveDevices));

                    foreach (var device in devices)
                    {
                        await _torterenService.SendParameterSet(device, newParameterSet, differential);
                        if (!differential)
                        {
                            if (newParameterSet.IsBuiltIn)
                            {
                                // A built-in set gets a freshly created built-in instance rather
                                // than the one passed in.
                                device.CurrentParameterSet = ParameterSet.CreateBuiltIn();
                            }
                            else
                            {
                                //reload parameter
                                device.CurrentParameterSet = await _parameterRepository.GetByIdAsync(newParameterSet.Id);
                            }
                            // Keyed by device id, so a repeated id in the list makes
                            // Dictionary.Add throw.
                            previousParameterSets.Add(device.Id, device.CurrentParameterSet);
                            //send ack to settings service to persist data
                            int id = newParameterSet.IsBuiltIn ? 0 : newParameterSet.Id;
                            // The key combines the settings name and the serial number, and 0
                            // stands for the built-in set. For serial A1 with set id 7, the value
                            // 7 is stored under the name followed by _A1.
                            await _settings.SetAsync($"{SettingsItems.DeviceSelectedParamaterSet}_{device.SerialNumber}", id);
                        }
                    }
                }
                if (devices.Count > 0)
                {
                    //update main form. fire ack to update ui
                    ParameterSetUpdatedForVisualUpdate message = new ParameterSetUpdatedForVisualUpdate(previousParameterSets);
                    // The UI gets the previous sets from full sends and the tracked changes from
                    // differential ones.
                    message.Differential = differential;
                    message.DifferentialParameterSet = newParameterSet;
                    message.TrackedChanges = newParameterSet.GetChanges();
                    message.Devices = devices;
                    _messenger.Send(message);
                }
            }
        }

        /// <summary>
        /// Called when the user modifies the parameter set manually.
        /// Working devices whose criteria orientation changes are restarted,
        /// then the reloaded parameter set is sent to every device using a related parameter set
        /// </summary>
        public async Task UpdateParameterSet(ParameterSet newParameterSet)
        {


            //a change of the default flag forces a full, non-differential send
            bool hasDefaultChanged = newParameterSet.HasValueChanged(p => p.IsDefault);

            // This is a deferred query, so it is re-evaluated by Any and again by the foreach.
            // Devices without a current set are skipped by the null check.
            var devices = _torterenService.GetDevices().Where(d => d.CurrentParameterSet?.IsRelated(newParameterSet) ?? false);

            //order : update all the devices since they are on the same parameter set
            //foreach device - reload the parameter set and send it through the torteren service
            using var scope = _dbContextScopeFactory.Create();

            // The same orientation test as the restart check below, evaluated before any device is
            // changed.
            if (devices.Any(device => device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet)))
            {
                var message = new InfoBarMessage("InfoBar_Inverted_Position_Detected_Title".GetLocalized(),
                    "InfoBar_Inverted_Position_Detected_Auto_Restart_Message".GetLocalized(), InfoBarSeverity.Warning, 5);
                _messenger.Send(message);
            }

            foreach (var device in devices)
            {

                _logger.Debug($"Changing parameter set for {device.SerialNumber}, default has{(hasDefaultChanged ? string.Empty : " not" )} changed");

                // The set is reloaded by id from the repository on each iteration.
                var newParameterSetForDevice = await _parameterRepository.GetByIdAsync(newParameterSet.Id);

                //We don't restart devices with the same criteria orientation since we consider this to be just a display parameter
                bool restartRequired = device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(newParameterSet.DisplayParameterSet);

                device.CurrentParameterSet = newParameterSetForDevice;

                if (restartRequired)
                {
                    // The restart runs before the send, so the device comes back up and then
                    // receives its parameters.
                    await _sequenceService.RestartSequence(device);
                }

                // The passed-in set is sent, not the reloaded one. The send is differential unless
                // the default flag changed.
                await _torterenService.SendParameterSet(device, newParameterSet, !hasDefaultChanged);
            }
        }


    }
}
