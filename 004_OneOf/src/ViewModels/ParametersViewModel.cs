/*
 * Backs the parameter-set list screen: it loads up to 20 sets matching the search text into a
 * ParameterList and lets the user add, duplicate, remove and print them. Add and Duplicate save to
 * the database inside a writable scope before the new set is put in the list and selected. Remove
 * does the reverse: it updates the list and selection first and deletes from the database last.
 * Setting Selected refreshes the can-execute state of the remove and duplicate commands, which
 * both need a selection. Update messages about parameter sets keep at most one set in the list
 * marked as default.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Microsoft.UI.Xaml.Controls;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Views;
using OneOf.Views.Printing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.ViewModels
{
    /// <summary>
    /// As an ObservableRecipient, it receives the update message only while IsActive is true,
    /// because that is when the messenger registration happens.
    /// </summary>
    public class ParametersViewModel : ObservableRecipient,
        IRecipient<EntityUpdateMessage<ParameterSetUpdate>>
    {
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly IParameterRepository _parameterRepository = Ioc.Default.GetRequiredService<IParameterRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
        private readonly IH2iService _torterenService = Ioc.Default.GetRequiredService<IH2iService>();

        private string _searchText;
        private AsyncRelayCommand _duplicateCommand;
        private AsyncRelayCommand _searchCommand;
        private AsyncRelayCommand _clearSearchCommand;
        private AsyncRelayCommand _printQrCodesCommand;
        private AsyncRelayCommand _printBarCodesCommand;
        private ParameterSet _selected;

        public ParametersViewModel()
        {
            ParameterSets = new(_dbContextScopeFactory, _parameterRepository, _logger);
        }

        ~ParametersViewModel()
        {

        }

        public ParameterSet Selected
        {
            get => _selected;
            set
            {
                // Bound buttons re-check "Selected is not null" only when notified, so both
                // commands are told after every change of selection.
                SetProperty(ref _selected, value, true);
                _removeCommand?.NotifyCanExecuteChanged();
                _duplicateCommand?.NotifyCanExecuteChanged();
            }
        }

        public ParameterList ParameterSets { get; private set; }

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }


        #region ICommand

        private AsyncRelayCommand<ListDetailsViewState> _loadDataCommand;
        /// <summary>
        /// Each command property creates its command on first read and returns the same instance
        /// afterwards.
        /// </summary>
        public IAsyncRelayCommand LoadDataCommand => _loadDataCommand is not null ? _loadDataCommand : (_loadDataCommand = new AsyncRelayCommand<ListDetailsViewState>(LoadDataAsync));

        private AsyncRelayCommand _addCommand;
        public IAsyncRelayCommand AddCommand => _addCommand is not null ? _addCommand : (_addCommand = new AsyncRelayCommand(Add));

        public IAsyncRelayCommand DuplicateCommand => _duplicateCommand is not null ? _duplicateCommand : (_duplicateCommand = new AsyncRelayCommand(Duplicate, () => Selected is not null));

        private AsyncRelayCommand _removeCommand;
        public IAsyncRelayCommand RemoveCommand => _removeCommand is not null ? _removeCommand : (_removeCommand = new AsyncRelayCommand(Remove, () => Selected is not null));

        public IAsyncRelayCommand SearchCommand => _searchCommand is not null ? _searchCommand : (_searchCommand = new AsyncRelayCommand(Search));

        public IAsyncRelayCommand ClearSearchCommand => _clearSearchCommand is not null ? _clearSearchCommand : (_clearSearchCommand = new AsyncRelayCommand(ClearSearch));

        public IAsyncRelayCommand PrintQrCodesCommand => _printQrCodesCommand is not null ? _printQrCodesCommand : (_printQrCodesCommand = new AsyncRelayCommand(PrintCodes));

        public IAsyncRelayCommand PrintBarCodesCommand => _printBarCodesCommand is not null ? _printBarCodesCommand : (_printBarCodesCommand = new AsyncRelayCommand(PrintBarCodes));

        #endregion

        #region Public

        public async Task LoadDataAsync(ListDetailsViewState viewState)
        {
            // Reset and clear come first so a new search replaces the shown sets instead of adding
            // to them.
            ParameterSets.ResetProperties();
            ParameterSets.ClearUnique();
            using (IDbContextScope ctx = _dbContextScopeFactory.CreateReadOnly())
            {
                // Asks for the first page, offset 0 and 20 items, filtered by SearchText; a
                // read-only scope is enough because nothing is saved here.
                var parameters = await _parameterRepository.GetWithoutCopiesAsync(0, 20, SearchText);

                foreach (ParameterSet p in parameters)
                    ParameterSets.AddUnique(p);
            }
        }

        public void Receive(EntityUpdateMessage<ParameterSetUpdate> message)
        {
            var updatedParameterSet = message.Entity.ParameterSet;
            // Only a change of the default flag matters; other updates leave the list as it is.
            if (!message.Entity.DefaultHasChanged)
                return;

            // Finds another set in the list that is still marked default. For example, if set 7
            // becomes default while set 3 was default, set 3 is found here and its flag is
            // cleared.
            var previous = ParameterSets.FirstOrDefault(p => p.IsDefault && p.Id != updatedParameterSet.Id);
            if (previous is null)
                return;

            previous.IsDefault = false;
        }

        public async Task PrintCodes()
        {
            IEnumerable<ParameterSet> sets = ParameterSets;
            // An empty list returns early, so no print dialog opens.
            if (sets is null || sets.Count() <= 0)
                return;

            // Each chunk of 20 becomes one printed page; 45 sets give chunks of 20, 20 and 5.
            IEnumerable<IEnumerable<ParameterSet>> chunks = SplitIntoArrays(sets, 20);

            // Clearing first keeps pages from an earlier print job out of this one.
            ShellPage.PrintHelper.ClearPages();
            ShellPage.PrintHelper.PreparePrintContent(chunks.Select(p => new ParametersQrCodes(p)));
            await ShellPage.PrintHelper.ShowPrintUIAsync();
        }

        public async Task PrintBarCodes()
        {
            IEnumerable<ParameterSet> sets = ParameterSets;
            if (sets is null || sets.Count() <= 0)
                return;

            IEnumerable<IEnumerable<ParameterSet>> chunks = SplitIntoArrays(sets, 20);

            ShellPage.PrintHelper.ClearPages();
            // Same flow as PrintCodes, but the pages show barcodes.
            ShellPage.PrintHelper.PreparePrintContent(chunks.Select(p => new ParametersBarCodes(p)));
            await ShellPage.PrintHelper.ShowPrintUIAsync();
        }

        public static IEnumerable<IEnumerable<T>> SplitIntoArrays<T>(IEnumerable<T> array, int arraysSize)
        {
            // Float division counts a partial last chunk: 45 / 20f is 2.25, so i runs 0, 1 and 2.
            // An empty source yields no chunks. Each chunk is a lazy Skip/Take over the source, so
            // the source is enumerated again for every chunk.
            for (var i = 0; i < array.Count() / (float)arraysSize; i++)
            {
                yield return array.Skip(i * arraysSize).Take(arraysSize);
            }
        }

        public async Task ClearSearch()
        {
            // With empty text, the search that follows reloads without a filter.
            SearchText = "";
            ParameterSets.FilterText = SearchText;
            await Search();
        }

        public async Task Search()
        {
            // The list's filter text and the query both use the same SearchText.
            ParameterSets.FilterText = SearchText;
            await LoadDataAsync(ListDetailsViewState.Both);
        }

        #endregion

        #region Private

        /// <summary>
        ///  Add a new ParameterSet
        /// </summary>
        /// <returns></returns>
        private async Task Add()
        {
            // The new set is saved before it goes into the list, so the list holds only sets the
            // database has.
            var parameterSet = ParameterSet.CreateDefault();
            using (IDbContextScope ctx = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.CreateAsync(parameterSet);
                await ctx.SaveChangesAsync();
            }

            ParameterSets.AddUnique(parameterSet);
            Selected = parameterSet;
        }

        private async Task Duplicate()
        {
            var previousSelected = Selected;
            var parameterSet = previousSelected.CopyFrom();
            using (IDbContextScope ctx = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.CreateAsync(parameterSet);

                // These three are assigned after CreateAsync but before SaveChangesAsync, so they
                // are stored in the same save.
                parameterSet.Sequence = previousSelected.Sequence;
                parameterSet.DisplayParameterSet = previousSelected.DisplayParameterSet;
                parameterSet.Watch = previousSelected.Watch;

                await ctx.SaveChangesAsync();
                // Reloads by Id after saving, so the list and selection get the entity as the
                // repository returns it.
                parameterSet = await _parameterRepository.GetByIdAsync(parameterSet.Id);
            }

            ParameterSets.AddUnique(parameterSet);
            Selected = parameterSet;
        }

        private async Task Remove()
        {
            // The original is kept here because Selected is replaced further down, while the
            // delete still needs the original.
            var previousSelected = Selected;

            // The helper reads Selected, which still equals previousSelected at this point.
            bool isUsedByDevice(AccousticDevice d) => d.CurrentParameterSet?.IsRelated(Selected) ?? false;
            // This query is lazy, so Count() and ToList() below each run GetDevices and the filter
            // again.
            IEnumerable<AccousticDevice> devices = _torterenService.GetDevices().Where(isUsedByDevice);
            if (devices.Count() > 0)
            {
                // Notify the user with an infobar
                InfoBarMessage message = new(
                     "InfoBar_Parameter_In_Use_Title".GetLocalized(),
                    "InfoBar_Parameter_In_Use_Message".GetLocalized(),
                    InfoBarSeverity.Warning,
                    5);
                Messenger.Send(message);

                // Use the builtin parameters for the devices using this parameterset
                await _torterenService.UpdateParameterSet(devices.ToList(), ParameterSet.CreateBuiltIn(), false);
            }

            // Pending edits are thrown away before the set leaves the list.
            if (previousSelected.IsChanged)
                previousSelected.RejectChanges();

            // The index is taken before removal so the next selection can stay at the same
            // position.
            int selectedIndex = ParameterSets.IndexOf(previousSelected);
            ParameterSets.RemoveUnique(previousSelected);

            // Set default selected item
            if (selectedIndex == ParameterSets.Count)
                selectedIndex--;

            if (selectedIndex >= 0 && ParameterSets.Count > 0)
            {
                Selected = ParameterSets.ElementAt(selectedIndex);
            }
            else
            {
                Selected = null;
            }

            // The database delete comes last and uses its own writable scope.
            using (IDbContextScope ctx = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.DeleteAsync(previousSelected);
                await ctx.SaveChangesAsync();
            }
        }
        #endregion
    }
}
