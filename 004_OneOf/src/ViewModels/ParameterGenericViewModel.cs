/*
 * Fills three bindable lists from their repositories and exposes them, along with a selected
 * parameter set, as observable properties. LoadEditorData is the single entry point: it opens one
 * read-only scope and awaits each loader in turn. Each loader refills its collection in place
 * rather than replacing it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Core.Models;
using OneOf.Core.Services;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using OneOf.Core.Database;

namespace OneOf.ViewModels
{
    public class ParameterGenericViewModel : ObservableRecipient
    {
        #region Injection

        /// <summary>
        /// These services are resolved from Ioc.Default when the instance is created, so every
        /// service must be registered first; otherwise GetRequiredService throws and construction
        /// fails.
        /// </summary>
        protected readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        protected readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        protected readonly IWatchRepository _watchRepository = Ioc.Default.GetRequiredService<IWatchRepository>();
        protected readonly IDisplayParameterRepository _displayParametersRepository = Ioc.Default.GetRequiredService<IDisplayParameterRepository>();
        protected readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        #endregion Injection

        #region Fields

        protected DisplayParameterSet? _selectedDisplayParameterSet;
        protected ParameterSet? _selectedParameterSet;
        protected Sequence? _selectedSequence;
        protected ObservableCollection<DisplayParameterSet> _displayParameterSets;
        protected ObservableCollection<Sequence> _sequences;
        protected ObservableCollection<Watch> _watches;

        #endregion Fields

        public ParameterGenericViewModel()
        {
            // The collections are created up front so that bindings and the loaders' Clear and Add
            // calls always find an existing instance.
            DisplayParameterSets = new();
            Sequences = new();
            Watches = new();
        }

        ~ParameterGenericViewModel()
        {
        }

        /// <summary>
        /// This is virtual so derived editors can add behaviour when the selection changes;
        /// SetProperty raises a change notification only when the value actually differs.
        /// </summary>
        public virtual ParameterSet? SelectedParameterSet
        {
            get => _selectedParameterSet;
            set => SetProperty(ref _selectedParameterSet, value);
        }


        public ObservableCollection<DisplayParameterSet> DisplayParameterSets
        {
            get => _displayParameterSets;
            set => SetProperty(ref _displayParameterSets, value);
        }

        public ObservableCollection<Sequence> Sequences
        {
            get => _sequences;
            set => SetProperty(ref _sequences, value);
        }

        public ObservableCollection<Watch> Watches
        {
            get => _watches;
            set => SetProperty(ref _watches, value);
        }



        public async Task LoadEditorData()
        {
            // The loads run one after another inside this scope, so it stays open until all three
            // finish. It is disposed even if one of them throws.
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                await LoadSequences();
                await LoadDisplayParameters();
                await LoadWatches();
            }
        }

        private async Task LoadSequences()
        {
            var sequences = await _sequenceRepository.GetFullAsync();
            // Clear runs after the await, so a failed fetch leaves the old items in place.
            // Refilling the same instance notifies views through collection-change events.
            Sequences.Clear();
            foreach (var item in sequences)
            {
                Sequences.Add(item);
            }
        }

        private async Task LoadDisplayParameters()
        {
            var displayParams = await _displayParametersRepository.GetWithoutCopiesAsync();
            DisplayParameterSets.Clear();
            foreach (var item in displayParams)
            {
                DisplayParameterSets.Add(item);
            }
        }

        private async Task LoadWatches()
        {
            var watches = await _watchRepository.GetAsync();
            Watches.Clear();
            foreach (var watch in watches)
            {
                Watches.Add(watch);
            }
        }
    }
}
