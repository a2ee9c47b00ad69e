/*
 * The application object for this UWP app. It hooks lifecycle events and builds the
 * dependency-injection container on the first launch or activation. On launch it creates the
 * offices folder, then checks or migrates the database, activates the UI, starts the full-trust
 * companion process and starts the measurement service. A background activation from the same
 * package hands its app service connection to the IH2iService, and suspending stops measurement
 * and sends that service an exit command. ConfigureServices must run before anything resolves from
 * Ioc.Default or writes to _logger.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.AppService;
using Windows.ApplicationModel.Background;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.VoiceCommands;
using Windows.Foundation.Metadata;
using Windows.Globalization;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Core.Database;
using OneOf.Core.Database.Repositories;
using OneOf.Core.Repositories;
using OneOf.Core.Repositories.Interfaces;
using OneOf.Core.Helpers;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using OneOf.AdminRightManager;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.EntityFrameworkCore;
using Microsoft.UI.Xaml.Controls;

namespace OneOf
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    public sealed partial class App : Application
    {
        /// <summary>
        /// Lazy, so the ActivationService and its shell are only built the first time the
        /// ActivationService property is read, which happens after the container exists.
        /// </summary>
        private Lazy<ActivationService> _activationService;
        /// <summary>
        /// Set by ConfigureServices; a non-null value also tells ConfigureServices that the
        /// container is already built.
        /// </summary>
        private ILoggerService _logger;
        /// <summary>
        /// Held while the app service connection from the full-trust process is open; it keeps the
        /// background activation alive until OnTaskCanceled completes it.
        /// </summary>
        private BackgroundTaskDeferral _appServiceDeferral;
        

        private ActivationService ActivationService
        {
            get { return _activationService.Value; }
        }

        public App()
        {
            InitializeComponent();
            UnhandledException += OnAppUnhandledException;
            Suspending += OnAppSuspending;
            EnteredBackground += App_EnteredBackground;
            LeavingBackground += App_LeavingBackground;
            _activationService = new Lazy<ActivationService>(CreateActivationService);
            // Only fills in en-US when no override is stored, so a language chosen earlier is kept
            // across launches.
            if (string.IsNullOrEmpty(ApplicationLanguages.PrimaryLanguageOverride))
            {
                ApplicationLanguages.PrimaryLanguageOverride = "en-US";
            }
            // The title bar button colours depend on the theme, so they are reapplied whenever it
            // changes.
            ThemeSelectorService.ThemeChanged += ThemeSelectorService_ThemeChanged;
        }

        private void ThemeSelectorService_ThemeChanged(object sender, EventArgs e)
        {
            ConfigureTitleBar();
        }

        private void App_LeavingBackground(object sender, LeavingBackgroundEventArgs e)
        {
            _logger.Info("App_LeavingBackground");
            WindowSizeHelper.IsApplicationForeground = true;
        }

        private void App_EnteredBackground(object sender, EnteredBackgroundEventArgs e)
        {
            _logger.Info("App_EnteredBackground");
            WindowSizeHelper.IsApplicationForeground = false;
        }

        /// <summary>
        /// The order matters: the container first, then the data folder and database, then UI
        /// activation, then the companion process and measurement.
        /// </summary>
        protected override async void OnLaunched(LaunchActivatedEventArgs args)
        {
            ConfigureServices();

            // Automatically create the ofice directory before doing anything.
            var _settings = Ioc.Default.GetRequiredService<ISettingsService>();
            // The offices folder sits under the data path from settings and is created only when
            // it is missing.
            var basePath = _settings.GetDataPath();
            var officePath = Path.Combine(basePath, "offices");
            if (!Directory.Exists(officePath))
            {
                Directory.CreateDirectory(officePath);
            }

            // Awaited before activation so that any fallback to the local database is written to
            // settings before pages read them.
            await ConfigureDatabase();


            // During prelaunch the UI is not activated, but the database check, the companion
            // process and measurement below still run.
            if (!args.PrelaunchActivated)
            {
                await ActivationService.ActivateAsync(args);
            }

            ConfigureTitleBar();

            // The full-trust launcher needs FullTrustAppContract 1.0; without it the launch is
            // only logged as fatal and startup continues.
            if (ApiInformation.IsApiContractPresent("Windows.ApplicationModel.FullTrustAppContract", 1, 0))
            {
                await RunFullTrustProcess();
            }
            else
            {
                _logger.FatalError("The FullTrustAppContract is not present, cannot launch TorterenStandalone");
            }

            var measurementService = Ioc.Default.GetRequiredService<IMeasurementService>();
            measurementService.Start();
            _logger.Info("Application initialized, log file : " + _logger.LogPath);
        }

        /// <summary>
        /// ConfigureServices returns at once if the container already exists, so activating after a
        /// launch reuses the same services.
        /// </summary>
        protected override async void OnActivated(IActivatedEventArgs args)
        {
            ConfigureServices();
            await ActivationService.ActivateAsync(args);
        }

        protected override void OnBackgroundActivated(BackgroundActivatedEventArgs args)
        {
            base.OnBackgroundActivated(args);

            // The as cast yields null for triggers other than an app service, and those are
            // ignored.
            AppServiceTriggerDetails triggerDetails = args.TaskInstance.TriggerDetails as AppServiceTriggerDetails;

            // Only accept connections from callers in the same package
            if (triggerDetails != null && triggerDetails.CallerPackageFamilyName == Package.Current.Id.FamilyName)
            {
                // Without the deferral the background activation would end when this method
                // returns and close the connection.
                _appServiceDeferral = args.TaskInstance.GetDeferral();
                args.TaskInstance.Canceled += OnTaskCanceled;
                _logger.Debug("Connection with the server open");

                var torterenService = Ioc.Default.GetRequiredService<IH2iService>();

                // Connection established from the fulltrusted process
                torterenService.Connect(new Helpers.Channel(triggerDetails.AppServiceConnection));
            }
        }

        private async Task RunFullTrustProcess()
        {
            var _settings = Ioc.Default.GetRequiredService<ISettingsService>();
            // DebugModeEnabled defaults to false; when true the launch passes the "Verbose"
            // parameter group instead of the default one.
            var verbose = _settings.GetOr(SettingsItems.DebugModeEnabled, false);
            _logger.Info("Launching TorterenStandalone" + (verbose ? " in verbose mode" : ""));
            if (verbose)
            {
                await FullTrustProcessLauncher.LaunchFullTrustProcessForCurrentAppAsync("Verbose");
            }
            else
            {
                await FullTrustProcessLauncher.LaunchFullTrustProcessForCurrentAppAsync();
            }
        }


        /// <summary>
        /// The null-conditional call and the reset to null mean a second cancellation does not
        /// complete the same deferral twice.
        /// </summary>
        private void OnTaskCanceled(IBackgroundTaskInstance sender, BackgroundTaskCancellationReason reason)
        {
            // Complete the service deferral.
            _appServiceDeferral?.Complete();

            _appServiceDeferral = null;
            _logger.Debug("Connection with the server closed");
        }

        /// <summary>
        /// Taking the suspending deferral makes the system wait through the awaited exit command
        /// before it suspends the app.
        /// </summary>
        private async void OnAppSuspending(object sender, SuspendingEventArgs e)
        {
            var deferral = e.SuspendingOperation.GetDeferral();
            _logger.Info("Shutting down...");

            var measurement = Ioc.Default.GetRequiredService<IMeasurementService>();
            // Measurement is stopped before the exit command is sent to the companion.
            measurement.Stop();

            var torterenService = Ioc.Default.GetRequiredService<IH2iService>();
            await torterenService.SendExitCommand();

            deferral.Complete();
            _logger.Info("Accuracy2 completely shut down");
        }

        /// <summary>
        /// The services are single per container, while the repositories are scoped: one instance
        /// per IServiceScope made from the provider.
        /// </summary>
        private void ConfigureServices()
        {
            // The container is built once per process; a later launch reuses it.
            if (_logger != null)
            {
                return;
            }

            // setup services
            var services = new ServiceCollection();

            services.AddSingleton<ILoggerService, LoggerService>();
            services.AddSingleton<ISettingsService, SettingsService>();
            services.AddSingleton<IH2iService, TorterenService>();
            services.AddSingleton<IMeasurementService, MeasurementService>();
            services.AddSingleton<IFileService, FileService>();
            services.AddSingleton<IToastNotificationService, ToastNotificationsService>();
            services.AddSingleton<ISequenceService, SequenceService>();
            services.AddSingleton<IParametersService, ParametersService>();
            services.AddSingleton<ITolerancesService, TolerancesService>();

            services.AddSingleton<IDbContextFactory, DbContextFactory>();
            services.AddSingleton<IDbContextScopeFactory, DbContextScopeFactory>();
            services.AddSingleton<IAmbientDbContextLocator, AmbientDbContextLocator>();

            services.AddScoped<IWatchRepository, WatchRepository>();
            services.AddScoped<IDeviceRepository, DeviceRepository>();
            services.AddScoped<IParameterRepository, ParameterRepository>();
            services.AddScoped<IDisplayParameterRepository, DisplayParameterRepository>();
            services.AddScoped<IMeasurementRepository, MeasurementRepository>();
            services.AddScoped<ISequenceRepository, SequenceRepository>();
            services.AddScoped<IDeviceAnnotationsRepository, DeviceAnnotationsRepository>();
            services.AddScoped<IMeasurementAnnotationResultRepository, MeasurementAnnotationResultRepository>();

            // Ioc.Default can be configured only once per process, which is why the _logger check
            // above returns early on later calls.
            Ioc.Default.ConfigureServices(services.BuildServiceProvider());

            // Assigning the logger last marks the container as ready for the early return above.
            _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        }

        /// <summary>
        /// Extends the content into the title bar and makes the caption buttons transparent. The
        /// button glyphs are black for the Light theme and white for every other theme value.
        /// </summary>
        private void ConfigureTitleBar()
        {
            var theme = ThemeSelectorService.Theme;
            CoreApplication.GetCurrentView().TitleBar.ExtendViewIntoTitleBar = true;
            var titleViewBar = ApplicationView.GetForCurrentView().TitleBar;
            if (theme == Windows.UI.Xaml.ElementTheme.Light)
            {
                titleViewBar.ButtonBackgroundColor = Windows.UI.Colors.Transparent;
                titleViewBar.ButtonInactiveBackgroundColor = Windows.UI.Colors.Transparent;
                titleViewBar.ButtonForegroundColor = Windows.UI.Colors.Black;
            }
            else
            {
                titleViewBar.ButtonBackgroundColor = Windows.UI.Colors.Transparent;
                titleViewBar.ButtonInactiveBackgroundColor = Windows.UI.Colors.Transparent;
                titleViewBar.ButtonForegroundColor = Windows.UI.Colors.White;
            }
        }

        /// <summary>
        /// A remote database is tried only when DatabaseIsLocal is false (the default is true). If
        /// its version checks out, the method returns early and the migration at the end is
        /// skipped. Any other result switches the settings to the local file and then migrates it.
        /// </summary>
        private async Task ConfigureDatabase()
        {
            var _settings = Ioc.Default.GetRequiredService<ISettingsService>();
            if (!_settings.GetOr(SettingsItems.DatabaseIsLocal, true))
            {
                try
                {
                    using (var dbContext = Ioc.Default.GetRequiredService<IDbContextFactory>().Create())
                    {
                        if (dbContext.Database.CanConnect())
                        {
                            // The first row of the Version table holds the schema version as text.
                            var dbVersion = await dbContext.Version.FirstOrDefaultAsync();
                            if (dbVersion != null)
                            {
                                // Only a three-part version such as 2.3.1 is compared; any other
                                // part count falls through to the fallback.
                                var versionDecompose = dbVersion.Version.Split('.');
                                if (versionDecompose.Length == 3)
                                {
                                    // A part that is not a number makes int.Parse throw, and the
                                    // catch below then switches to the local database.
                                    var parsedMajor = int.Parse(versionDecompose[0]);
                                    var parsedMinor = int.Parse(versionDecompose[1]);
                                    var parsedBuild = int.Parse(versionDecompose[2]);

                                    var packageVersion = Package.Current.Id.Version;
                                    var databaseVersion = new Version(parsedMajor, parsedMinor, parsedBuild);
                                    var appVersion = new Version(packageVersion.Major, packageVersion.Minor, packageVersion.Build);

                                    // Only major, minor and build are compared. A database at
                                    // 1.4.0 passes with an app at 1.3.9, while a database at 1.2.0
                                    // fails with an app at 1.3.0.
                                    if (databaseVersion >= appVersion)
                                    {
                                        _logger.Info($"Version checked and ok. App : {packageVersion.Major}.{packageVersion.Minor}.{packageVersion.Build} - Database {dbVersion.Version}");
                                        // With the remote database in use, admin locking is
                                        // switched on and the lock state is taken from settings,
                                        // defaulting to unlocked.
                                        AdminRightManager.AdminRightManager.Instance.NeedLock = true;

                                        var adminManager = AdminRightManager.AdminRightManager.Instance;
                                        adminManager.IsLocked = await _settings.GetOrAsync(SettingsItems.IsLocked, false);
                                        return;
                                    }
                                    else
                                    {
                                        _logger.Error($"Uncompatible version between database and app. App : {packageVersion.Major}.{packageVersion.Minor}.{packageVersion.Build} - Database {dbVersion.Version}");
                                        _logger.Error("Switching to local database.");
                                    }
                                }
                            }
                            else
                            {
                                _logger.Error("Could not get version from the SQL Server database, switching to local database.");
                            }

                        }
                        // Every path that does not return inside the using block reaches this
                        // line, so a version mismatch or a missing version row also logs this
                        // message.
                        _logger.Error("Could not connect to the SQL Server database, switching to local database.");
                    }
                }
                catch (Exception e)
                {
                    _logger.Error("Error while connecting to the SQL Server database, switching to local database", e);
                }
                // The fallback is saved, so later launches go straight to the local database file
                // oneof.dat under the data path until the setting is changed.
                await _settings.SetAsync(SettingsItems.DatabaseIsLocal, true);
                await _settings.SetAsync(SettingsItems.DatabaseHost, _settings.GetDataPath() + "\\oneof.dat");
                // The localized error is also shown to the user through an InfoBarMessage on the
                // weak-reference messenger.
                WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_DataBase_Error_Title".GetLocalized(), "InfoBar_DataBase_Error_Cannot_Connect".GetLocalized(), InfoBarSeverity.Error, 30));
            }
            using (var dbContext = Ioc.Default.GetRequiredService<IDbContextFactory>().Create())
            {
                try
                {
                    // Applies any pending EF Core migrations to the current database; a failure is
                    // only logged and startup continues.
                    dbContext.Database.Migrate();
                }
                catch (Exception e)
                {
                    _logger.Error("Error while migrating", e);
                }
            }
        }

        /// <summary>
        /// Setting Handled keeps the app running after the fatal entry is logged.
        /// </summary>
        private void OnAppUnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            _logger.FatalError("Unhandled exception", e.Exception);
            e.Handled = true;
        }

        private ActivationService CreateActivationService()
        {
            // AccuracyPage is the default page, and the shell is wrapped in a Lazy so it is only
            // created when activation needs it.
            return new ActivationService(this, typeof(AccuracyPage), new Lazy<UIElement>(CreateShell));
        }

        private UIElement CreateShell()
        {
            return new ShellPage();
        }
    }
}
