/*
 * Loads Sequence records page by page into a growing list, each page from the repository inside a
 * read-only database scope, skipping items already held and filtered by FilterText. A short page
 * stops further loading until ResetProperties turns it back on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using OneOf.Core;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;

namespace OneOf.ViewModels
{
    public class SequenceList : IncrementalList<Sequence>
    {
        private readonly ISequenceRepository _repository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _logger;

        public SequenceList(IDbContextScopeFactory dbContextScopeFactory, ISequenceRepository repository, ILoggerService logger)
        {
            _repository = repository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _logger = logger;
        }

        public string FilterText { get; set; }

        public void ResetProperties() {
            HasMoreItems = true;
        }

        protected override async Task<IEnumerable<Sequence>> LoadMoreItemsOverrideAsync(CancellationToken c, uint count)
        {
            _logger.Debug($"Loading {count} more sequences");
            IEnumerable<Sequence> result;
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                // The number of items already loaded is the skip offset, and the await stays
                // inside the using so the scope lasts until the query ends.
                result = await _repository.GetWithoutCopiesAsync(base.Count, (int)count, FilterText);
            }
            // Asking for 20 and getting 7 ends loading, but a full final page of 20 needs one
            // more, empty load.
            if (result.Count() < count)
            {
                base.HasMoreItems = false;
                _logger.Debug("No more sequences to load");
            }

            return result;
        }
    }
}
