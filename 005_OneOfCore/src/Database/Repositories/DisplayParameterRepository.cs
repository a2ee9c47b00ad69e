/*
 * Specializes the generic repository for display parameter sets, some of which are copies that
 * refer to an original. Lists are ordered by name and can be filtered by a case-insensitive name
 * match. A copy is made with the entity's Copy method and added to the context. Deletion reloads
 * the set with its copies before removing it. All of this works on the ambient context, so changes
 * are written only when the surrounding scope commits.
 */
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Core.Database.Repositories
{
    /// <summary>
    /// Entity class for domain centric data access to displayparameters. ViewModels and Services use this to manage the persisted displayparameter data.
    /// </summary>
    public class DisplayParameterRepository : GenericRepository<DisplayParameterSet>, IDisplayParameterRepository
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DisplayParameterRepository"/> class.
        /// </summary>
        /// <param name="ambientDbContextLocator">A reference to the database context to use.</param>
        public DisplayParameterRepository(IAmbientDbContextLocator ambientDbContextLocator)
            : base(ambientDbContextLocator) { }

        /// <summary>
        /// Replaces the base ordering by Id with ordering by name, and a limit of -1 means no
        /// limit. Example: offset 20, limit 10 and filter "ab" return the 21st to 30th sets by name
        /// among those whose name contains "ab" in any case.
        /// </summary>
        protected override IQueryable<DisplayParameterSet> GetImpl(int offset, int limit, string filter = null)
        {
            IQueryable<DisplayParameterSet> query;
            if (string.IsNullOrEmpty(filter))
            {
                query =  GetDbContext().Set<DisplayParameterSet>().OrderBy(p => p.Name).Skip(offset);
                if (limit > -1)
                {
                    query = query.Take(limit);
                }
                return query.AsNoTracking();
            }

            // Both sides are lowered, so the match ignores case whatever the database collation
            // is.
            query = GetDbContext().Set<DisplayParameterSet>().Where(d => d.Name.ToLower().Contains(filter.ToLower())).OrderBy(p => p.Name).Skip(offset);
            if(limit > -1)
            {
                query = query.Take(limit);
            }
            return query.AsNoTracking();
        }

        /// <inheritdoc/>
        public async Task<DisplayParameterSet> CreateCopyAsync(DisplayParameterSet entity)
        {
            if (entity == null)
            {
                return null;
            }

            var dbContext = GetDbContext();
            var copy = (DisplayParameterSet)entity.Copy();
            // The copy is only added to the context, and it is saved when the scope commits.
            await dbContext.DisplayParameterSets.AddAsync(copy);
            return copy;
        }

        /// <inheritdoc/>
        public override async Task DeleteAsync(DisplayParameterSet entity)
        {
            var dbContext = await GetDbContextAsync();
            // Only the argument's Id is used, so an untracked entity, such as one read through
            // GetImpl, can be passed. Loading Copies puts the copies in the change tracker
            // alongside the set, so the model's configured delete behaviour can act on them.
            var dbCopy = await dbContext.DisplayParameterSets.Where(p => p.Id == entity.Id).Include(p => p.Copies).FirstOrDefaultAsync();
            dbContext.Remove(dbCopy);
        }

        /// <inheritdoc/>
        public async Task<DisplayParameterSet> GetOriginalAsync(DisplayParameterSet entity)
        {
            if (entity == null)
            {
                return null;
            }

            if (!entity.IsCopy)
            {
                return entity;
            }
            else
            {
                // GetByIdAsync returns null for a null OriginalId, and the original it returns is
                // untracked.
                return await GetByIdAsync(entity.OriginalId);
            }
        }

        /// <inheritdoc/>
        public async Task<IEnumerable<DisplayParameterSet>> GetWithoutCopiesAsync(int offset = 0, int limit = 20, string filter = null)
        {
            var query = GetImpl(0, -1, filter).Where(e => e.IsCopy == false).OrderBy(e => e.Name).Skip(offset);
            if (limit > -1)
                query = query.Take(limit);
            var set = await query.ToListAsync();
            
            foreach (var item in set)
            {
                var original = await GetOriginalAsync(item);
                item.Original = original;
            }
            return set;
        }

        public Task PurgeAsync(DisplayParameterSet entity, DeletionType deletionType) => PurgeCopyableAsync(entity, deletionType);
    }
}
