/*
 * Backs a list-and-details screen of watches. It loads the first twenty matching watches into a
 * WatchList, filtered by search text and, when dates are set, by the ids of watches that have
 * measurements in that date range. Users can add, duplicate, save and delete watches. Search
 * copies the filters into the list, stores the filtered ids in _watchIds and reloads through
 * LoadDataAsync, which queries with those ids. Every repository call runs inside a scope from the
 * context scope factory, and writes are committed with SaveChangesAsync on that scope. Deletion
 * asks the device service which measurements are in use, and it reports results to other screens
 * through messenger messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using OneOf.Core;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Microsoft.UI.Xaml.Controls;
using Microsoft.EntityFrameworkCore.Internal;
using CommunicationApi.Enums;

namespace OneOf.ViewModels
{
    /// <summary>
    /// Inherits ObservableRecipient so that Messenger is available for busy-indicator, info-bar and
    /// deletion messages. Each property setter passes true to SetProperty, which also broadcasts a
    /// property-changed message through that messenger.
    /// </summary>
    public class WatchesViewModel : ObservableRecipient
    {
        /// <summary>
        /// All services are resolved from the default Ioc container when the view model is
        /// constructed, and GetRequiredService throws if one is not registered.
        /// </summary>
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly IWatchRepository _watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        private readonly IMeasurementRepository _measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
        private readonly IDisplayParameterRepository _displayParameterRepository = Ioc.Default.GetRequiredService<IDisplayParameterRepository>();
        private readonly IParameterRepository _parameterRepository = Ioc.Default.GetRequiredService<IParameterRepository>();

        /// <summary>
        /// Produces read-only or writable scopes, and every repository call in this class is
        /// wrapped in one of them.
        /// </summary>
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        private string _searchText;

        private DateTimeOffset? _fromDate;

        private DateTimeOffset? _toDate;

        private bool _searched;

        /// <summary>
        /// Starts as null (no id filter). Search replaces it with the date-filtered ids, or with null
        /// when neither date is set, and LoadDataAsync passes it unchanged to the watch repository.
        /// </summary>
        private List<int> _watchIds;

        private AsyncRelayCommand _generateDataCommand;

        private AsyncRelayCommand _duplicateCommand;

        private AsyncRelayCommand _searchCommand;

        private AsyncRelayCommand _clearSearchCommand;

        private AsyncRelayCommand _clearFromDateCommand;

        private AsyncRelayCommand _clearToDateCommand;

        private Watch _selected;

        /// <summary>
        /// The setter re-evaluates the Remove and Duplicate commands, because both are enabled only
        /// while a watch is selected.
        /// </summary>
        public Watch Selected
        {
            get => _selected;
            set
            {
                SetProperty(ref _selected, value, true);
                _removeCommand?.NotifyCanExecuteChanged();
                _duplicateCommand?.NotifyCanExecuteChanged();
            }
        }


        /// <summary>
        /// The collection bound to the screen, which also carries the current filter text, dates
        /// and filtered ids.
        /// </summary>
        public WatchList Watches { get; private set; }

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value, true);
        }

        public DateTimeOffset? FromDate
        {
            get => _fromDate;
            set => SetProperty(ref _fromDate, value, true);
        }

        public DateTimeOffset? ToDate
        {
            get => _toDate;
            set => SetProperty(ref _toDate, value, true);
        }

        public bool Searched
        {
            get => _searched;
            set => SetProperty(ref _searched, value, true);
        }

        /// <summary>
        /// Shared random source for RandomDay, so that repeated calls do not reuse one seed.
        /// </summary>
        private Random gen = new Random();

        /// <summary>
        /// The list shares this view model's scope factory, watch repository and logger.
        /// </summary>
        public WatchesViewModel()
        {
            Watches = new WatchList(_dbContextScopeFactory, _watchRepository, _logger);
        }

        ~WatchesViewModel()
        {
        }



        /// <summary>
        /// Commands are created lazily on the first read of their public properties and are reused
        /// afterwards.
        /// </summary>
        private AsyncRelayCommand<ListDetailsViewState> _loadDataCommand;

        private AsyncRelayCommand<SelectionChangedEventArgs> _saveOnSelectionChangedCommand;

        private AsyncRelayCommand _addCommand;

        private AsyncRelayCommand _removeCommand;

        public IAsyncRelayCommand LoadDataCommand => _loadDataCommand ??=
            new AsyncRelayCommand<ListDetailsViewState>(LoadDataAsync);

        public IAsyncRelayCommand AddCommand => _addCommand ??= new AsyncRelayCommand(Add);

        public IAsyncRelayCommand RemoveCommand =>
            _removeCommand ??= new AsyncRelayCommand(Remove, () => Selected != null);

        public IAsyncRelayCommand GenerateDataCommand => _generateDataCommand ??=
            new AsyncRelayCommand(GenerateData);

        public IAsyncRelayCommand DuplicateCommand => _duplicateCommand ??= new AsyncRelayCommand(Duplicate, () => Selected != null);


        public IAsyncRelayCommand SearchCommand => _searchCommand ??= new AsyncRelayCommand(Search);

        public IAsyncRelayCommand ClearSearchCommand => _clearSearchCommand ??= new AsyncRelayCommand(ClearSearch);

        public IAsyncRelayCommand ClearFromDateCommand => _clearFromDateCommand ??= new AsyncRelayCommand(ClearFromDate);

        public IAsyncRelayCommand ClearToDateCommand => _clearToDateCommand ??= new AsyncRelayCommand(ClearToDate);

        /// <summary>
        /// Exposed as SaveCommand, but it runs SaveOnSelectionChanged, which persists the watch
        /// that was just deselected.
        /// </summary>
        public IAsyncRelayCommand SaveCommand => _saveOnSelectionChangedCommand ??=
            new AsyncRelayCommand<SelectionChangedEventArgs>(SaveOnSelectionChanged);



        /// <summary>
        /// Replaces the list contents with the first page of matches. It resets the list's
        /// properties, clears it, reads the watches in a read-only scope, and then adds each one
        /// with AddUnique.
        /// </summary>
        public async Task LoadDataAsync(ListDetailsViewState viewState)
        {
            Watches.ResetProperties();
            Watches.ClearUnique();

            IEnumerable<Watch> watches;
            using (_dbContextScopeFactory.CreateReadOnly())
            {
                // Offset 0 and count 20, so only the first twenty matches for the id filter and
                // search text are shown.
                watches = await _watchRepository.GetAsync(_watchIds, 0, 20, SearchText);
            }

            foreach (var watch in watches)
            {
                Watches.AddUnique(watch);
            }
        }

        /// <summary>
        /// Creates a watch with a default name and empty text fields and saves it before adding it
        /// to the list and selecting it, so the selected item already exists in the database.
        /// </summary>
        private async Task Add()
        {
            var watch = new Watch()
            {
                Name = "My watch",
                Brand = "",
                Series = "",
                Type = "",
                Caliber = "",
                Reference = "",
            };

            using (var _ = _dbContextScopeFactory.Create())
            {
                await _watchRepository.CreateAsync(watch);
                await _.SaveChangesAsync();
            }

            Watches.AddUnique(watch);
            Selected = watch;
        }


        /// <summary>
        /// Deletes only after the user confirms, and then takes one of two paths. The whole watch
        /// is deleted only if none of its measurements is the current measurement of a
        /// running device and no device holds an auto-saving parameter set for this watch outside
        /// the Downloading state. Otherwise the watch is kept and only its other measurements are
        /// deleted.
        /// </summary>
        private async Task Remove()
        {
            var result = await AskDeleteWatchConfirmation(Selected);
            if (result == ContentDialogResult.Primary)
            {
                // Holds on to the watch being deleted, because Selected is reassigned once the
                // deletion finishes.
                var toRemove = Selected;


                var measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
                var torterenService = Ioc.Default.GetRequiredService<IH2iService>();

                var measurementsToAvoid = new List<Measurement>();
                var allMeasurements = new List<Measurement>();

                bool canRemoveAllMeasurements = false;

                using (_dbContextScopeFactory.CreateReadOnly())
                {
                    // A measurement goes into measurementsToAvoid when its id equals the current
                    // measurement id of a running device. All measurements of the watch are
                    // checked here.
                    var runningDevices = torterenService.GetRunningDevices();
                    var measurements = await measurementRepository.GetByWatchAsync(Selected, 0, -1);
                    measurementsToAvoid = measurements.Where(m => runningDevices.Any(d => d.CurrentMeasurement != null && d.CurrentMeasurement.Id == m.Id)).ToList();
                    allMeasurements = measurements.ToList();

                    // This only warns, and the delete still continues, when a device in the
                    // Downloading state is recording one of these measurements.
                    if (torterenService.GetDevices().Where(d => d.ProcessState == ProcessState.Downloading).Any(d => allMeasurements.Any(m => d.CurrentMeasurement != null && d.CurrentMeasurement.Id == m.Id)))
                    {
                        var infoBar1 = new InfoBarMessage(
                            "InfoBar_Delete_Watch_Measurement_Title".GetLocalized(),
                            "InfoBar_Delete_Watch_Measurement_Message".GetLocalized(),
                            InfoBarSeverity.Warning, 5);
                        Messenger.Send(infoBar1);
                    }

                    // Example: a device whose current parameter set has this watch's Id as
                    // WatchId, with AutoSave true, in any state other than Downloading, makes this
                    // false and sends the delete down the partial path.
                    canRemoveAllMeasurements = !torterenService.GetDevices().Any(d => d.CurrentParameterSet != null && d.CurrentParameterSet.WatchId == Selected.Id && d.CurrentParameterSet.AutoSave && d.ProcessState != ProcessState.Downloading);

                }

                if (measurementsToAvoid.Count() == 0 && canRemoveAllMeasurements)
                {

                    // The deletion runs on a worker thread, while the busy-indicator messages are
                    // dispatched back to the UI thread before and after the work.
                    await Task.Run(async () =>
                    {
                        await OneOfUtils.DispatchToUIAsync(async () =>
                        {
                            Messenger.Send(new BusyIndicatorChangeState
                            {
                                IsBusy = true,
                                UpperText = "BusyIndicator_Deleting_Data".GetLocalized(),
                                LowerText = "BusyIndicator_Take_Seconds".GetLocalized(),
                            });
                            await Task.Delay(50);
                        }, CoreDispatcherPriority.Normal);

                        using (var _ = _dbContextScopeFactory.Create())
                        {
                            var measurements = await _measurementRepository.GetByWatchAsync(toRemove, 0, -1);
                            // For each measurement that has a sequence, the sequence's deletable
                            // operations whose Id is not zero are removed first, and then the
                            // sequence itself.
                            foreach (var meas in measurements.Where(x => x.Sequence != null))
                            {
                                await _sequenceRepository.DeleteOperations(meas.Sequence.GetDeletableOperations().Where(o => o.Id != 0));
                                await _sequenceRepository.DeleteAsync(meas.Sequence);
                            }

                            // The watch is deleted after its sequences, in the same writable
                            // scope, and one SaveChangesAsync commits all of it together.
                            await _watchRepository.DeleteAsync(toRemove);
                            await _.SaveChangesAsync();
                        }

                        await OneOfUtils.DispatchToUIAsync(() =>
                        {
                            Messenger.Send(new BusyIndicatorChangeState
                            {
                                IsBusy = false
                            });
                        }, CoreDispatcherPriority.Normal);
                    });
                    // Chooses the neighbour to select next: the item now at the removed index, or
                    // the previous one if the last item was removed. Example: removing index 4 of
                    // 5 leaves 4 items, so the index equals Count and becomes 3. An empty list, or
                    // a watch not found in it, clears Selected.
                    var indexToDelete = Watches.IndexOf(toRemove);
                    Watches.RemoveUnique(toRemove);

                    if (indexToDelete == Watches.Count)
                    {
                        indexToDelete--;
                    }
                    if (indexToDelete >= 0 && Watches.Count > 0)
                    {
                        Selected = Watches.ElementAt(indexToDelete);
                    }
                    else
                    {
                        Selected = null;
                    }

                    // Tells other screens that this watch no longer exists.
                    Messenger.Send(new WatchDeletionMessage(toRemove));
                }
                else
                {
                    // Partial path: the watch stays. Sequences belonging to measurements outside
                    // measurementsToAvoid are deleted, the repository deletes the watch's
                    // measurements except those to avoid, and the user then gets an error info
                    // bar.
                    await Task.Run(async () =>
                    {
                        using var _ = _dbContextScopeFactory.Create();
                        var measurements = await _measurementRepository.GetByWatchAsync(toRemove, 0, -1);
                        foreach (var meas in measurements.Where(x => x.Sequence != null))
                        {
                            if (measurementsToAvoid.Any(x => x.Id == meas.Id))
                            {
                                continue;
                            }

                            await _sequenceRepository.DeleteOperations(meas.Sequence.GetDeletableOperations().Where(o => o.Id != 0));
                            await _sequenceRepository.DeleteAsync(meas.Sequence);
                        }

                        // measurementsToAvoid comes from the earlier read-only check, so it lists
                        // matches found among all of the watch's measurements.
                        await measurementRepository.DeleteByWatchAsync(toRemove, measurementsToAvoid.AsEnumerable());
                        await _.SaveChangesAsync();
                    });

                    // Other screens are told that the watch's measurements changed, even though
                    // the watch itself was not deleted.
                    Messenger.Send(new WatchMeasurementsDeletionMessage(toRemove));
                    var infoBar2 = new InfoBarMessage(
                        "InfoBar_Unable_Delete_Watch_Title".GetLocalized(),
                        "InfoBar_Unable_Delete_Watch_Message".GetLocalized(),
                        InfoBarSeverity.Error, 5);
                    Messenger.Send(infoBar2);
                }
            }
        }

        /// <summary>
        /// Returns Primary when the user presses OK. The dialog takes the app's current theme.
        /// </summary>
        private async Task<ContentDialogResult> AskDeleteWatchConfirmation(Watch watch)
        {
            var dialog = new ContentDialog()
            {
                Title = "Delete watch confirmation",
                Content = $"Do you really want to delete '{watch.Name}' ? All its related measurements wll be deleted.",
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                CloseButtonText = "Dialog_Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            };

            return await dialog.ShowAsync();
        }

        /// <summary>
        /// Persists the deselected watch with UpdateAsync in its own writable scope. Only the first
        /// removed item is saved, and nothing happens if no item was removed or that item is not a
        /// Watch.
        /// </summary>
        private async Task SaveOnSelectionChanged(SelectionChangedEventArgs args)
        {
            if(args.RemovedItems.Count > 0)
            {
                if(args.RemovedItems[0] is Watch watch)
                {
                    using var _ = _dbContextScopeFactory.Create();
                    await _watchRepository.UpdateAsync(watch, true);
                    await _.SaveChangesAsync();
                }
            }
        }

        /// <summary>
        /// Resets the text and both dates in this view model and in the list, then reruns Search.
        /// With both dates null, Search removes the id filter.
        /// </summary>
        public async Task ClearSearch()
        {
            SearchText = "";
            Watches.FilterText = SearchText;
            FromDate = null;
            Watches.FromDate = FromDate;
            ToDate = null;
            Watches.ToDate = ToDate;
            await Search();
        }

        /// <summary>
        /// Clears only the start date in both places, and the list is not reloaded until the next
        /// Search.
        /// </summary>
        public async Task ClearFromDate()
        {
            FromDate = null;
            Watches.FromDate = FromDate;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Clears only the end date. As with the start date, the list keeps its current contents
        /// until the next Search.
        /// </summary>
        public async Task ClearToDate()
        {
            ToDate = null;
            Watches.ToDate = ToDate;
            await Task.CompletedTask;
        }

        /// <summary>
        /// If either date is set, asks the measurement repository for watches measured in that
        /// range, passing the dates as local times and a missing bound as null. Their ids become
        /// the filter. Without dates the id filter is removed. Then the filters are copied into the
        /// list and the first page is reloaded.
        /// </summary>
        public async Task Search()
        {
            if (FromDate != null || ToDate != null)
            {
                using var _ = _dbContextScopeFactory.CreateReadOnly();
                var measurements = await _measurementRepository.GetAllWatchesByDateAsync(
                    FromDate?.LocalDateTime,
                    ToDate?.LocalDateTime);
                // The ids are stored both in the list and in _watchIds, which LoadDataAsync uses
                // for its query.
                Watches.FilteredWatchesId = measurements.Select(w => w.Id).ToList();
            }
            else
            {
                Watches.FilteredWatchesId = null;
            }

            _watchIds = Watches.FilteredWatchesId;

            Watches.FilterText = SearchText;
            Watches.FromDate = FromDate;
            Watches.ToDate = ToDate;
            await LoadDataAsync(ListDetailsViewState.Both);

            // Setting false first means listeners see a change to true after every search, even
            // when Searched was already true.
            Searched = false;
            Searched = true;
        }


        /// <summary>
        /// Fills the database with bulk test data behind a busy indicator. It creates 50 watches
        /// named by their index, each with 50 default measurements that hold one point and a random
        /// start day. It then creates 250 sequences for each of four device types, 250 display
        /// parameter sets and 250 parameter sets.
        /// </summary>
        private async Task GenerateData()
        {
            Messenger.Send(new BusyIndicatorChangeState
            {
                IsBusy = true,
                UpperText = "Currently generating your data...",
                LowerText = "This operation may take several minutes...",
            });

            await Task.Delay(50);


            for (int j = 0; j < 50; j++)
            {
                // Each watch gets its own scope and its own SaveChangesAsync, so a watch and its
                // 50 measurements are committed together before the next watch starts.
                using var _ = _dbContextScopeFactory.Create();
                var watch = new Watch()
                {
                    Name = j.ToString(),
                };

                await _watchRepository.CreateAsync(watch);

                for (var i = 0; i < 50; i++)
                {
                    // Each measurement references the watch created earlier in the same scope and
                    // is stored through UpdateAsync with true.
                    var measurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());
                    measurement.Watch = watch;
                    measurement.DeviceId = 0x01;
                    measurement.StartTime = RandomDay();
                    // The UTC start time is derived from the generated local start time, so the
                    // two always describe the same moment.
                    measurement.StartTimeUtc = measurement.StartTime.ToUniversalTime();

                    for (int h = 0; h < 1; h++)
                    {
                        await measurement.Add(new Point((uint)h));
                    }


                    await _measurementRepository.UpdateAsync(measurement, true);
                }

                await _.SaveChangesAsync();
            }

            // All 1000 sequences are committed with a single SaveChangesAsync at the end of this
            // scope.
            using (var _ = _dbContextScopeFactory.Create())
            {
                for (int i = 0; i < 250; i++)
                {
                    var sequence = new Sequence(DeviceType.Accuracy2, i.ToString());
                    await _sequenceRepository.CreateAsync(sequence);
                }
                for (int i = 0; i < 250; i++)
                {
                    var sequence = new Sequence(DeviceType.Boutique, i.ToString());
                    await _sequenceRepository.CreateAsync(sequence);
                }
                for (int i = 0; i < 250; i++)
                {
                    var sequence = new Sequence(DeviceType.Pro, i.ToString());
                    await _sequenceRepository.CreateAsync(sequence);
                }
                for (int i = 0; i < 250; i++)
                {
                    var sequence = new Sequence(DeviceType.Motion, i.ToString());
                    await _sequenceRepository.CreateAsync(sequence);
                }

                await _.SaveChangesAsync();

            }

            // The 250 display parameter sets are created from defaults, named by their index and
            // saved together.
            using (var _ = _dbContextScopeFactory.Create())
            {
                for (int i = 0; i < 250; i++)
                {
                    var displaySet = DisplayParameterSet.CreateDefault();
                    displaySet.Name = i.ToString();
                    await _displayParameterRepository.CreateAsync(displaySet);
                }

                await _.SaveChangesAsync();
            }

            // The 250 parameter sets are also created from defaults, named by their index and
            // saved together.
            using (var _ = _dbContextScopeFactory.Create())
            {
                for (int i = 0; i < 250; i++)
                {
                    var parameterSet = ParameterSet.CreateDefault();
                    parameterSet.Name = i.ToString();
                    await _parameterRepository.CreateAsync(parameterSet);
                }
                await _.SaveChangesAsync();
            }

            Messenger.Send(new BusyIndicatorChangeState
            {
                IsBusy = false
            });
        }


        /// <summary>
        /// Returns the fixed start date plus 0 to 59 whole days, because Random.Next(60) never
        /// returns 60.
        /// </summary>
        private DateTime RandomDay()
        {
            DateTime start = new DateTime(2022, 5, 1);
            int range = 60;
            return start.AddDays(gen.Next(range));
        }

        /// <summary>
        /// Copies the selected watch with CopyFrom, saves the copy in its own scope, and then adds
        /// it to the list and selects it. The command is enabled only while Selected is not null.
        /// </summary>
        private async Task Duplicate()
        {
            var watch = Selected;

            var duplicateWatch = watch.CopyFrom();

            using (var _sequenceUnitOfWork = _dbContextScopeFactory.Create())
            {
                await _watchRepository.CreateAsync(duplicateWatch);
                await _sequenceUnitOfWork.SaveChangesAsync();
            }

            Watches.AddUnique(duplicateWatch);
            Selected = duplicateWatch;
        }
    }
}
