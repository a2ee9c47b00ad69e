using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class Accuracy : AccousticDevice
    {
        public Accuracy()
        {
            Type = DeviceType.Accuracy;
        }
    }
}
