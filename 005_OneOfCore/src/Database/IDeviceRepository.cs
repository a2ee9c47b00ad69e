/*
 * Device repository that adds a lookup of one device by type and serial number.
 */
using CommunicationApi.Enums;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public interface IDeviceRepository : IRepository<Models.Device>
    {
        Task<Models.Device> GetDevice(DeviceType type, string serialNumber);
    }
}
