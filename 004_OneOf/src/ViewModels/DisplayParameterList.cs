/*
 * Pages display parameter sets into an incrementally loaded list from a repository, inside a
 * read-only database scope. Each load continues from the list's current size, applies FilterText,
 * and turns off further loading once a page comes back short.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;

namespace OneOf.ViewModels
{

    public class DisplayParameterList : IncrementalList<DisplayParameterSet>
    {
        private readonly IDisplayParameterRepository _repository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _logger;

        public DisplayParameterList(IDbContextScopeFactory dbContextScopeFactory, IDisplayParameterRepository repository, ILoggerService logger)
            : base()
        {
            _repository = repository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _logger = logger;
        }


        public string FilterText { get; set; }

       
        /// <summary>
        /// Re-enables loading after a short page has stopped it, and touches nothing else.
        /// </summary>
        public void ResetProperties()
        {           
            HasMoreItems = true;            
        }

        protected override async Task<IEnumerable<DisplayParameterSet>> LoadMoreItemsOverrideAsync(CancellationToken c, uint count)
        {
            _logger.Debug($"Loading {count} more sequences");
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                // The list's current Count is the offset, so each call continues after the items
                // already held.
                var items = await _repository.GetWithoutCopiesAsync(Count, (int)count, FilterText);

                // A short page means the source is exhausted; asking for 20 and getting 7 stops
                // further loads.
                if (items.Count() < count)
                {
                    HasMoreItems = false;
                    _logger.Debug($"No more sequences to load");
                }

                return items;

            }
        }
    }
}
