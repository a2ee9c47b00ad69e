using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyPro : AccousticDevice
    {
        public AccuracyPro()
        {
            Type = DeviceType.Pro;
            // It detects the position the watch stands in
            MovementCapability = MovementCapability.Detection;
        }
    }
}
