/*
 * Keeps the measurement list of the watch detail screen in step with messages from
 * WatchesViewModel. A change of its Selected watch first offers to save pending edits of the old
 * watch, then moves change tracking to the new watch and reloads. FromDate and ToDate are only
 * cached here, and they reach the list when a Searched flag turns true. LoadData queries
 * measurements for the current watch inside a read-only database scope, with or without the date
 * range, and refills Measurements. Commands built lazily on first access drive saving, CSV export,
 * deletion guarded against running devices, and navigation to a charts page after the points are
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;

namespace OneOf.ViewModels;

/// <summary>
/// As an ObservableRecipient it registers these four IRecipient handlers with the messenger when it
/// is activated, so the handlers are called only while IsActive is true.
/// </summary>
public class WatchesDetailViewModel : ObservableRecipient, IRecipient<PropertyChangedMessage<Watch>>, IRecipient<WatchMeasurementsDeletionMessage>, IRecipient<PropertyChangedMessage<DateTimeOffset?>>, IRecipient<PropertyChangedMessage<bool>>
{
    /// <summary>
    /// All services are resolved from Ioc.Default when the instance is constructed, so the
    /// container must be configured first; GetRequiredService throws if a service is not
    /// registered.
    /// </summary>
    private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
    private readonly IMeasurementRepository _measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
    private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
    private readonly IWatchRepository _watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();
    private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
    private readonly IFileService _fileService = Ioc.Default.GetRequiredService<IFileService>();
    private bool _isEmpty;
    private DateTimeOffset? _fromDate;
    private DateTimeOffset? _toDate;
    private bool _isEditionPaneOpen;
    private RelayCommand _toggleEditionPane;
    private AsyncRelayCommand _saveCommand;
    private AsyncRelayCommand _csvExportCommand;
    private Watch _selectedWatch;
    private MeasurementList _measurements;
    private Measurement _selectedMeasurments;
    private RelayCommand _navigateToDetailsCommand;
    private AsyncRelayCommand _deleteMeasurementCommand;
    private AsyncRelayCommand _refreshCommand;

    public bool IsEmpty
    {
        get { return _isEmpty; }
        // The third argument also broadcasts a PropertyChangedMessage<bool> with this instance as
        // sender, which this class's own bool handler ignores because it only accepts
        // WatchesViewModel as sender.
        set { SetProperty(ref _isEmpty, value, true); }
    }

    public bool IsEditionPaneOpen
    {
        get { return _isEditionPaneOpen; }
        set { SetProperty(ref _isEditionPaneOpen, value); }
    }

    public Watch SelectedWatch
    {
        get { return _selectedWatch; }
        set
        {
            SetProperty(ref _selectedWatch, value);
            // Measurements must already exist here; the constructor creates it before anything can
            // assign SelectedWatch.
            Measurements.Watch = value;
        }
    }

    public MeasurementList Measurements
    {
        get { return _measurements; }
        set { SetProperty(ref _measurements, value); }
    }

    public Measurement SelectedMeasurement
    {
        get { return _selectedMeasurments; }
        set { SetProperty(ref _selectedMeasurments, value); }
    }

    /// <summary>
    /// Each command is created on first access and cached in its field, so bindings always get the
    /// same instance.
    /// </summary>
    public IAsyncRelayCommand SaveCommand => _saveCommand ?? (_saveCommand = new AsyncRelayCommand(Save));

    public IAsyncRelayCommand CsvExportCommand => _csvExportCommand ?? (_csvExportCommand = new AsyncRelayCommand(ExportAsCsv));
    public IAsyncRelayCommand DeleteMeasurementCommand => _deleteMeasurementCommand ?? (_deleteMeasurementCommand = new AsyncRelayCommand(DeleteMeasurement));

    public IAsyncRelayCommand RefreshCommand => _refreshCommand ?? (_refreshCommand = new AsyncRelayCommand(LoadData));

    public ICommand ToggleEditionPane => _toggleEditionPane ?? (_toggleEditionPane = new RelayCommand(() => IsEditionPaneOpen = !IsEditionPaneOpen));

    public ICommand NavigateToDetailsCommand => _navigateToDetailsCommand ?? (_navigateToDetailsCommand = new RelayCommand(OnNavigateToDetails));

    public WatchesDetailViewModel()
    {
        Measurements = new MeasurementList(_dbContextScopeFactory, _measurementRepository, _logger);
        // Assigning the field directly raises no PropertyChanged during construction.
        _isEditionPaneOpen = WindowSizeHelper.IsWideEnough();
    }

    ~WatchesDetailViewModel()
    {
    }

    public async void Receive(WatchMeasurementsDeletionMessage message)
    {
        // Reloads with the current watch and dates whenever a deletion message arrives.
        await LoadData();
    }

    public void Receive(PropertyChangedMessage<DateTimeOffset?> message)
    {
        // Dates are only stored, without a reload; the setters re-broadcast them with this
        // instance as sender, so this handler skips its own echoes.
        if (message.Sender.GetType() == typeof(WatchesViewModel) && message.PropertyName == "FromDate")
            FromDate = message.NewValue;

        if (message.Sender.GetType() == typeof(WatchesViewModel) && message.PropertyName == "ToDate")
            ToDate = message.NewValue;
    }

    public async void Receive(PropertyChangedMessage<bool> message)
    {
        // Only a true Searched value from WatchesViewModel acts: it resets the list properties,
        // copies the cached dates into the list, then reloads; false values change nothing.
        if (message.Sender.GetType() == typeof(WatchesViewModel) && message.PropertyName == "Searched" && message.NewValue)
        {
            Measurements.ResetProperties();
            Measurements.FromDate = FromDate;
            Measurements.ToDate = ToDate;
            await LoadData();
        }
    }

    public DateTimeOffset? FromDate
    {
        get { return _fromDate; }
        set { SetProperty(ref _fromDate, value, true); }
    }

    public DateTimeOffset? ToDate
    {
        get { return _toDate; }
        set { SetProperty(ref _toDate, value, true); }
    }

    // Reacts when the selected watch is changed
    // Performs save tasks
    // Load measurements
    public async void Receive(PropertyChangedMessage<Watch> message)
    {
        if (message.Sender.GetType() == typeof(WatchesViewModel) && message.PropertyName == "Selected")
        {
            // The database check runs only when a watch was already selected, so the first
            // selection, or a watch not yet stored, never triggers the save prompt.
            var containsWatch = SelectedWatch == null ? false : await IsSelectedWatchInDatabase();

            if (containsWatch)
                await AskSave();

            // Tracking stops on the outgoing watch before the reference is replaced, and starts on
            // the incoming one before its measurements load.
            if (SelectedWatch != null)
                SelectedWatch.StopTracking();

            SelectedWatch = message.NewValue;

            // A null new watch clears the selection without reloading, so the previous
            // measurements stay listed.
            if (SelectedWatch != null)
            {
                SelectedWatch.StartTracking();
                await LoadData();
            }
        }
    }

    public async Task AskSave()
    {
        // The dialog appears only for a changed watch; any result other than Primary, including
        // closing the dialog, calls RejectChanges.
        if (SelectedWatch != null && SelectedWatch.IsChanged)
        {
            var dialog = new ContentDialog()
            {
                Title = "Save changes?",
                Content = "The current watch has unsaved changes, do you want to save them?",
                PrimaryButtonText = "Save",
                CloseButtonText = "Discard",
                RequestedTheme = ThemeSelectorService.Theme
            };
            var response = await dialog.ShowAsync();

            if (response == ContentDialogResult.Primary)
            {
                await Save();
            }
            else
            {
                SelectedWatch.RejectChanges();
            }
        }

        return;
    }

    // Load data from database
    public async Task LoadData()
    {
        // IsEmpty stays false while the query runs and is recomputed from the final count; each
        // assignment is also broadcast.
        IsEmpty = false;

        // Clear measurements
        Measurements.ClearUnique();
        Measurements.ResetProperties();

        IEnumerable<Measurement> measurements;
        // The read-only scope covers only the query, so the loop below works on the returned
        // entities after the scope is disposed.
        using (var _dbContextScope = _dbContextScopeFactory.CreateReadOnly())
        {
            // Either bound alone picks the range overload, with null passed for the missing one;
            // for example, FromDate set and ToDate null still calls the three-argument version.
            if (FromDate != null || ToDate != null)
            {
                measurements = await _measurementRepository.GetByWatchAsync(SelectedWatch, FromDate?.LocalDateTime, ToDate?.LocalDateTime);
            }
            else
            {
                measurements = await _measurementRepository.GetByWatchAsync(SelectedWatch);
            }
        }

        foreach (var measurement in measurements)
        {
            // Duration metadata is recomputed for each measurement before it is added to the list.
            measurement.RecomputeDurationMetadata();
            Measurements.AddUnique(measurement);
        }

        IsEmpty = Measurements.Count == 0;
    }

    private async void OnNavigateToDetails()
    {
        if (SelectedMeasurement != null)
        {
            // The busy indicator is sent first, and the 50 ms delay returns control to the UI
            // before point loading starts.
            Messenger.Send(new BusyIndicatorChangeState()
            {
                IsBusy = true,
                UpperText = ResourceExtensions.GetLocalized("BusyIndicator_Loading_Charts_Main"),
                LowerText = ResourceExtensions.GetLocalized("BusyIndicator_Take_Seconds")
            });
            await Task.Delay(50);
            await LoadPoints();
            // Navigation happens only after every orientation's points are loaded, and the
            // indicator is cleared afterwards.
            NavigationService.Navigate(typeof(MeasurementDetailsPage), SelectedMeasurement);
            Messenger.Send(new BusyIndicatorChangeState()
            {
                IsBusy = false,
            });
        }
    }

    /// <summary>
    /// Makes one repository call per OrientedMeasurement inside a single read-only scope, then
    /// recomputes duration metadata now that the points are present.
    /// </summary>
    public async Task LoadPoints()
    {
        if (SelectedMeasurement != null)
        {
            var measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
            // This local variable shadows the field of the same name and is resolved again from
            // the container.
            IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
            using var _dbContextScope = _dbContextScopeFactory.CreateReadOnly();
            foreach (OrientedMeasurement o in SelectedMeasurement.OrientedMeasurements)
            {
                o.Points = await measurementRepository.GetOrientedPointsAsync(SelectedMeasurement, o.Id);
            }
            SelectedMeasurement.RecomputeDurationMetadata();
        }
    }

    // Save the selected watch
    private async Task Save()
    {
        // A null or unchanged watch is left alone; the update and SaveChangesAsync share one
        // writable scope.
        if (SelectedWatch != null && SelectedWatch.IsChanged)
        {
            using (var _dbContextScope = _dbContextScopeFactory.Create())
            {
                await _watchRepository.UpdateAsync(SelectedWatch, acceptChanges: true);
                await _dbContextScope.SaveChangesAsync();
            }

            // Raises PropertyChanged for SelectedWatch after the commit, so bindings re-read the
            // watch.
            OnPropertyChanged("SelectedWatch");
        }
    }

    // Export result file as CSV
    private async Task ExportAsCsv()
    {
        if (SelectedMeasurement != null)
        {
            // The success info bar is sent only after the export task completes; with no selected
            // measurement the command does nothing.
            await _fileService.ExportToCsv(SelectedMeasurement);
            Messenger.Send(new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Success"), ResourceExtensions.GetLocalized("InfoBar_CSVSuccess"), InfoBarSeverity.Success));
        }
    }

    // Delete selected measurement
    private async Task DeleteMeasurement() {

        // Short-circuiting means the confirmation dialog appears only when a measurement is
        // selected.
        if (SelectedMeasurement != null && await AskDeleteMeasurementConfirmation() == ContentDialogResult.Primary)
        {
            using (var dbContextScope = _dbContextScopeFactory.CreateReadOnly())
            {
                var torterenService = Ioc.Default.GetRequiredService<IH2iService>();
                // A running device whose current measurement has the same Id blocks deletion: an
                // error info bar is sent and the method returns.
                if (torterenService.GetRunningDevices().Any(d => d.CurrentMeasurement != null && d.CurrentMeasurement.Id == SelectedMeasurement.Id))
                {
                    InfoBarMessage message = new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Impossible_Delete_Measurement_Title"), ResourceExtensions.GetLocalized("InfoBar_Impossible_Delete_Measurement_In_Use_Title"), InfoBarSeverity.Error);
                    Messenger.Send<InfoBarMessage>(message);
                    return;
                }
                // A device in the Delete process state holding this measurement only produces a
                // warning, and deletion still goes ahead.
                if (torterenService.GetDevices().Where(d => d.ProcessState == ProcessState.Delete).Any(d => d.CurrentMeasurement != null && d.CurrentMeasurement.Id == SelectedMeasurement.Id))
                {
                    InfoBarMessage message = new InfoBarMessage(ResourceExtensions.GetLocalized("InfoBar_Delete_Measurement_Title"), ResourceExtensions.GetLocalized("InfoBar_Delete_Measurement_Message"), InfoBarSeverity.Warning);
                    Messenger.Send<InfoBarMessage>(message);
                }
            }

            // Runs on a thread pool task with its own writable scope: the sequence's deletable
            // operations with a nonzero Id go first, then the sequence, then the measurement, all
            // committed by one SaveChangesAsync.
            var measurementToDelete = SelectedMeasurement;
            await Task.Run(async () =>
            {
                using var _dbContextScope = _dbContextScopeFactory.Create();

                if (measurementToDelete.Sequence != null)
                {
                    await _sequenceRepository.DeleteOperations(measurementToDelete.Sequence.GetDeletableOperations().Where(o => o.Id != 0));
                    await _sequenceRepository.DeleteAsync(measurementToDelete.Sequence);
                }

                await _measurementRepository.DeleteAsync(measurementToDelete);
                await _dbContextScope.SaveChangesAsync();
            });

            // The measurement leaves the list only after the database task has finished.
            Measurements.RemoveUnique(measurementToDelete);
        }
    }

    private async Task<ContentDialogResult> AskDeleteMeasurementConfirmation()
    {
        var dialog = new ContentDialog()
        {
            Title = "Delete measurement confirmation",
            Content = "Do you really want to delete this measureent ?",
            PrimaryButtonText = ResourceExtensions.GetLocalized("Dialog_Ok"),
            CloseButtonText = ResourceExtensions.GetLocalized("Dialog_Cancel"),
            RequestedTheme = ThemeSelectorService.Theme
        };

        // Returns the raw result; DeleteMeasurement treats only Primary as confirmation.
        return await dialog.ShowAsync();
    }

    private async Task<bool> IsSelectedWatchInDatabase()
    {
        using var _dbContextScope = _dbContextScopeFactory.CreateReadOnly();
        // SelectedWatch must not be null here, and the caller checks this; the result is true when
        // a lookup by Id finds a stored row.
        return await _watchRepository.GetByIdAsync(SelectedWatch.Id) != null;
    }
}
