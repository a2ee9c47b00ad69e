using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using OneOf.Core.Database;
using OneOf.Core.Database.Repositories;
using OneOf.Core.Services;

namespace OneOf.Tests
{
    /// <summary>
    /// The services the app code resolves through Ioc.Default, which can be configured once per
    /// process: in-memory settings, and a logger and toasts that keep what they are told.
    /// </summary>
    internal static class AppServices
    {
        private static readonly Lazy<bool> Configured = new Lazy<bool>(() =>
        {
            Ioc.Default.ConfigureServices(new ServiceCollection()
                .AddSingleton<ISettingsService>(new OneOf.Core.Tests.Database.Settings(""))
                .AddSingleton<ILoggerService>(Logger)
                .AddSingleton<IToastNotificationService>(Toasts)
                .AddSingleton<ISequenceRepository>(new SequenceRepository(new AmbientDbContextLocator()))
                // The view models' services (TestApp): the core's repositories over the file that
                // TestApp.Database sets, the measurements' saving, and fakes for the services that need the background process.
                .AddSingleton(TestApp.Native)
                .AddSingleton<IMeasurementService>(new OneOf.Services.MeasurementService(Logger))
                .AddSingleton(Fake<IFileService>.Create())
                .AddSingleton<IDbContextFactory, DbContextFactory>()
                .AddSingleton<IDbContextScopeFactory, DbContextScopeFactory>()
                .AddSingleton<IAmbientDbContextLocator, AmbientDbContextLocator>()
                .AddSingleton<IWatchRepository, WatchRepository>()
                .AddSingleton<IParameterRepository, ParameterRepository>()
                .AddSingleton<IDisplayParameterRepository, DisplayParameterRepository>()
                .AddSingleton<IMeasurementRepository, MeasurementRepository>()
                .BuildServiceProvider());
            return true;
        });

        public static Log Logger { get; } = new Log();

        public static ToastList Toasts { get; } = new ToastList();

        public static void Configure() => _ = Configured.Value;

        public class Log : ILoggerService
        {
            public List<string> Errors { get; } = new List<string>();
            public string LogPath => "";
            public void Trace(string message) { }
            public void Trace(string message, Exception ex) { }
            public void TraceIf(bool condition, string message) { }
            public void Warning(string message) { }
            public void Warning(string message, Exception ex) { }
            public void Error(string message) { lock (Errors) Errors.Add(message); }
            public void Error(string message, Exception ex) => Error($"{message}: {ex.GetType().Name}");
            public void FatalError(string message) => Error(message);
            public void FatalError(string message, Exception ex) => Error(message, ex);
            public void Info(string message) { }
            public void Info(string message, Exception ex) { }
            public void Debug(string message) { }
            public void Debug(string message, Exception ex) { }
        }

        public class ToastList : List<(string Title, string Message)>, IToastNotificationService
        {
            public void ShowMessageNotification(string title, string message)
            {
                lock (this) Add((title, message));
            }
        }
    }
}
