using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyBoutique : AccousticDevice
    {
        public AccuracyBoutique()
        {
            Type = DeviceType.Boutique;
        }
    }
}
