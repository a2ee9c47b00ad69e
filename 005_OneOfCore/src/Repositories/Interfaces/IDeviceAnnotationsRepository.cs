/*
 * Repository contract for DeviceAnnotations that adds a lookup by nullable device id to the
 * generic IRepository operations.
 */
using OneOf.Core.Database;
using OneOf.Core.Models.Annotations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Core.Repositories.Interfaces
{
    public interface IDeviceAnnotationsRepository : IRepository<DeviceAnnotations>
    {
        Task<IEnumerable<DeviceAnnotations>> GetByDeviceId(int? id);
    }
}
