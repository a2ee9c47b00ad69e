using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class Accuracy2 : AccousticDevice
    {
        public Accuracy2()
        {
            Type = DeviceType.Accuracy2;
        }
    }
}
