/*
 * Manages a searchable list of stored device command sequences in a database, and keeps the
 * current selection valid as the list changes. Loading and searching rebuild the shared Sequences
 * list inside a read-only database scope. Add, duplicate and remove first write through a writable
 * scope and save. Only after that do they change the list and the selection. Update messages
 * replace the matching entry in the list in place, so its position is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Toolkit.Uwp.UI.Controls;
using OneOf.Components;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;

namespace OneOf.ViewModels
{
    /// <summary>
    /// Receive is the handler for sequence update messages; as an ObservableRecipient this class
    /// gets those messages while it is active.
    /// </summary>
    public class SequencesViewModel : ObservableRecipient, IRecipient<EntityUpdateMessage<Sequence>>
    {
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();

        private readonly ISequenceRepository _sequenceRepository =
            Ioc.Default.GetRequiredService<ISequenceRepository>();

        private readonly IDbContextScopeFactory _dbContextScopeFactory =
            Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        public SequencesViewModel()
        {
            // The list is given the same scope factory, repository and logger as this view model,
            // so both work on one data source.
            this.Sequences = new SequenceList(this._dbContextScopeFactory, this._sequenceRepository, this._logger);
        }

        ~SequencesViewModel()
        {
        }

        private string _searchText;

        #region Commands

        private AsyncRelayCommand _duplicateCommand;

        private AsyncRelayCommand _searchCommand;

        private AsyncRelayCommand _clearSearchCommand;

        private Sequence _selected;

        private AsyncRelayCommand<ListDetailsViewState> _loadDataCommand;

        private AsyncRelayCommand _addCommand;

        private AsyncRelayCommand _removeCommand;

        public Sequence Selected
        {
            get => _selected;
            set
            {
                // Both commands' CanExecute checks test Selected for null, so they must be
                // re-evaluated whenever the selection changes.
                SetProperty(ref _selected, value, true);
                _removeCommand?.NotifyCanExecuteChanged();
                _duplicateCommand?.NotifyCanExecuteChanged();
            }
        }

        public SequenceList Sequences { get; private set; }

        public string SearchText
        {
            get => this._searchText;
            set => SetProperty(ref this._searchText, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command is created on first read and cached, so bindings always get the same
        /// instance.
        /// </summary>
        public IAsyncRelayCommand LoadDataCommand =>
            this._loadDataCommand ??=
                new AsyncRelayCommand<ListDetailsViewState>(this.LoadDataAsync);

        public IAsyncRelayCommand AddCommand =>
            this._addCommand ?? (this._addCommand = new AsyncRelayCommand(this.Add));

        public IAsyncRelayCommand DuplicateCommand =>
            this._duplicateCommand ?? (this._duplicateCommand =
                new AsyncRelayCommand(this.Duplicate, () => this.Selected != null));

        public IAsyncRelayCommand RemoveCommand =>
            this._removeCommand ?? (this._removeCommand =
                new AsyncRelayCommand(this.Remove, () => this.Selected != null));

        public IAsyncRelayCommand SearchCommand =>
            this._searchCommand ?? (this._searchCommand = new AsyncRelayCommand(this.Search));

        public IAsyncRelayCommand ClearSearchCommand =>
            this._clearSearchCommand ?? (this._clearSearchCommand = new AsyncRelayCommand(this.ClearSearch));

        #endregion

        #region Loading Logic

        /// <summary>
        /// Clears the list, then refills it from the repository with sequences that are not copies,
        /// filtered by SearchText.
        /// </summary>
        public async Task LoadDataAsync(ListDetailsViewState viewState)
        {
            Sequences.ResetProperties();
            Sequences.ClearUnique();

            IEnumerable<Sequence> data;
            using (IDbContextScope db = this._dbContextScopeFactory.CreateReadOnly())
            {
                // The query runs inside a read-only scope, which is disposed before the results
                // are added to the list.
                data = await this._sequenceRepository.GetWithoutCopiesAsync(0, 20, this.SearchText);
            }

            foreach (Sequence result in data)
            {
                Sequences.AddUnique(result);
            }
        }

        public async Task ClearSearch()
        {
            SearchText = "";
            Sequences.FilterText = SearchText;
            await Search();
        }

        public async Task Search()
        {
            // Gives the list the same filter text before reloading, so the list and the query use
            // the same search.
            this.Sequences.FilterText = this.SearchText;
            await this.LoadDataAsync(ListDetailsViewState.Both);
        }

        #endregion

        #region Commands Logic

        private async Task Add()
        {
            DeviceTypeSelectionDialog dialog = new DeviceTypeSelectionDialog();
            dialog.RequestedTheme = ThemeSelectorService.Theme;
            await dialog.ShowAsync();

            DeviceType selectedType = dialog.SelectedType;
            // An Invalid result (dialog closed without a choice) ends Add with nothing created or saved.
            if (selectedType == DeviceType.Invalid)
            {
                return;
            }

            Sequence sequence = new Sequence(selectedType, "My new sequence");

            // Changes are saved before the scope is disposed, and the list is only updated after
            // the save succeeds.
            using (IDbContextScope db = this._dbContextScopeFactory.Create())
            {
                await this._sequenceRepository.CreateAsync(sequence);
                await db.SaveChangesAsync();
            }

            this.Sequences.AddUnique(sequence);
            this.Selected = sequence;
        }


        private async Task Duplicate()
        {
            Sequence entity = this.Selected;
            Sequence copy;
            using (IDbContextScope db = this._dbContextScopeFactory.Create())
            {
                // The full entity is loaded, so the copy includes everything the repository
                // returns for it.
                Sequence model = await this._sequenceRepository.GetFullByIdAsync(entity.Id) as Sequence;
                copy = model.Copy() as Sequence;

                // Removes any link back to a source sequence, so the duplicate is stored as a
                // separate sequence rather than as a copy.
                copy.Original = null;
                copy.OriginalId = null;
                copy.IsCopy = false;

                await this._sequenceRepository.CreateAsync(copy);
                await db.SaveChangesAsync();
            }

            this.Sequences.AddUnique(copy);
            this.Selected = copy;
        }


        private async Task Remove()
        {
            Sequence entity = this.Selected;

            using (IDbContextScope db = this._dbContextScopeFactory.Create())
            {
                await this._sequenceRepository.DeleteAsync(entity);
                await db.SaveChangesAsync();
            }

            // The index is read before removal and used to pick the next selection. Removing index
            // 2 of 5 selects the item that moves into index 2. Removing index 4 of 5 gives oldPos
            // 4, which equals the new count 4, so it drops to 3, the new last item. Removing the
            // only item gives -1, so Selected becomes null.
            int oldPos = this.Sequences.IndexOf(entity);

            this.Sequences.RemoveUnique(entity);

            if (oldPos == this.Sequences.Count)
            {
                oldPos--;
            }

            if (oldPos >= 0 && this.Sequences.Count > 0)
            {
                this.Selected = this.Sequences.ElementAt(oldPos);
            }
            else
            {
                this.Selected = null;
            }
        }

        #endregion

        public void Receive(EntityUpdateMessage<Sequence> message)
        {
            // The incoming entity replaces the entry with the same Id at the same index, so the
            // list order is kept.
            Sequence oldValue = Sequences.Where(p => p.Id == message.Entity.Id).FirstOrDefault();
            if (oldValue == null)
            {
                return;
            }

            int oldPos = Sequences.IndexOf(oldValue);
            // The selection's index is found before the replacement, so the check below can tell
            // whether the replaced entry was the selected one.
            int selectionPos = Sequences.IndexOf(Selected);

            Sequences[oldPos] = message.Entity;

            // Selected is moved to the new instance only when it pointed at the replaced entry;
            // otherwise it stays as it was.
            if (oldPos == selectionPos)
            {
                this.Selected = message.Entity;
            }
        }
    }
}
