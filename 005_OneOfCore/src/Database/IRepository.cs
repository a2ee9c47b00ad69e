/*
 * Generic CRUD contract for IEntity types, with paged reads in both async and sync form.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public interface IRepository<TEntity>
        where TEntity : class, IEntity
    {
        Task<IEnumerable<TEntity>> GetAsync(int offset = 0, int limit = 20, string filterText = null);
        /// <summary>
        /// The synchronous read takes only paging and has no filterText.
        /// </summary>
        IEnumerable<TEntity> Get(int offset = 0, int limit = 20);
        Task<TEntity> GetByIdAsync(int? id);

        Task CreateAsync(TEntity entity);
        /// <summary>
        /// acceptChanges is true when it is left out.
        /// </summary>
        Task UpdateAsync(TEntity entity, bool acceptChanges = true);
        Task DeleteAsync(TEntity entity);
    }
}
