using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyMotion : AccousticDevice
    {
        public AccuracyMotion()
        {
            Type = DeviceType.Motion;
        }
    }
}
