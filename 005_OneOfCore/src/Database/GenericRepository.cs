/*
 * Gives every entity type the same create, read, update and delete operations against the context
 * the ambient locator supplies, so repositories used in one scope share one context and change
 * tracker. Writes only add, remove or mark entities in that context; nothing is saved here, and
 * the scope's commit writes them. Reads go through GetImpl, which derived classes override to
 * change ordering or filtering, and return untracked entities. Every access throws
 * InvalidOperationException when there is no ambient context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using System.ComponentModel;
using OneOf.Core.Models;

namespace OneOf.Core.Database
{
    /// <summary>
    /// Class used to provide domain centric data access for all persisted classes. Calling methods should enclose within a <see cref="IDbContextScopeFactory"/> object: <br/>
    /// 
    /// var factory = new DbContextScopeFactory(dbContextFactory);<br/>
    /// 
    /// using(factory.Create())<br/>
    /// {<br/>
    ///     // Make data calls here<br/>
    ///     // var data = new FooRepository(new AmbientDbContextLocator()).Get();
    /// }<br/>
    /// </summary>
    public class GenericRepository<TEntity> : IRepository<TEntity>    
        where TEntity : class, IEntity
    {
        /// <summary>
        /// Locator object to use to retreive ambient DbContext instances.
        /// </summary>
        protected readonly IAmbientDbContextLocator _ambientDbContextLocator;

        /// <summary>
        /// Gets the ambient dbcontext (shares session). Throws if no ambient dbcontext is found.
        /// </summary>
        /// <returns>A <see cref="OneOfDbContext"/> object.</returns>
        protected async Task<OneOfDbContext> GetDbContextAsync()
        {
            var dbContext = _ambientDbContextLocator.Get();
            // Awaiting a completed task adds no real asynchrony. The lookup runs synchronously,
            // and the method matches GetDbContext apart from returning a Task.
            await Task.CompletedTask;
            if (dbContext == null)
            {
                throw new InvalidOperationException(
                        $"No ambient DbContext found in {nameof(GenericRepository<TEntity>)}<{typeof(TEntity)}>.");
            }

            return dbContext;
        }

        /// <summary>
        /// Gets the ambient dbcontext (shares session). Throws if no ambient dbcontext is found.
        /// </summary>
        /// <returns>A <see cref="OneOfDbContext"/> object.</returns>
        protected OneOfDbContext GetDbContext()
        {
            var dbContext = _ambientDbContextLocator.Get();

            if (dbContext == null)
            {
                throw new InvalidOperationException(
                        $"No ambient DbContext found in {nameof(GenericRepository<TEntity>)}<{typeof(TEntity)}>.");
            }

            return dbContext;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="GenericRepository{TEntity}"/> class.
        /// </summary>
        /// <param name="ambientDbContextLocator">A reference to the database context to use.</param>
        public GenericRepository(IAmbientDbContextLocator ambientDbContextLocator)
        {
            _ambientDbContextLocator = ambientDbContextLocator;
        }

        /// <summary>
        /// Add new entity of type <typeparamref name="TEntity"/> to managed DbContext.
        /// </summary>
        /// <param name="entity">The new entity.</param>
        public virtual async Task CreateAsync(TEntity entity)
        {
            var dbContext = await GetDbContextAsync();
            // Add marks the entity, and any untracked entities it references, as added. The insert
            // happens on the next save.
            dbContext.Set<TEntity>().Add(entity);
        }

        /// <summary>
        /// Deletes an entity of type <typeparamref name="TEntity"/> from the managed DbContext.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        public virtual async Task DeleteAsync(TEntity entity)
        {
            var dbContext = await GetDbContextAsync();
            // Remove attaches an untracked entity and marks it deleted, so an entity read with
            // AsNoTracking can be passed here.
            dbContext.Set<TEntity>().Remove(entity);
        }

        /// <summary>
        /// PurgeAsync of the copyable repositories: a hard purge deletes the entity; a soft one keeps it
        /// as a copy, out of the lists.
        /// </summary>
        protected async Task PurgeCopyableAsync<TCopyable>(TCopyable entity, DeletionType deletionType)
            where TCopyable : TEntity, ICopyableEntity
        {
            if (deletionType == DeletionType.Hard)
            {
                await DeleteAsync(entity);
                return;
            }

            entity.IsCopy = true;
            await UpdateAsync(entity);
        }

        /// <summary>
        /// Gets a collection of entities of type <typeparamref name="TEntity"/>.
        /// </summary>
        /// <param name="offset">Skip entities.</param>
        /// <param name="limit">Limit number of entities. -1 equals infinity.</param>
        /// <returns>A collection of retreived entities.</returns>
        public virtual async Task<IEnumerable<TEntity>> GetAsync(int offset = 0, int limit = 20, string filter = null)
        {
            return await GetImpl(offset, limit, filter).ToListAsync();
        }

        /// <summary>
        /// Gets a collection of entities of type <typeparamref name="TEntity"/>.
        /// </summary>
        /// <param name="offset">Skip entities.</param>
        /// <param name="limit">Limit number of entities. -1 equals infinity.</param>
        /// <returns>A collection of retreived entities.</returns>
        public virtual IEnumerable<TEntity> Get(int offset = 0, int limit = 20)
        {
            // No filter is passed here, so this always reads the unfiltered list even where
            // GetImpl supports a filter.
            return GetImpl(offset, limit).ToList();
        }

        /// <summary>
        /// Gets a collection of entities of type <typeparamref name="TEntity"/>.
        /// </summary>
        /// <param name="offset">Skip entities.</param>
        /// <param name="limit">Limit number of entities. -1 equals infinity.</param>
        /// <returns>A collection of retreived entities.</returns>
        protected virtual IQueryable<TEntity> GetImpl(int offset, int limit, string filter = null)
        {
            // Ordering by Id before Skip keeps pages stable. Example: offset 40 and limit 20 give
            // the 41st to 60th entities by Id, and limit -1 gives everything from the 41st on.
            // AsNoTracking keeps the results out of the change tracker.
            var query = GetDbContext().Set<TEntity>().AsNoTracking().OrderBy(p => p.Id).Skip(offset);
            if (limit > -1)
            {
                query = query.Take(limit);
            }
            return query;
        }

        /// <summary>
        /// Tries to gets an entity specified by the id.
        /// </summary>
        /// <param name="id">The id of the entity.</param>
        /// <returns>The entity, or null if not found.</returns>
        public virtual async Task<TEntity> GetByIdAsync(int? id)
        {
            if(!id.HasValue)
            {
                // A null id returns null without touching the context, so no ambient context is
                // needed in that case.
                return default(TEntity);
            }
            var dbContext = await GetDbContextAsync();
            // FirstOrDefaultAsync returns null when nothing matches. The result is untracked, so
            // changes to it must go through UpdateAsync or DeleteAsync.
            return await dbContext.Set<TEntity>().AsNoTracking().Where(e => e.Id == id).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Updates an existing entity of type <typeparamref name="TEntity"/>.
        /// </summary>
        /// <param name="entity">The data provided will be used to update the entity found in database.</param>
        public virtual async Task UpdateAsync(TEntity entity, bool acceptChanges = true)
        {
            var dbContext = await GetDbContextAsync();
            // Update attaches the entity as modified, so all its columns are written on the next
            // save whether they changed or not. If another instance with the same key is already
            // tracked, EF Core throws.
            dbContext.Set<TEntity>().Update(entity);
            // Explicit call needed for DeviceApi to realize that change on data
            if (acceptChanges)
            {
                // accept changes only works for entites not created in memory (which only seems to work sometimes)
                (entity as IChangeTracking)?.AcceptChanges();
            }
        }
    }
}
