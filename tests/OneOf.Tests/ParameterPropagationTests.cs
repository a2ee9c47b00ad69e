using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Core.Tests;
using OneOf.Helpers;
using OneOf.Services;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// Parameter and tolerance sets reaching the connected devices through the app's services, as
    /// App registers them, over a migrated SQLite file; the device service is a recorder.
    /// </summary>
    public class ParameterPropagationTests : IDisposable
    {
        private readonly Database _db = new Database();
        private readonly Database.Settings _settings = new Database.Settings("");
        private readonly IH2iService _native = DispatchProxy.Create<IH2iService, NativeRecorder>();
        private readonly ParametersService _parametersService;
        private readonly TolerancesService _tolerancesService;

        public ParameterPropagationTests()
        {
            var sequenceService = new SequenceService(AppServices.Logger, _native, _db.Sequences, _db.Scopes);
            _parametersService = new ParametersService(AppServices.Logger, _native, sequenceService, _settings, _db.Parameters, _db.Scopes);
            _tolerancesService = new TolerancesService(AppServices.Logger, _native, sequenceService, _parametersService, _settings, _db.Parameters, _db.Scopes);
        }

        public void Dispose() => _db.Dispose();

        [Fact]
        public async Task ParameterSetIsSentToEachDeviceWhichTakesItsStoredCopyAndRemembersIt()
        {
            var set = ParameterSet.CreateDefault();
            set.Name = "Daily";
            await _db.Save(() => _db.Parameters.CreateAsync(set));
            var devices = new List<AccousticDevice> { new Accuracy2 { Id = 1, SerialNumber = "A1" }, new Accuracy2 { Id = 2, SerialNumber = "A2" } };
            ParameterSetUpdatedForVisualUpdate update = null;
            WeakReferenceMessenger.Default.Register<ParameterSetUpdatedForVisualUpdate>(this, (r, m) => update = m);
            try
            {
                await _parametersService.UpdateParameterSet(devices, set, false);
            }
            finally
            {
                WeakReferenceMessenger.Default.UnregisterAll(this);
            }

            Assert.Equal(new[] { "A1", "A2" }, Sent().Select(s => s.Device.SerialNumber));
            Assert.All(Sent(), s => Assert.False(s.Differential));
            Assert.All(devices, d => Assert.Equal(set.Id, d.CurrentParameterSet.Id));
            Assert.All(devices, d => Assert.Equal(set.Id, _settings.Get<int>($"{SettingsItems.DeviceSelectedParamaterSet}_{d.SerialNumber}")));
            Assert.False(update.Differential);
            Assert.Equal(new[] { 1, 2 }, update.ParameterSets.Keys);
        }

        [Fact]
        public async Task ToleranceEditIsSentDifferentiallyOnlyToDevicesHoldingACopyOfIt()
        {
            var edited = DisplayParameterSet.CreateDefault();
            var other = DisplayParameterSet.CreateDefault();
            await _db.Save(async () =>
            {
                await _db.DisplayParameters.CreateAsync(edited);
                await _db.DisplayParameters.CreateAsync(other);
            });
            var copy = new DisplayParameterSet { Id = other.Id + 1, IsCopy = true, OriginalId = edited.Id };
            var user = new Accuracy2 { Id = 1, SerialNumber = "A1", CurrentParameterSet = new ParameterSet { DisplayParameterSet = copy } };
            var notUser = new Accuracy2 { Id = 2, SerialNumber = "A2", CurrentParameterSet = new ParameterSet { DisplayParameterSet = other } };
            ((NativeRecorder)(object)_native).Devices = new List<AccousticDevice> { user, notUser };

            await _tolerancesService.UpdateInParameters(edited);

            var sent = Assert.Single(Sent());
            Assert.Same(user, sent.Device);
            Assert.True(sent.Differential);
            Assert.Same(edited, user.CurrentParameterSet.DisplayParameterSet);
        }

        private IEnumerable<(AccousticDevice Device, bool Differential)> Sent()
        {
            return Fake<IH2iService>.ArgsOf(_native, nameof(IH2iService.SendParameterSet))
                .Select(args => ((AccousticDevice)args[0], (bool)args[2]));
        }

        /// <summary>TestApp's recorder of the device service, answering GetDevices with the devices set.</summary>
        public class NativeRecorder : Fake<IH2iService>
        {
            public List<AccousticDevice> Devices { get; set; } = new List<AccousticDevice>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                var result = base.Invoke(method, args);
                return method.Name == nameof(IH2iService.GetDevices) ? Devices : result;
            }
        }
    }
}
