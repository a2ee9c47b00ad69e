/*
 * Provides Entity Framework Core data access for parameter sets on top of a generic repository,
 * taking its DbContext from an ambient locator so that all methods work in the caller's context.
 * Reads use no tracking and eager-load the display parameter set, watch and sequence together.
 * Create and update first clear the default flag on another default set, so a newly flagged
 * default replaces the old one. CreateCopyAsync and DeleteAsync only stage changes in the context
 * and never save them here.
 */
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public class ParameterRepository : GenericRepository<Models.ParameterSet>, IParameterRepository, ICopyableEntityRepository<Models.ParameterSet>
    {
        public ParameterRepository(IAmbientDbContextLocator ambientDbContextLocator) : base(ambientDbContextLocator)
        {
        }

        /// <summary>
        /// A null id returns null without querying. Otherwise this returns the first match by Id,
        /// or null if none matches.
        /// </summary>
        public override async Task<ParameterSet> GetByIdAsync(int? id)
        {
            if (!id.HasValue)
                return null;

            OneOfDbContext context = await GetDbContextAsync();
            return await context.ParameterSets
                .AsNoTracking()
                .Include(p => p.DisplayParameterSet)
                .Include(p => p.Watch)
                .Include(p => p.Sequence)
                .FirstOrDefaultAsync(e => e.Id == id);
        }

        public async Task<ParameterSet> CreateCopyAsync(ParameterSet entity)
        {
            if (entity == null)
                return null;

            // The copy is only added to the context. Nothing here saves it, so it reaches the
            // database when the shared context is saved.
            OneOfDbContext context = GetDbContext();
            var copy = (ParameterSet)entity.Copy();
            await context.ParameterSets.AddAsync(copy);
            return copy;
        }

        /// <summary>
        /// A limit of -1 means no limit. Skip is applied before Take, so offset 20 and limit 10
        /// give the 21st to 30th sets by name.
        /// </summary>
        protected override IQueryable<ParameterSet> GetImpl(int offset, int limit, string filter = null)
        {
            var context = GetDbContext();
            var query = context.ParameterSets
                .AsNoTracking()
                .Include(p => p.DisplayParameterSet)
                .Include(p => p.Watch)
                .Include(p => p.Sequence)
                .OrderBy(p => p.Name)
                .Skip(offset);

            if (string.IsNullOrEmpty(filter))
            {
                if (limit > -1)
                    query = query.Take(limit);

                return query;
            }
            else
            {
                // The filter is matched as a case-insensitive substring by lowering both sides, so
                // "Ab" matches a name such as "xABy". The paging is the same as in the unfiltered
                // branch.
                query = context.ParameterSets
                    .Where(p => p.Name.ToLower().Contains(filter.ToLower()))
                    .AsNoTracking()
                    .Include(p => p.DisplayParameterSet)
                    .Include(p => p.Watch)
                    .Include(p => p.Sequence)
                    .OrderBy(p => p.Name)
                    .Skip(offset);

                if (limit > -1)
                    query = query.Take(limit);

                return query;
            }
        }

        public async Task<ParameterSet> GetDefault()
        {
            // SingleOrDefaultAsync throws if more than one set is flagged as default.
            ParameterSet defaultSet = await (await GetDbContextAsync())
                .ParameterSets
                .AsNoTracking()
                .Include(p => p.DisplayParameterSet)
                .Include(p => p.Watch)
                .Include(p => p.Sequence)
                .SingleOrDefaultAsync(p => p.IsDefault == true);

            // When no set is flagged, a built-in set is returned instead. It is not added to the
            // context.
            if (defaultSet == null)
                return ParameterSet.CreateBuiltIn();

            return defaultSet;
        }

        /// <summary>
        /// Removes the watch from all parameter sets. Since watches can
        /// be used for multiple parameter sets, this needs to make sure all 
        /// parameter sets stop using this watch.
        /// </summary>
        /// <param name="watch">The watch to remove.</param>
        public async Task RemoveWatch(Watch watch)
        {
            // This runs as SQL straight against the database, bypassing the change tracker, so
            // tracked ParameterSet entities keep their old WatchId in memory. The interpolated Id
            // is sent as a SQL parameter.
            await (await GetDbContextAsync())
                .Database
                .ExecuteSqlInterpolatedAsync($"UPDATE ParameterSets SET WatchId = NULL WHERE WatchId = {watch.Id}");
        }

        private async Task EnsureUniqueDefaultParameterSet(ParameterSet parameterSet)
        {
            var context = await GetDbContextAsync();

            if (!parameterSet.IsDefault)
                return;

            // This query is tracked, so clearing the flag is saved along with the next save of the
            // context. Only the first other default found is cleared.
            var existingDefault = await context.ParameterSets
                .FirstOrDefaultAsync(p => p.Id != parameterSet.Id && p.IsDefault == true);

            if (existingDefault != null)
                existingDefault.IsDefault = false;
        }


        public override async Task UpdateAsync(ParameterSet entity, bool acceptChanges = true)
        {
            // The old default must be demoted before the base update, so both changes are pending
            // in the same context.
            await EnsureUniqueDefaultParameterSet(entity);
            await base.UpdateAsync(entity, acceptChanges);
        }

        public override async Task CreateAsync(ParameterSet entity)
        {
            await EnsureUniqueDefaultParameterSet(entity);
            await base.CreateAsync(entity);
        }

        public override async Task DeleteAsync(ParameterSet entity)
        {
            var context = await GetDbContextAsync();

            // Copies are loaded along with the set, so they are tracked when it is removed. If no
            // set has that Id, paramSet is null.
            var paramSet = await context
                .ParameterSets
                .Where(p => p.Id == entity.Id)
                .Include(p => p.Copies)
                .FirstOrDefaultAsync();

            context.Remove(paramSet);
        }

        public async Task<IEnumerable<ParameterSet>> GetWithoutCopiesAsync(int offset = 0, int limit = 20, string filter = null)
        {
            // All matches are fetched unpaged, then copies are dropped before paging. Offset and
            // limit therefore count only non-copies: with offset 0 and limit 20, the first 20
            // originals are returned even when copies sort between them.
            var query = GetImpl(0, -1, filter).Where(e => !e.IsCopy).OrderBy(e => e.Name).Skip(offset);
            if (limit > -1)
                query = query.Take(limit);
            return await query.ToListAsync();
        }

        /// <summary>
        /// A non-copy is its own original. For a copy, OriginalId is looked up, which gives null if
        /// that set no longer exists.
        /// </summary>
        public async Task<ParameterSet> GetOriginalAsync(ParameterSet entity)
        {
            if (entity == null)
                return null;

            if (!entity.IsCopy)
                return entity;

            return await GetByIdAsync(entity.OriginalId);
        }

        public Task PurgeAsync(ParameterSet entity, DeletionType deletionType) => PurgeCopyableAsync(entity, deletionType);
    }
}
