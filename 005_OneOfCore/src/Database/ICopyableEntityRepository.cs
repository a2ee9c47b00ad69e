/*
 * Repository operations for entities that exist as originals and copies: paged listing that leaves
 * copies out, making a copy, finding a copy's original, and purging with a chosen DeletionType.
 */
using OneOf.Core.Models;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace OneOf.Core.Database
{
    public interface ICopyableEntityRepository<TEntity>
        where TEntity : class, ICopyableEntity
    {
        /// <summary>
        /// Paging starts at offset 0 with 20 items, and filter defaults to null.
        /// </summary>
        Task<IEnumerable<TEntity>> GetWithoutCopiesAsync(int offset = 0, int limit = 20, string filter = null);
        Task<TEntity> CreateCopyAsync(TEntity entity);
        Task<TEntity> GetOriginalAsync(TEntity entity);
        Task PurgeAsync(TEntity entity, DeletionType deletionType);
    }
}
