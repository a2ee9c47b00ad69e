/*
 * Pushes a changed display parameter set to every connected device whose current set holds a
 * related display set. The service resolves the devices from the device service, swaps the display
 * set on each matching device's current parameter set, and passes that device alone to the
 * parameters service to apply it. The constructor also subscribes the instance to the shared
 * weak-reference messenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Services
{
    public class TolerancesService : ITolerancesService
    {
        private readonly ILoggerService _logger;
        private readonly IH2iService _torterenService;
        private readonly ISequenceService _sequenceService;
        private readonly IParametersService _parametersService;
        private readonly IParameterRepository _parameterRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ISettingsService _settings;
        private readonly IMessenger _messenger;

        public TolerancesService(
            ILoggerService logger,
            IH2iService torterenService,
            ISequenceService sequenceService,
            IParametersService parametersService,
            ISettingsService settings,
            IParameterRepository parameterRepository,
            IDbContextScopeFactory dbContextScopeFactory)
        {
            _logger = logger;
            _torterenService = torterenService;
            _parametersService = parametersService;
            _sequenceService = sequenceService;
            _parameterRepository = parameterRepository;
            _settings = settings;
            _dbContextScopeFactory = dbContextScopeFactory;
            _messenger = WeakReferenceMessenger.Default;
            // RegisterAll subscribes this instance for each IRecipient<T> message interface it
            // implements, and the weak-reference messenger does not keep it alive.
            _messenger.RegisterAll(this);
        }

        public async Task UpdateInParameters(Core.Models.DisplayParameterSet newParameterSet)
        {
            // The "== true" turns a null current set or display set into a non-match, so devices
            // without one are skipped. The query is lazy and runs once, inside the foreach.
            var deviceQuery = _torterenService.GetDevices().Where(d => d.CurrentParameterSet?.DisplayParameterSet?.IsRelated(newParameterSet) == true);
            foreach (var device in deviceQuery)
            {
                _logger.Debug("Changing display parameter set for " + device.SerialNumber);
                device.CurrentParameterSet.DisplayParameterSet = null;
                // Clearing the display set first means the property passes through a different
                // value even when newParameterSet is already the assigned reference.
                device.CurrentParameterSet.DisplayParameterSet = newParameterSet;
                // Each device is updated on its own, one call after another, with a one-element
                // list and its own current parameter set.
                await _parametersService.UpdateParameterSet(new System.Collections.Generic.List<Core.Models.AccousticDevice>() { device }, device.CurrentParameterSet, true);
            }

            await Task.CompletedTask;
        }
    }
}
