using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyPro : AccousticDevice
    {
        public AccuracyPro()
        {
            Type = DeviceType.Pro;
        }
    }
}
