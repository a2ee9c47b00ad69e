using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyMotion : AccousticDevice
    {
        public AccuracyMotion()
        {
            Type = DeviceType.Motion;
            // Its motor turns the watch to each position
            MovementCapability = MovementCapability.Full;
        }
    }
}
