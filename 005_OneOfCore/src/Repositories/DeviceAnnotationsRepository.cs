/*
 * Gives data access to device annotations. Its only added method loads the annotations for one
 * device from the ambient database context found by the locator. Everything else is inherited from
 * GenericRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OneOf.Core.Database;
using OneOf.Core.Models;
using OneOf.Core.Models.Annotations;
using OneOf.Core.Repositories.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace OneOf.Core.Repositories
{
    public class DeviceAnnotationsRepository : GenericRepository<DeviceAnnotations>, IDeviceAnnotationsRepository
    {
        public DeviceAnnotationsRepository(IAmbientDbContextLocator ambientDbContextLocator) : base(ambientDbContextLocator)
        {

        }

        public async Task<IEnumerable<DeviceAnnotations>> GetByDeviceId(int? id)
        {
            // A null id returns null rather than an empty list, so callers must check for null
            // before iterating.
            if (id == null)
            {
                return null;
            }

            var resDBContext = await GetDbContextAsync();

            // Runs the query in the database and loads it into a list. An id with no annotations
            // gives an empty list.
            return await resDBContext.Set<DeviceAnnotations>().Where(e => e.DeviceId == id).ToListAsync();
        }
    }
}
