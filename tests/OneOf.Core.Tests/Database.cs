using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Database.Repositories;
using OneOf.Core.Helpers;
using OneOf.Core.Repositories;
using OneOf.Core.Services;

namespace OneOf.Core.Tests
{
    /// <summary>
    /// A fresh SQLite file in a temp folder, migrated the way the app's ConfigureDatabase does,
    /// with the core's factories and repositories joined as the app registers them.
    /// </summary>
    public class Database : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "oneof-core-" + Guid.NewGuid());

        public Database()
        {
            Directory.CreateDirectory(_folder);
            var settings = new Settings(_folder);
            settings.SetAsync(SettingsItems.DatabaseIsLocal, true).Wait();
            settings.SetAsync(SettingsItems.DatabaseHost, Path.Combine(_folder, "oneof.dat")).Wait();

            Factory = new DbContextFactory(settings, null);
            using (var dbContext = Factory.Create())
            {
                dbContext.Database.Migrate();
            }

            Scopes = new DbContextScopeFactory(Factory);
            var locator = new AmbientDbContextLocator();
            Watches = new WatchRepository(locator);
            Sequences = new SequenceRepository(locator);
            Parameters = new ParameterRepository(locator);
            DisplayParameters = new DisplayParameterRepository(locator);
            Devices = new DeviceRepository(locator);
            Measurements = new MeasurementRepository(locator, Sequences, DisplayParameters, Parameters);
            DeviceAnnotations = new DeviceAnnotationsRepository(locator);
            AnnotationResults = new MeasurementAnnotationResultRepository(locator);
        }

        public IDbContextFactory Factory { get; }
        public IDbContextScopeFactory Scopes { get; }
        public IWatchRepository Watches { get; }
        public ISequenceRepository Sequences { get; }
        public IParameterRepository Parameters { get; }
        public IDisplayParameterRepository DisplayParameters { get; }
        public IDeviceRepository Devices { get; }
        public IMeasurementRepository Measurements { get; }
        public DeviceAnnotationsRepository DeviceAnnotations { get; }
        public MeasurementAnnotationResultRepository AnnotationResults { get; }

        /// <summary>Runs the action in a scope that it saves.</summary>
        public async Task Save(Func<Task> action)
        {
            using var scope = Scopes.Create();
            await action();
            await scope.SaveChangesAsync();
        }

        /// <summary>Runs the query in a read-only scope.</summary>
        public async Task<T> Read<T>(Func<Task<T>> query)
        {
            using var scope = Scopes.CreateReadOnly();
            return await query();
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        /// <summary>Settings kept in memory; the app tests share it through the linked file.</summary>
        internal class Settings : ISettingsService
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
            private readonly string _dataPath;

            public Settings(string dataPath) => _dataPath = dataPath;

            public T Get<T>(string key) => GetOr(key, default(T));
            public Task<T> GetAsync<T>(string key) => Task.FromResult(Get<T>(key));
            public T GetOr<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) ? (T)value : defaultValue;
            public bool GetOr(string key, bool defaultValue) => GetOr<bool>(key, defaultValue);
            public Task<T> GetOrAsync<T>(string key, T defaultValue) => Task.FromResult(GetOr(key, defaultValue));
            public Task<bool> GetOrAsync(string key, bool defaultValue) => Task.FromResult(GetOr(key, defaultValue));
            public T GetOrNonNullable<T>(string key, T defaultValue) => GetOr(key, defaultValue);
            public Task<T> GetOrNonNullableAsync<T>(string key, T defaultValue) => GetOrAsync(key, defaultValue);
            public Task SetAsync<T>(string key, T value)
            {
                _values[key] = value;
                return Task.CompletedTask;
            }
            public string GetDataPath() => _dataPath;
        }
    }
}
