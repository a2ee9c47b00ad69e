/*
 * Loads measurements of one watch into an incremental list, page by page, through a repository
 * inside a read-only database scope. Each load passes the list's current Count and the requested
 * count, plus the date bounds when either is set. Loading stops once a page comes back short, and
 * ResetProperties turns it back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using Windows.Foundation;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;

namespace OneOf.ViewModels
{
    /// <summary>
    /// Implements <see cref="IncrementalList{T}"/> for <see cref="Measurement"/>.
    /// </summary>
    public class MeasurementList : IncrementalList<Measurement>
    {
        private readonly IMeasurementRepository _repository;
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly ILoggerService _logger;

        public MeasurementList(
            IDbContextScopeFactory dbContextScopeFactory,
            IMeasurementRepository repository,
            ILoggerService logger)
        {
            _repository = repository;
            _dbContextScopeFactory = dbContextScopeFactory;
            _logger = logger;
        }

        public void ResetProperties()
        {
            HasMoreItems = true;
        }

        public Watch? Watch { get; set; }
        public DateTimeOffset? FromDate { get; set; }
        public DateTimeOffset? ToDate { get; set; }

        protected override async Task<IEnumerable<Measurement>> LoadMoreItemsOverrideAsync(
            CancellationToken c, uint count)
        {
            // With no watch, nothing is queried and HasMoreItems keeps its value.
            if (Watch is null)
                return new List<Measurement>();

            _logger.Debug($"Loading {count} more watches");

            // The scope is disposed when the method returns, after the query has completed.
            using var dbContextScope = _dbContextScopeFactory.CreateReadOnly();

            // If only one bound is set, the other is passed as null, and both are converted to
            // local time first.
            var items = (FromDate is not null || ToDate is not null)
                ? await _repository.GetByWatchAsync(
                    Watch,
                    FromDate?.LocalDateTime,
                    ToDate?.LocalDateTime,
                    Count,
                    (int) count
                )
                : await _repository.GetByWatchAsync(
                    Watch,
                    Count,
                    (int) count
                );

            // A short page, such as 15 items for a request of 20, marks the end; an exactly full
            // page leaves loading enabled for one more call.
            if (items.Count() < count)
            {
                HasMoreItems = false;
                _logger.Debug("No more watches to load");
            }

            return items;
        }
    }
}
