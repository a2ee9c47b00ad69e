using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;

namespace OneOf.Helpers
{
    /// <summary>
    /// Implements <see cref="IncrementalList{T}"/> for <see cref="Watch"/>, filtered by the watch
    /// ids measured in the chosen dates (null: no id filter) and by the search text.
    /// </summary>
    public class WatchList : IncrementalList<Watch>
    {
        private readonly IWatchRepository _repository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _logger;

        public WatchList(IDbContextScopeFactory dbContextScopeFactory, IWatchRepository repository, ILoggerService logger)
        {
            _repository = repository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _logger = logger;
        }

        public string FilterText { get; set; }
        public DateTimeOffset? FromDate { get; set; }
        public DateTimeOffset? ToDate { get; set; }
        public List<int> FilteredWatchesId { get; set; }

        public void ResetProperties()
        {
            HasMoreItems = true;
        }

        protected override async Task<IEnumerable<Watch>> LoadMoreItemsOverrideAsync(CancellationToken c, uint count)
        {
            _logger.Debug($"Loading {count} more watches");
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                var items = await _repository.GetAsync(FilteredWatchesId, Count, (int)count, FilterText);

                if (items.Count() < count)
                {
                    HasMoreItems = false;
                    _logger.Debug("No more watches to load");
                }

                return items;
            }
        }
    }
}
