/*
 * Parameter set repository that combines CRUD and copy handling with a default lookup and watch
 * removal.
 */
using OneOf.Core.Models;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public interface IParameterRepository : IRepository<ParameterSet>, ICopyableEntityRepository<ParameterSet>
    {
        Task<ParameterSet> GetDefault();
        Task RemoveWatch(Watch watch);
    }
}
