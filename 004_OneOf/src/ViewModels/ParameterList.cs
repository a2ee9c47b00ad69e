/*
 * Pages parameter sets into an incrementally loaded list from a repository, filtered by FilterText
 * and excluding copies. Each load opens a read-only database scope, requests the next batch after
 * the items already held, and turns further loading off once a batch comes back short.
 * ResetProperties turns loading back on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Services;
using CommunityToolkit.Mvvm.Messaging;
using System.Threading;
using OneOf.Helpers;

#nullable enable

namespace OneOf.ViewModels
{
    public class ParameterList : IncrementalList<ParameterSet>
    {
        private readonly IParameterRepository _repository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _logger;

        public ParameterList(IDbContextScopeFactory dbContextScopeFactory, IParameterRepository repository, ILoggerService logger)
        {
            _repository = repository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _logger = logger;
        }

        public string FilterText { get; set; }

        /// <summary>
        /// Only restores HasMoreItems, so paging can resume after a short batch ended it, for
        /// example once FilterText has changed.
        /// </summary>
        public void ResetProperties()
        {
            HasMoreItems = true;
        }

        protected override async Task<IEnumerable<ParameterSet>> LoadMoreItemsOverrideAsync(CancellationToken c, uint count)
        {
            _logger.Debug($"Loading {count} more sequences");

            // Create new context because *can* be called from background thread, and not on the STA thread...
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                // Count goes in as the offset, so each batch continues after the items already in
                // the list.
                var result =
                    await _repository.GetWithoutCopiesAsync(Count, (int)count, FilterText);

                // Asking for 20 and getting 7 means the end was reached. If exactly 20 remain, one
                // more call returns 0 before loading stops.
                if (result.Count() < count)
                {
                    HasMoreItems = false;
                    _logger.Debug($"No more sequences to load");
                }

                return result;
            }
        }
    }
}
