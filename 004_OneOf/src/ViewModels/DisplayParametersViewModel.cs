/*
 * Keeps a bindable DisplayParameterList in step with the repository. Every write runs inside a
 * writable scope from IDbContextScopeFactory and is saved before the in-memory list and Selected
 * change, while loading runs in a read-only scope. Commands are built lazily and wrap the private
 * async methods. Duplicate and Remove can execute only while Selected is not null, and the
 * Selected setter re-raises their CanExecute state. Search and ClearSearch copy SearchText into
 * the list's FilterText and then reload through LoadDataAsync.
 */
using Microsoft.Toolkit.Uwp.UI.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.ViewModels
{
    public class DisplayParametersViewModel : ObservableRecipient
    {
        private readonly ILoggerService _logger;
        private readonly IDisplayParameterRepository _parameterRepository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;

        private string _searchText;

        AsyncRelayCommand _duplicateCommand;
        AsyncRelayCommand _searchCommand;
        AsyncRelayCommand _clearSearchCommand;

        public DisplayParametersViewModel()
        {
            // Services come from the global Ioc.Default container. GetRequiredService throws when
            // a service is not registered, so construction fails before the list is created.
            _logger = Ioc.Default.GetRequiredService<ILoggerService>();
            _parameterRepository = Ioc.Default.GetRequiredService<IDisplayParameterRepository>();
            _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

            DisplayParameterSets = new DisplayParameterList(_dbContextScopeFactory, _parameterRepository, _logger);
        }

        ~DisplayParametersViewModel()
        {

        }

        private DisplayParameterSet _selected;
        public DisplayParameterSet Selected
        {
            get => _selected;
            set
            {
                // These calls come after the value is stored, so the CanExecute checks of Remove
                // and Duplicate see the new selection.
                SetProperty(ref _selected, value, true);
                _removeCommand?.NotifyCanExecuteChanged();
                _duplicateCommand?.NotifyCanExecuteChanged();
            }
        }

        public DisplayParameterList DisplayParameterSets { get; private set; }
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        AsyncRelayCommand<ListDetailsViewState> _loadDataCommand;
        public IAsyncRelayCommand LoadDataCommand
        {
            // The command is created on first read and cached, so bindings always get the same
            // instance.
            get => _loadDataCommand ?? (_loadDataCommand = new AsyncRelayCommand<ListDetailsViewState>(LoadDataAsync));
        }

        AsyncRelayCommand _addCommand;
        public IAsyncRelayCommand AddCommand
        {
            get => _addCommand ?? (_addCommand = new AsyncRelayCommand(Add));
        }

        public IAsyncRelayCommand DuplicateCommand
        {
            get => _duplicateCommand ?? (_duplicateCommand = new AsyncRelayCommand(
                Duplicate, () => Selected != null));
        }

        AsyncRelayCommand _removeCommand;
        public IAsyncRelayCommand RemoveCommand
        {
            get => _removeCommand ?? (_removeCommand = new AsyncRelayCommand(
                Remove, () => Selected != null));
        }

        public IAsyncRelayCommand SearchCommand
        {
            get => _searchCommand ?? (_searchCommand = new AsyncRelayCommand(Search));
        }

        public IAsyncRelayCommand ClearSearchCommand
        {
            get => _clearSearchCommand ?? (_clearSearchCommand = new AsyncRelayCommand(ClearSearch));
        }

        public async Task LoadDataAsync(ListDetailsViewState viewState)
        {
            DisplayParameterSets.ResetProperties();
            DisplayParameterSets.ClearUnique();

            IEnumerable<DisplayParameterSet> set;
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                // The result is copied into a List inside the using block, so the query is fully
                // read before the read-only scope is disposed. The arguments 0, 20 and SearchText
                // go straight to the repository.
                set = new List<DisplayParameterSet>(await _parameterRepository.GetWithoutCopiesAsync(0, 20, SearchText));
            }

            foreach (var parameter in set)
                DisplayParameterSets.AddUnique(parameter);
        }

        public async Task ClearSearch()
        {
            SearchText = "";
            DisplayParameterSets.FilterText = SearchText;
            await Search();
        }

        public async Task Search()
        {
            DisplayParameterSets.FilterText = SearchText;
            await LoadDataAsync(ListDetailsViewState.Both);
        }

        private async Task Add()
        {
            var newParameter = DisplayParameterSet.CreateDefault();

            using (var dbScope = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.CreateAsync(newParameter);
                // Saving happens before the list changes, so if CreateAsync or SaveChangesAsync
                // throws, the list and Selected stay as they were.
                await dbScope.SaveChangesAsync();
            }

            DisplayParameterSets.AddUnique(newParameter);
            Selected = newParameter;
        }

        private async Task Duplicate()
        {
            var currentlySelected = Selected;
            // The set returned by CopyFrom is persisted as a new row, added to the list and then
            // selected, while the source entry stays where it is.
            var cpy = currentlySelected.CopyFrom();

            using (var dbScope = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.CreateAsync(cpy);
                await dbScope.SaveChangesAsync();
            }

            DisplayParameterSets.AddUnique(cpy);
            Selected = cpy;
        }

        private async Task Remove()
        {
            var currentlySelected = Selected;

            using (var dbScope = _dbContextScopeFactory.Create())
            {
                await _parameterRepository.DeleteAsync(currentlySelected);
                await dbScope.SaveChangesAsync();
            }

            // The index is read before RemoveUnique so that a neighbour can be found afterwards.
            // An item not in the list gives -1, which leaves nothing selected.
            var indexOfPreDeletion = DisplayParameterSets.IndexOf(currentlySelected);

            DisplayParameterSets.RemoveUnique(currentlySelected);

            // Example: removing index 2 from three items leaves Count 2, so the index steps back
            // to 1 and the new last item is chosen. Removing index 0 from three keeps index 0,
            // which is the former second item. Removing the only item gives -1, so Selected
            // becomes null.
            if (indexOfPreDeletion == DisplayParameterSets.Count)
                indexOfPreDeletion--;

            if (indexOfPreDeletion >= 0 && DisplayParameterSets.Count > 0)
                Selected = DisplayParameterSets.ElementAt(indexOfPreDeletion);
            else
                Selected = null;
        }
    }
}
