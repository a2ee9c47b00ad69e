/*
 * Watch repository that adds a paged, filterable read limited to a list of watch ids.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using OneOf.Core.Models;

namespace OneOf.Core.Database
{
    public interface IWatchRepository : IRepository<Watch>
    {
        Task<IEnumerable<Watch>> GetAsync(List<int> watchIds, int offset = 0, int limit = 20, string filter = null);
    }
}
