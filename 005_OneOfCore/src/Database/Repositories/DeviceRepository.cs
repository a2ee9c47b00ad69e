/*
 * Finds a device by serial number and type in the ambient context. When none exists, it makes a
 * new one of that type and queues it for insertion, so callers always receive a device. The new
 * row is only written when the surrounding scope commits.
 */
using CommunicationApi.Enums;
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Database;
using OneOf.Core.Models;
using System;
using System.Threading.Tasks;

namespace OneOf.Core.Database.Repositories
{
    /// <summary>
    /// Entity class for domain centric data access to devices. ViewModels and Services use this to manage the persisted device data.
    /// </summary>
    public class DeviceRepository : GenericRepository<Device>, IDeviceRepository
    {
        /// <summary>
        /// Initializes a new instance of <see cref="DeviceRepository"/> class.
        /// </summary>
        /// <param name="ambientDbContextLocator">A reference to the database context to use.</param>
        public DeviceRepository(IAmbientDbContextLocator ambientDbContextLocator)
            : base(ambientDbContextLocator) { }

        /// <summary>
        /// Provides method to get device entity from db, or insert new entity into db.
        /// </summary>
        /// <param name="type">Device type.</param>
        /// <param name="serialNumber">Serial number.</param>
        /// <returns>New handle to the device.</returns>
        public async Task<Device> GetDevice(DeviceType type, string serialNumber)
        {
            // SingleOrDefaultAsync throws if more than one row shares this serial number and type.
            // The query goes to the database, so a device that was added to the context but not
            // yet saved is not found.
            Device res = await (await GetDbContextAsync()).Devices.SingleOrDefaultAsync(d => d.SerialNumber == serialNumber && d.Type == type);
            if (res == null)
            {
                res = Device.Make(type);
                res.SerialNumber = serialNumber;
                await CreateAsync(res);
            }
            return res;
        }
    }
}
