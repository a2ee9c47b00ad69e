/*
 * Reads and deletes Watch rows through the ambient EF Core context that the base repository
 * locates. The listing methods build queries that are sorted by name and not tracked, with an
 * optional case-insensitive name filter, an optional id set, an offset and an optional limit.
 * GetAsync runs the query and returns the results as a list. DeleteAsync loads the watch together
 * with its related rows, then marks it removed without saving here.
 */
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public class WatchRepository : GenericRepository<Watch>, IWatchRepository
    {
        public WatchRepository(IAmbientDbContextLocator ambientDbContextLocator)
            : base(ambientDbContextLocator)
        {

        }

        /// <summary>
        /// A null watchIds means no id restriction, but an empty list matches no rows. For example,
        /// offset 20 and limit 20 return the 21st to 40th watches by name.
        /// </summary>
        public async Task<IEnumerable<Watch>> GetAsync(List<int> watchIds, int offset = 0, int limit = 20, string filter = null)
        {
            return await GetImpl(offset, limit, watchIds, filter).ToListAsync();
        }

        public override async Task DeleteAsync(Watch entity)
        {
            var context = await GetDbContextAsync();
            // The includes bring the measurements, their parameter sets, oriented measurements and
            // display parameter set, plus the watch's parameter sets, into the context, so they
            // are tracked alongside the watch when it is removed.
            Watch dbEntity = await context.Watches.Where(p => p.Id == entity.Id)
                .Include(w => w.Measurements)
                .Include(m => m.Measurements).ThenInclude(m => m.MeasurementsParameterSets)
                .Include(m => m.Measurements).ThenInclude(m => m.OrientedMeasurements)
                .Include(m => m.Measurements).ThenInclude(m => m.MeasurementsDisplayParameterSet)
                .Include(w => w.ParameterSets)
                .FirstOrDefaultAsync();

            // An id with no matching row is ignored, and nothing is removed.
            if (dbEntity == null)
                return;

            context.Remove(dbEntity);
        }

        /// <summary>
        /// Any negative limit skips Take and returns every row from offset onward.
        /// </summary>
        protected override IQueryable<Watch> GetImpl(int offset, int limit, string filter = null)
        {
            if (string.IsNullOrEmpty(filter))
            {
                var query = GetDbContext().Set<Watch>()
                    .OrderBy(p => p.Name)
                    .Skip(offset)
                    .AsNoTracking();
                if (limit > -1)
                    query = query.Take(limit);
                return query;
            }

            // Lowering both sides makes the match case-insensitive, so a filter of "ocean" matches
            // "Blue Ocean".
            var query2 = GetDbContext().Set<Watch>()
                    .Where(w => w.Name.ToLower().Contains(filter.ToLower()))
                    .OrderBy(p => p.Name)
                    .Skip(offset)
                    .AsNoTracking();
            if (limit > -1)
                query2 = query2.Take(limit);
            return query2;
        }


        /// <summary>
        /// Branches on each combination of an empty filter and a null watchIds, so a condition is
        /// added only for the inputs that were given.
        /// </summary>
        protected IQueryable<Watch> GetImpl(int offset, int limit, List<int> watchIds, string filter = null)
        {
            if (string.IsNullOrEmpty(filter) && watchIds == null)
            {
                var query = GetDbContext().Set<Watch>()
                    .OrderBy(p => p.Name)
                    .Skip(offset)
                    .AsNoTracking();
                if (limit > -1)
                    query = query.Take(limit);
                return query;
            }

            if (string.IsNullOrEmpty(filter) && watchIds != null)
            {
                var query2 = GetDbContext().Set<Watch>()
                    .OrderBy(p => p.Name)
                    .Where(w => watchIds.Contains(w.Id))
                    .Skip(offset)
                    .AsNoTracking();

                if (limit > -1)
                    query2 = query2.Take(limit);
                return query2;
            }

            if (!string.IsNullOrEmpty(filter) && watchIds == null)
            {
                var query3 = GetDbContext().Set<Watch>()
                    .OrderBy(p => p.Name)
                    .Where(w => w.Name.ToLower().Contains(filter.ToLower()))
                    .Skip(offset)
                    .AsNoTracking();
                if (limit > -1)
                    query3 = query3.Take(limit);
                return query3;
            }

            // Reached only when a filter is given and watchIds is not null, so a row must satisfy
            // both conditions.
            var query4 = GetDbContext().Set<Watch>()
                .OrderBy(p => p.Name)
                .Where(w => watchIds.Contains(w.Id) && w.Name.ToLower().Contains(filter.ToLower()))
                .Skip(offset)
                .AsNoTracking();
            if (limit > -1)
                query4 = query4.Take(limit);
            return query4;
        }
    }
}
