using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Database.Repositories;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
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
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "oneof-app-" + Guid.NewGuid());
        private readonly OneOf.Core.Tests.Database.Settings _settings = new OneOf.Core.Tests.Database.Settings(Path.GetTempPath());
        private readonly IDbContextScopeFactory _scopes;
        private readonly ParameterRepository _parameters;
        private readonly DisplayParameterRepository _displayParameters;
        private readonly IH2iService _native = DispatchProxy.Create<IH2iService, NativeRecorder>();
        private readonly ParametersService _parametersService;
        private readonly TolerancesService _tolerancesService;

        public ParameterPropagationTests()
        {
            Directory.CreateDirectory(_folder);
            _settings.SetAsync(SettingsItems.DatabaseIsLocal, true).Wait();
            _settings.SetAsync(SettingsItems.DatabaseHost, Path.Combine(_folder, "oneof.dat")).Wait();
            var factory = new DbContextFactory(_settings, null);
            using (var dbContext = factory.Create())
            {
                dbContext.Database.Migrate();
            }

            _scopes = new DbContextScopeFactory(factory);
            var locator = new AmbientDbContextLocator();
            _parameters = new ParameterRepository(locator);
            _displayParameters = new DisplayParameterRepository(locator);
            var logger = DispatchProxy.Create<ILoggerService, NativeRecorder>();
            var sequenceService = new SequenceService(logger, _native, new SequenceRepository(locator), _scopes);
            _parametersService = new ParametersService(logger, _native, sequenceService, _settings, _parameters, _scopes);
            _tolerancesService = new TolerancesService(logger, _native, sequenceService, _parametersService, _settings, _parameters, _scopes);
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public async Task ParameterSetIsSentToEachDeviceWhichTakesItsStoredCopyAndRemembersIt()
        {
            var set = ParameterSet.CreateDefault();
            set.Name = "Daily";
            await Save(() => _parameters.CreateAsync(set));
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
            await Save(async () =>
            {
                await _displayParameters.CreateAsync(edited);
                await _displayParameters.CreateAsync(other);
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
            return ((NativeRecorder)(object)_native).Calls
                .Where(c => c.Name == nameof(IH2iService.SendParameterSet))
                .Select(c => ((AccousticDevice)c.Args[0], (bool)c.Args[2]));
        }

        private async Task Save(Func<Task> action)
        {
            using var scope = _scopes.Create();
            await action();
            await scope.SaveChangesAsync();
        }

        /// <summary>
        /// Records every call; answers with completed tasks, the devices set for GetDevices, and
        /// defaults otherwise.
        /// </summary>
        public class NativeRecorder : DispatchProxy
        {
            public List<AccousticDevice> Devices { get; set; }

            public List<(string Name, object[] Args)> Calls { get; } = new List<(string, object[])>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                Calls.Add((method.Name, args));
                if (method.Name == nameof(IH2iService.GetDevices))
                {
                    return Devices ?? new List<AccousticDevice>();
                }

                var type = method.ReturnType;
                if (type == typeof(Task))
                {
                    return Task.CompletedTask;
                }

                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
