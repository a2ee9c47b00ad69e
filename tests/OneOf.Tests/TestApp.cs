using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using OneOf.Core.Database;
using OneOf.Core.Database.Repositories;
using OneOf.Core.Helpers;
using OneOf.Core.Repositories;
using OneOf.Core.Services;
using Xunit;

// The view models share Ioc.Default and WeakReferenceMessenger.Default, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OneOf.Tests
{
    /// <summary>
    /// Ioc.Default configured once, as App.ConfigureServices does, with the core's repositories over
    /// a local SQLite file; the services that need WinRT or the background process are fakes. Each
    /// test class takes a fresh migrated file through <see cref="Database"/>.
    /// </summary>
    public static class TestApp
    {
        public static readonly Settings Settings = new Settings();
        public static readonly IH2iService Native = Fake<IH2iService>.Create();

        static TestApp()
        {
            var services = new ServiceCollection();
            services.AddSingleton<ILoggerService>(Fake<ILoggerService>.Create());
            services.AddSingleton<ISettingsService>(Settings);
            services.AddSingleton(Native);
            services.AddSingleton(Fake<IMeasurementService>.Create());
            services.AddSingleton(Fake<IFileService>.Create());
            services.AddSingleton<IDbContextFactory, DbContextFactory>();
            services.AddSingleton<IDbContextScopeFactory, DbContextScopeFactory>();
            services.AddSingleton<IAmbientDbContextLocator, AmbientDbContextLocator>();
            services.AddScoped<IWatchRepository, WatchRepository>();
            services.AddScoped<IDeviceRepository, DeviceRepository>();
            services.AddScoped<IParameterRepository, ParameterRepository>();
            services.AddScoped<IDisplayParameterRepository, DisplayParameterRepository>();
            services.AddScoped<IMeasurementRepository, MeasurementRepository>();
            services.AddScoped<ISequenceRepository, SequenceRepository>();
            Ioc.Default.ConfigureServices(services.BuildServiceProvider());
        }

        public static T Get<T>() => Ioc.Default.GetRequiredService<T>();

        /// <summary>Runs the action in a scope that it saves.</summary>
        public static async Task Save(Func<Task> action)
        {
            using var scope = Get<IDbContextScopeFactory>().Create();
            await action();
            await scope.SaveChangesAsync();
        }

        /// <summary>Runs the query in a read-only scope.</summary>
        public static async Task<T> Read<T>(Func<Task<T>> query)
        {
            using var scope = Get<IDbContextScopeFactory>().CreateReadOnly();
            return await query();
        }
    }

    /// <summary>A fresh SQLite file, migrated as the app's ConfigureDatabase does, used until disposed.</summary>
    public class Database : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "oneof-app-" + Guid.NewGuid());

        public Database()
        {
            Directory.CreateDirectory(_folder);
            TestApp.Settings.SetAsync(SettingsItems.DatabaseIsLocal, true).Wait();
            TestApp.Settings.SetAsync(SettingsItems.DatabaseHost, Path.Combine(_folder, "oneof.dat")).Wait();
            using var dbContext = TestApp.Get<IDbContextFactory>().Create();
            dbContext.Database.Migrate();
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }

    public class Settings : ISettingsService
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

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
        public string GetDataPath() => Path.GetTempPath();
    }

    /// <summary>
    /// An interface implementation that records its calls and answers with empty values: completed
    /// tasks, empty lists, default results.
    /// </summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        public List<string> Calls { get; } = new List<string>();

        public static T Create() => DispatchProxy.Create<T, Fake<T>>();

        public static List<string> CallsOf(T fake) => ((Fake<T>)(object)fake).Calls;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(method.Name);
            var type = method.ReturnType;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GenericTypeArguments[0])
                    .Invoke(null, new[] { Empty(type.GenericTypeArguments[0]) });
            return Empty(type);
        }

        private static object Empty(Type type)
        {
            if (type == typeof(void))
                return null;
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            var list = type.IsGenericType ? typeof(List<>).MakeGenericType(type.GenericTypeArguments.First()) : null;
            return list != null && type.IsAssignableFrom(list) ? Activator.CreateInstance(list) : null;
        }
    }
}
