/*
 * Loads stored settings into bindable properties and writes each later change back through the
 * settings service as its setter runs. It also runs the commands for theme, database connection
 * test, data folder, and JSON export and import. LoadSettings must run first: it sets
 * _hasLoadedSettings, which the PosMode and MagneticUnit setters need before they accept a value,
 * and which, together with _localChange, gates SelectedAudioOutput. Accepting a language change or
 * passing a database test both end in RestartApp. Export reads four repositories and serializes
 * them with type names; import inserts the same data as new rows and remaps each parameter's
 * foreign keys through OldId.
 */
namespace OneOf.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CommunicationApi.Enums;
    using CommunityToolkit.Mvvm.ComponentModel;
    using CommunityToolkit.Mvvm.DependencyInjection;
    using CommunityToolkit.Mvvm.Input;
    using CommunityToolkit.Mvvm.Messaging;
    using Microsoft.UI.Xaml.Controls;
    using OneOf.Core.Database;
    using OneOf.Core.Helpers;
    using OneOf.Core.Models;
    using OneOf.Core.Models.Export;
    using OneOf.Core.Services;
    using OneOf.Helpers;
    using OneOf.Services;
    using Windows.ApplicationModel.Core;
    using Windows.Globalization;
    using Windows.Storage;
    using Windows.Storage.Pickers;
    using Windows.System;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// The Settings view model.
    /// </summary>
    public class SettingsViewModel : ObservableRecipient, IRecipient<AudioOutputChanged>
    {
        /// <summary>
        /// The Element Theme that will be set as the active theme.
        /// </summary>
        private ElementTheme _elementTheme = ThemeSelectorService.Theme;

        /// <summary>
        /// Is the park position in use.
        /// </summary>
        private bool _isParkPositionEnabled;

        /// <summary>
        /// The position alpha.
        /// </summary>
        private int _alphaParkPosition;

        /// <summary>
        /// The position beta.
        /// </summary>
        private int _betaParkPosition;

        /// <summary>
        /// The position of the device.
        /// </summary>
        private DevicePosition _parkPosition;

        /// <summary>
        /// The position mode of the device.
        /// </summary>
        private PosMode _posMode;

        /// <summary>
        /// The sensor unit of the device.
        /// </summary>
        private MagneticUnit _magneticUnit;

        /// <summary>
        /// The selected audio output device.
        /// </summary>
        private string _selectedAudioOutput;

        /// <summary>
        /// If the audio output is being set while loading the settings.
        /// </summary>
        private bool _localChange;

        /// <summary>
        /// Each service below is resolved from Ioc.Default when the instance is constructed.
        /// GetRequiredService throws if a type is not registered, so the container must be
        /// configured before this view model is created.
        /// </summary>
        private readonly ILoggerService _logger =
            Ioc.Default.GetRequiredService<ILoggerService>();

        /// <summary>
        /// This is the store behind every persisted value here: LoadSettings reads from it, and
        /// most setters write to it.
        /// </summary>
        private readonly ISettingsService _settings =
            Ioc.Default.GetRequiredService<ISettingsService>();

        /// <summary>
        /// Export opens one read-only scope, and import opens one writable scope per entity kind.
        /// </summary>
        private readonly IDbContextScopeFactory _dbContextScopeFactory =
            Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        /// <summary>
        /// Stopped before a database connection test, and started again only on the failure path,
        /// because success leads to a restart.
        /// </summary>
        private readonly IMeasurementService _measurementService =
            Ioc.Default.GetRequiredService<IMeasurementService>();

        private readonly IDisplayParameterRepository _displayParametersRepository =
            Ioc.Default.GetRequiredService<IDisplayParameterRepository>();

        private readonly ISequenceRepository _sequencesRepository =
            Ioc.Default.GetRequiredService<ISequenceRepository>();

        private readonly IWatchRepository _watchesRepository =
            Ioc.Default.GetRequiredService<IWatchRepository>();

        private readonly IParameterRepository _parametersRepository =
            Ioc.Default.GetRequiredService<IParameterRepository>();

        /// <summary>
        /// Supplies the list of audio output devices and the default device name, and receives the
        /// chosen output.
        /// </summary>
        private readonly IH2iService _nativeService =
            Ioc.Default.GetRequiredService<IH2iService>();

        /// <summary>
        /// Each command field is filled on first read of its property through ??=, so later reads
        /// return the same instance.
        /// </summary>
        private IAsyncRelayCommand _exportDataCommand;

        private IAsyncRelayCommand _importDataCommand;

        /// <summary>
        /// Set at the start of LoadSettings. Until then the PosMode and MagneticUnit setters drop
        /// every assignment, and SelectedAudioOutput rejects changes once it holds a value.
        /// </summary>
        private bool _hasLoadedSettings;

        private IAsyncRelayCommand _switchThemeCommand;

        private IAsyncRelayCommand _testConnectionCommand;

        private IAsyncRelayCommand _openDataFolderCommand;

        /// <summary>
        /// IsDatabaseConfigEnabled is kept as the inverse of this flag by the DatabaseIsLocal
        /// setter.
        /// </summary>
        private bool _databaseIsLocal;

        private bool _isDatabaseConfigEnabled;

        private bool _isDebugModeEnabled;

        private string _versionDescription;

        private string _databaseHost;

        private string _databaseName;

        private string _databaseUsername;

        private string _databasePassword;

        private List<LanguageItem> _languages;

        private LanguageItem _selectedLanguage;

        /// <summary>
        /// True while the restart dialog from SwitchLanguage is open. This stops the
        /// SelectedLanguage setter from opening a second dialog when the cancel path restores the
        /// previous language.
        /// </summary>
        private bool _isAskingToRestart;

        /// <summary>
        /// Every DevicePosition except NotStandard is exposed for selection.
        /// </summary>
        public List<DevicePosition> DevicePositions { get; set; } =
            EnumUtils
                .Values<DevicePosition>()
                .Where(p => p != DevicePosition.NotStandard)
                .ToList();

        /// <summary>
        /// PosMode.Random is left out of the selectable modes.
        /// </summary>
        public List<PosMode> PositionModes { get; set; } =
            EnumUtils.Values<PosMode>().Where(p => p != PosMode.Random).ToList();

        public List<MagneticUnit> MagneticUnits { get; set; } =
            EnumUtils.Values<MagneticUnit>().ToList();

        /// <summary>
        /// Only these two LanguageValue entries exist. The cancel path of SwitchLanguage looks up
        /// the previous language here with First, so the previous override must be one of these
        /// values.
        /// </summary>
        public SettingsViewModel()
        {
            Languages = new List<LanguageItem>
            {
                new()
                {
                    DisplayName = "Français", LanguageValue = "fr-FR",
                },
                new()
                {
                    DisplayName = "English", LanguageValue = "en-US",
                },
            };
        }

        ~SettingsViewModel() { }

        public ElementTheme ElementTheme
        {
            get => _elementTheme;
            // SetProperty raises PropertyChanged only when the new value differs from the stored
            // one.
            set => SetProperty(ref _elementTheme, value);
        }

        public LanguageItem SelectedLanguage
        {
            get => _selectedLanguage;
            // The restart prompt opens only when the chosen value differs from
            // ApplicationLanguages.PrimaryLanguageOverride and no prompt is already pending. For
            // example, with override "fr-FR", choosing English ("en-US") calls
            // SwitchLanguage("en-US"), which is started without being awaited. LoadSettings writes
            // _selectedLanguage directly so that loading never reaches this check.
            set
            {
                SetProperty(ref _selectedLanguage, value);

                //Warning if we set a new language and it is not the same as we have in memory.
                if (ApplicationLanguages.PrimaryLanguageOverride != _selectedLanguage.LanguageValue &&
                    _isAskingToRestart == false)
                {
                    // ReSharper disable once AsyncVoidMethod
                    SwitchLanguage(_selectedLanguage.LanguageValue);
                }
            }
        }

        public List<LanguageItem> Languages
        {
            get => _languages;
            set => SetProperty(ref _languages, value);
        }

        /// <summary>
        /// Gets the version description of the app.
        /// </summary>
        public string VersionDescription
        {
            get => _versionDescription;
            set => SetProperty(ref _versionDescription, value);
        }

        public string DatabaseHost
        {
            get => _databaseHost;
            set => SetProperty(ref _databaseHost, value);
        }

        public string DatabaseName
        {
            get => _databaseName;
            set => SetProperty(ref _databaseName, value);
        }

        public string DatabaseUsername
        {
            get => _databaseUsername;
            set => SetProperty(ref _databaseUsername, value);
        }

        public string DatabasePassword
        {
            get => _databasePassword;
            set => SetProperty(ref _databasePassword, value);
        }

        public bool DatabaseIsLocal
        {
            get => _databaseIsLocal;
            set
            {
                // IsDatabaseConfigEnabled is recomputed on every assignment, even when SetProperty
                // found no change, so the host and credential fields are enabled only for a remote
                // database.
                SetProperty(ref _databaseIsLocal, value);
                IsDatabaseConfigEnabled = !_databaseIsLocal;
            }
        }

        public bool IsDebugModeEnabled
        {
            get => _isDebugModeEnabled;
            set => SetProperty(ref _isDebugModeEnabled, value);
        }

        public bool IsDatabaseConfigEnabled
        {
            get => _isDatabaseConfigEnabled;
            set => SetProperty(ref _isDatabaseConfigEnabled, value);
        }

        public bool IsParkPositionEnabled
        {
            get => _isParkPositionEnabled;
            set
            {
                SetProperty(ref _isParkPositionEnabled, value);
                // The write is started without awaiting it. It also runs during LoadSettings,
                // which stores back the value it just read; the same holds for the alpha and beta
                // setters below.
                _settings.SetAsync(SettingsItems.IsParkPositionEnabled, value);
            }
        }

        public int AlphaParkPosition
        {
            get => _alphaParkPosition;
            set
            {
                SetProperty(ref _alphaParkPosition, value);
                _settings.SetAsync(SettingsItems.AlphaParkPosition, value);
            }
        }

        public int BetaParkPosition
        {
            get => _betaParkPosition;
            set
            {
                SetProperty(ref _betaParkPosition, value);
                _settings.SetAsync(SettingsItems.BetaParkPosition, value);
            }
        }

        public DevicePosition ParkPosition
        {
            get => _parkPosition;
            set
            {
                SetProperty(ref _parkPosition, value);
                _settings.SetAsync(SettingsItems.ParkPosition, value);

                // In Standard mode the preset position decides both angles, and assigning them
                // goes through their setters, which also persists them.
                if (PosMode == PosMode.Standard)
                {
                    AlphaParkPosition = PositionUtils.GetAlpha(value).Value;
                    BetaParkPosition = PositionUtils.GetBeta(value).Value;
                }
            }
        }

        public PosMode PosMode
        {
            get => _posMode;
            set
            {
                // Any assignment made before LoadSettings is dropped: no field change, no
                // notification and no persistence.
                if (!_hasLoadedSettings)
                {
                    return;
                }

                SetProperty(ref _posMode, value);
                _settings.SetAsync(SettingsItems.PosMode, value);
            }
        }

        public MagneticUnit MagneticUnit
        {
            get => _magneticUnit;
            set
            {
                // Same rule as PosMode: values assigned before LoadSettings are ignored.
                if (!_hasLoadedSettings)
                {
                    return;
                }

                SetProperty(ref _magneticUnit, value);
                _settings.SetAsync(SettingsItems.MagneticUnit, value);
            }
        }

        /// <summary>
        /// Read from the settings service on every access.
        /// </summary>
        public string DataFolderPath => _settings.GetDataPath();
        /// <summary>
        /// Queried from the native service on every read rather than cached, so the setter below
        /// always checks against the current device list.
        /// </summary>
        public IEnumerable<string> AudioOutputs => _nativeService.GetAudioOutputDevices();

        /// <summary>
        /// Handles AudioOutputChanged messages. ObservableRecipient registers this handler when
        /// IsActive becomes true. Raising both notifications makes bindings re-read the device list
        /// and the selection.
        /// </summary>
        public void Receive(AudioOutputChanged message)
        {
            OnPropertyChanged(nameof(AudioOutputs));
            OnPropertyChanged(nameof(SelectedAudioOutput));
        }

        public string SelectedAudioOutput
        {
            get => _selectedAudioOutput;
            set
            {
                // Once a value is held, changes are refused before LoadSettings has run and while
                // LoadSettings is assigning it. So loading fills the selection only when it is
                // still null, and a later user choice, with _localChange false, goes through.
                if (_selectedAudioOutput != null && (!_hasLoadedSettings || _localChange))
                {
                    return;
                }

                // A null value, such as FirstOrDefault on an empty device list, leaves the current
                // selection unchanged.
                if (value == null)
                {
                    return;
                }

                SetProperty(ref _selectedAudioOutput, value);
                // The name is persisted even if no such device is listed right now. It is
                // forwarded to the native service only when the device is present.
                _settings.SetAsync(SettingsItems.SelectedAudioOutput, value);

                if (!AudioOutputs.Contains(value))
                {
                    return;
                }

                _nativeService.SendSelectedAudioOutput(value);
            }
        }

        public IAsyncRelayCommand SwitchThemeCommand
        {
            // The command parameter must be an ElementTheme member name; Enum.Parse throws for any
            // other string.
            get => _switchThemeCommand ??=
                new AsyncRelayCommand<string>(theme => SwitchTheme(Enum.Parse<ElementTheme>(theme)));
        }

        public IAsyncRelayCommand TestConnectionCommand
        {
            get => _testConnectionCommand ??= new AsyncRelayCommand(TestConnection);
        }

        public IAsyncRelayCommand OpenDataFolderCommand
        {
            get => _openDataFolderCommand ??= new AsyncRelayCommand(OpenDataFolder);
        }

        public IAsyncRelayCommand ExportDataCommand
        {
            get => _exportDataCommand ??= new AsyncRelayCommand(ExportData);
        }

        public IAsyncRelayCommand ImportDataCommand
        {
            get => _importDataCommand ??= new AsyncRelayCommand(ImportData);
        }

        /// <summary>
        /// Loads the settings to display them in the viewmodel.
        /// </summary>
        public async Task LoadSettings()
        {
            // Set first so that the PosMode and MagneticUnit assignments below are accepted.
            _hasLoadedSettings = true;
            VersionDescription = GetVersionDescription();

            // Each GetOrAsync call supplies the given default when nothing is stored. Assigning
            // DatabaseIsLocal also updates IsDatabaseConfigEnabled.
            DatabaseIsLocal = await _settings.GetOrAsync(SettingsItems.DatabaseIsLocal, true);
            DatabaseHost = await _settings.GetOrAsync(SettingsItems.DatabaseHost, "localhost");
            DatabaseName = await _settings.GetOrAsync(SettingsItems.DatabaseName, "OneOf");
            DatabaseUsername = await _settings.GetOrAsync(SettingsItems.DatabaseUsername, "sa");
            DatabasePassword = await _settings.GetOrAsync(SettingsItems.DatabasePassword, "<DATABASE_PASSWORD>");
            IsParkPositionEnabled = await _settings.GetOrAsync(SettingsItems.IsParkPositionEnabled, true);
            AlphaParkPosition = await _settings.GetOrAsync(SettingsItems.AlphaParkPosition, 0);
            BetaParkPosition = await _settings.GetOrAsync(SettingsItems.BetaParkPosition, 0);
            // The mode is loaded before ParkPosition so that the ParkPosition setter sees the
            // stored mode. In Standard mode, the alpha and beta just loaded are then replaced by
            // values derived from the park position.
            PosMode = await _settings.GetOrNonNullableAsync(SettingsItems.PosMode, PosMode.Standard);
            ParkPosition = await _settings.GetOrAsync(SettingsItems.ParkPosition, DevicePosition.DialUp);
            MagneticUnit = await _settings.GetOrAsync(SettingsItems.MagneticUnit, MagneticUnit.mTesla);
            // Priority: a stored name wins, then the system default device name, then the first
            // listed device. If none exists, the null is ignored by the setter.
            var selectedAudioOutput = _nativeService.GetDefaultAudioOutputDeviceName();
            var storedValue = await _settings.GetOrAsync(SettingsItems.SelectedAudioOutput, "");
            // While this is true, the setter accepts the assignment only if no output has been
            // selected yet.
            _localChange = true;
            if (string.IsNullOrEmpty(storedValue))
            {
                if(string.IsNullOrEmpty(selectedAudioOutput))
                    SelectedAudioOutput = AudioOutputs.FirstOrDefault();
                else
                    SelectedAudioOutput = selectedAudioOutput;
            }
            else
            {
                SelectedAudioOutput = storedValue;
            }
            _localChange = false;   

            // Matches the current language override. If nothing matches, including an empty
            // override, it falls back to the "en-US" entry. The field is written directly and the
            // change raised by hand, so no restart prompt opens.
            var language = Languages.FirstOrDefault(x =>
                x.LanguageValue == ApplicationLanguages.PrimaryLanguageOverride);

            _selectedLanguage = language ?? Languages.FirstOrDefault(x => x.LanguageValue == "en-US");
            OnPropertyChanged(nameof(SelectedLanguage));

            IsDebugModeEnabled = await _settings.GetOrAsync(SettingsItems.DebugModeEnabled, false);
        }

        /// <summary>
        /// Only persists the value under the "DebugModeEnabled" key; the IsDebugModeEnabled
        /// property is not changed here.
        /// </summary>
        public async Task ToggleDebugMode(bool isEnabled)
        {
            await _settings.SetAsync("DebugModeEnabled", isEnabled);
        }

        /// <summary>
        /// Switches the app theme.
        /// </summary>
        /// <param name="theme">The theme to use.</param>
        private async Task SwitchTheme(ElementTheme theme)
        {
            // The bound property is updated before the theme service applies and saves the theme.
            ElementTheme = theme;
            await ThemeSelectorService.SetThemeAsync(theme);
        }

        /// <summary>
        /// Switches the app language.
        /// </summary>
        /// <param name="language">The locale to use.</param>
        private async void SwitchLanguage(string language)
        {
            // When no override is set, "en-US" is taken as the previous language, which the cancel
            // path restores.
            var oldLanguage = !string.IsNullOrEmpty(ApplicationLanguages.PrimaryLanguageOverride)
                ? ApplicationLanguages.PrimaryLanguageOverride
                : "en-US";
            // Raised before the dialog appears and cleared on both paths. The cancel path clears
            // it only after reassigning SelectedLanguage.
            _isAskingToRestart = true;
            var dialog = new ContentDialog()
            {
                Title = "Restart".GetLocalized(),
                Content = "ChangeLanguage".GetLocalized(),
                PrimaryButtonText = "RestartButton".GetLocalized(),
                CloseButtonText = "Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme,
            };
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
            {
                // The new override is set before the restart request, so it applies when the app
                // starts again.
                ApplicationLanguages.PrimaryLanguageOverride = language;
                _isAskingToRestart = false;
                await RestartApp();
            }
            else
            {
                // Reassigning the selection while _isAskingToRestart is still true updates the
                // bound selection without a new prompt. For example, with override "fr-FR",
                // choosing English and then cancelling sets SelectedLanguage back to the "fr-FR"
                // entry.
                SelectedLanguage =
                    Languages.First(x => x.LanguageValue == oldLanguage);
                _isAskingToRestart = false;
            }
        }

        /// <summary>
        /// Test the connection to the database given in parameters.
        /// </summary>
        private async Task TestConnection()
        {
            // Measurements are halted before the database settings are swapped. The fields stay
            // disabled until the test ends.
            _measurementService.Stop();
            IsDatabaseConfigEnabled = false;

            var dbConfig = new DbConfig
            {
                IsLocal = DatabaseIsLocal,
                Name = DatabaseName,
                Username = DatabaseUsername,
                Password = DatabasePassword,
            };

            // A local database is the file oneof.dat in the data folder, so the entered host is
            // used only for a remote database.
            dbConfig.Host = DatabaseIsLocal
                ? $"{_settings.GetDataPath()}\\oneof.dat"
                : DatabaseHost;

            // The current stored configuration is captured before it is overwritten, so the catch
            // block can restore it.
            var backupConfig = DbConfig.CreateFromSettings(_settings);

            // The candidate values are stored before the context is created, because the
            // DbContextFactory below is built from _settings.
            await _settings.SetAsync(SettingsItems.DatabaseIsLocal, dbConfig.IsLocal);
            await _settings.SetAsync(SettingsItems.DatabaseHost, dbConfig.Host);
            await _settings.SetAsync(SettingsItems.DatabaseName, dbConfig.Name);
            await _settings.SetAsync(SettingsItems.DatabaseUsername, dbConfig.Username);
            await _settings.SetAsync(SettingsItems.DatabasePassword, dbConfig.Password);

            var message = "Successfully connected to the database. The application will now restart.";
            var isConnected = false;
            using (var context = new DbContextFactory(_settings, _logger).Create())
            {
                try
                {
                    // A false result is turned into an exception so that a refused connection and
                    // a thrown error share the same restore path.
                    if (await context.Database.CanConnectAsync() == false)
                    {
                        throw new System.Exception("Could not connect to the database");
                    }

                    isConnected = true;
                }
                catch (System.Exception ex)
                {
                    // The dialog shows the full exception text, including the one raised for a
                    // refused connection.
                    message = $"Could not connect to the database : {ex}";

                    // Restores the earlier configuration and restarts measurements, because no
                    // restart follows a failed test.
                    await _settings.SetAsync(SettingsItems.DatabaseIsLocal, backupConfig.IsLocal);
                    await _settings.SetAsync(SettingsItems.DatabaseHost, backupConfig.Host);
                    await _settings.SetAsync(SettingsItems.DatabaseName, backupConfig.Name);
                    await _settings.SetAsync(SettingsItems.DatabaseUsername, backupConfig.Username);
                    await _settings.SetAsync(SettingsItems.DatabasePassword, backupConfig.Password);
                    _measurementService.Start();
                }
            }

            // Re-enables the fields according to the local/remote choice, whatever the test
            // result.
            IsDatabaseConfigEnabled = !DatabaseIsLocal;
            ContentDialog dialog = new()
            {
                Title = "Database connection test",
                Content = message,
                CloseButtonText = "Dialog_Ok".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme,
            };
            await dialog.ShowAsync();
            // Only a successful test leads to a restart; after a failure the dialog is the last
            // step.
            if (isConnected == false)
            {
                return;
            }

            await RestartApp();
        }

        private async Task RestartApp()
        {
            // The restart is requested with empty arguments. Only NotInForeground and Other show
            // the manual-restart dialog; any other failure reason shows nothing.
            var reason = await CoreApplication.RequestRestartAsync("");
            if (reason is AppRestartFailureReason.NotInForeground or AppRestartFailureReason.Other)
            {
                var dialog = new ContentDialog
                {
                    Title = "Restart",
                    Content = "The application failed to restart, please do it manually to apply the changes.",
                    CloseButtonText = "Dialog_Ok".GetLocalized(),
                    RequestedTheme = ThemeSelectorService.Theme,
                };
                await dialog.ShowAsync();
            }
        }

        private string GetVersionDescription()
        {
            var appName = "AppDisplayName".GetLocalized();
            var version = Windows.ApplicationModel.Package.Current.Id.Version;

            return $"{appName} - {version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }

        /// <summary>
        /// Opens the folder using the windows explorer.
        /// </summary>
        private async Task OpenDataFolder()
        {
            await Launcher.LaunchFolderPathAsync(DataFolderPath);
        }

        /// <summary>
        /// The busy indicator is turned off after the try/catch on every path, including a
        /// cancelled picker. Any exception, whether from the picker, the repositories or the file
        /// write, produces the error info bar instead of the success one.
        /// </summary>
        private async Task ExportData()
        {
            try
            {
                // ReSharper disable once InconsistentNaming
                var fsp = new FileSavePicker();
                fsp.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
                fsp.FileTypeChoices.Add("Json", new List<string> { ".json" });
                fsp.SuggestedFileName = "Accuracy2_ExportData";
                var file = await fsp.PickSaveFileAsync();
                // A null file means the picker was cancelled; nothing is read or written.
                if (file is not null)
                {
                    WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState()
                    {
                        IsBusy = true,
                        UpperText = "BusyIndicator_Exporting_Data_Main".GetLocalized(),
                        LowerText = "BusyIndicator_Take_Minutes".GetLocalized(),
                    });

                    var data = new ExportData();
                    // All four reads run inside a single read-only scope, which is disposed before
                    // serialization.
                    using (var context = _dbContextScopeFactory.CreateReadOnly())
                    {
                        data.DisplayParameterSets = (await _displayParametersRepository.GetAsync(0, -1)).ToList();
                        data.Sequences = (await _sequencesRepository.GetFullAsync(0, -1)).ToList();
                        data.Watches = (await _watchesRepository.GetAsync(0, -1)).ToList();
                        data.Parameters = (await _parametersRepository.GetAsync(0, -1)).ToList();
                    }

                    // Type names are written into the JSON so that the import side, which uses the
                    // matching reader, can rebuild derived child types such as OperationGroup.
                    var jsonContent = await Json.StringifyWithTypeNameHandlingAsync(data);
                    await FileIO.WriteTextAsync(file, jsonContent);

                    WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Success".GetLocalized(),
                        "InfoBar_Export_Data_Success_Message".GetLocalized(), InfoBarSeverity.Success));
                }
            }
            catch
            {
                WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Warning".GetLocalized(),
                    "InfoBar_Export_Data_Failed_Message".GetLocalized(), InfoBarSeverity.Error));
            }

            WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState()
            {
                IsBusy = false,
            });
        }

        /// <summary>
        /// Mirrors ExportData: cancelling the picker only turns the busy indicator off. Any failure
        /// while reading, deserializing or inserting shows the error info bar.
        /// </summary>
        private async Task ImportData()
        {
            try
            {
                // ReSharper disable once InconsistentNaming
                var fop = new FileOpenPicker();
                fop.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
                fop.FileTypeFilter.Add(".json");
                var file = await fop.PickSingleFileAsync();
                if (file is not null)
                {
                    WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState()
                    {
                        IsBusy = true,
                        UpperText = "BusyIndicator_Importing_Main".GetLocalized(),
                        LowerText = "BusyIndicator_Take_Minutes".GetLocalized(),
                    });

                    var jsonContent = await FileIO.ReadTextAsync(file);
                    var data = await Json.ToObjectWithTypeNameHandlingAsync<ExportData>(jsonContent);
                    // Deserialization may yield null, which CreateDataFromExport ignores, and the
                    // success message is still sent in that case.
                    await CreateDataFromExport(data);

                    WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Success".GetLocalized(),
                        "InfoBar_Import_Data_Success_Message".GetLocalized(), InfoBarSeverity.Success));
                }
            }
            catch
            {
                WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Warning".GetLocalized(),
                    "InfoBar_Import_Data_Failed_Message".GetLocalized(), InfoBarSeverity.Error));
            }

            WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState()
            {
                IsBusy = false,
            });

        }

        /// <summary>
        /// The four kinds are inserted in separate scopes, in order, each saved before the next
        /// begins. By the time parameters are inserted, display parameter sets, sequences and
        /// watches already carry their new database ids in memory. Each of those keeps its exported
        /// id in OldId and has Id zeroed, so the database assigns a fresh key instead of reusing
        /// the old one.
        /// </summary>
        private async Task CreateDataFromExport(ExportData data)
        {
            if (data is not null)
            {
                using (var context = _dbContextScopeFactory.Create())
                {
                    foreach (var displayParameterSet in data.DisplayParameterSets)
                    {
                        displayParameterSet.OldId = displayParameterSet.Id;
                        displayParameterSet.Id = 0;
                        await _displayParametersRepository.CreateAsync(displayParameterSet);
                    }

                    await context.SaveChangesAsync();
                }

                using (var context2 = _dbContextScopeFactory.Create())
                {
                    foreach (var sequence in data.Sequences)
                    {
                        sequence.OldId = sequence.Id;
                        sequence.Id = 0;
                        // Nested child ids are zeroed as well, so the whole tree is inserted as
                        // new rows. The duration is recomputed from the imported content before
                        // insertion.
                        SetAllChildIdTo0(sequence);
                        sequence.RecomputeDuration();
                        await _sequencesRepository.CreateAsync(sequence);
                    }

                    await context2.SaveChangesAsync();
                }

                using (var context3 = _dbContextScopeFactory.Create())
                {
                    foreach (var watch in data.Watches)
                    {
                        watch.OldId = watch.Id;
                        watch.Id = 0;
                        await _watchesRepository.CreateAsync(watch);
                    }

                    await context3.SaveChangesAsync();
                }

                using (var context4 = _dbContextScopeFactory.Create())
                {
                    foreach (var parameter in data.Parameters)
                    {
                        // Parameters get no OldId, because no other imported entity refers to
                        // them.
                        parameter.Id = 0;

                        // Foreign keys are remapped from old to new ids. Example: a parameter with
                        // DisplayParameterSetId 5, where the set exported as Id 5 was saved as Id
                        // 12, ends up pointing to 12. If no imported set has OldId 5, the old
                        // value 5 is kept unchanged.
                        if (parameter.DisplayParameterSetId.HasValue)
                        {
                            var displayParameterSet = data.DisplayParameterSets.FirstOrDefault(x =>
                                x.OldId == parameter.DisplayParameterSetId);
                            if (displayParameterSet is not null)
                            {
                                parameter.DisplayParameterSetId = displayParameterSet.Id;
                            }
                        }

                        if (parameter.SequenceId.HasValue)
                        {
                            var sequence = data.Sequences.FirstOrDefault(x =>
                                x.OldId == parameter.SequenceId);
                            if (sequence is not null)
                            {
                                parameter.SequenceId = sequence.Id;
                            }
                        }

                        if (parameter.WatchId.HasValue)
                        {
                            var watch = data.Watches.FirstOrDefault(x =>
                                x.OldId == parameter.WatchId);
                            if (watch is not null)
                            {
                                parameter.WatchId = watch.Id;
                            }
                        }

                        await _parametersRepository.CreateAsync(parameter);
                    }

                    await context4.SaveChangesAsync();
                }
            }
        }

        /// <summary>
        /// Walks the group tree depth-first, zeroing the ids of every descendant; the ids inside a
        /// nested group are cleared before that group's own id. The root group's id is left to the
        /// caller, which zeroes it separately.
        /// </summary>
        private void SetAllChildIdTo0(OperationGroup group)
        {
            foreach (var child in group.Children)
            {
                if (child is OperationGroup child1)
                {
                    SetAllChildIdTo0(child1);
                }

                child.Id = 0;
            }
        }
    }
}
