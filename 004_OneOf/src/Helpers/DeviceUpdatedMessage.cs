using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class DeviceUpdatedMessage
    {
        public DeviceUpdatedMessage(AccousticDevice device)
        {
            Device = device;
        }

        public AccousticDevice Device { get; }
    }
}
