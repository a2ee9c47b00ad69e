using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public class AccuracyBoutique : AccousticDevice
    {
        public AccuracyBoutique()
        {
            Type = DeviceType.Boutique;
            // It demagnetizes the watch (PacketDemag, the sequences' demag step)
            DemagCapability = DemagCapability.Present;
        }
    }
}
