using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class DeviceConnectionChangedMessage : DeviceUpdatedMessage
    {
        public DeviceConnectionChangedMessage(AccousticDevice device, DeviceConnectionState state) : base(device)
        {
            State = state;
        }

        public DeviceConnectionState State { get; }

        public static DeviceConnectionChangedMessage Connected(AccousticDevice device)
        {
            return new DeviceConnectionChangedMessage(device, DeviceConnectionState.Connected);
        }

        public static DeviceConnectionChangedMessage Unplugged(AccousticDevice device)
        {
            return new DeviceConnectionChangedMessage(device, DeviceConnectionState.Unplugged);
        }
    }
}
