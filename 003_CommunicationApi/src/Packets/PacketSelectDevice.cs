using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketSelectDevice : EmptyPacket
    {
        public PacketSelectDevice()
        {
            Type = PacketType.SelectDevice;
        }
    }

    public class PacketDeselectDevice : EmptyPacket
    {
        public PacketDeselectDevice()
        {
            Type = PacketType.DeselectDevice;
        }
    }

    public class PacketSelectWatch : BasePacket
    {
        public PacketSelectWatch()
        {
            Type = PacketType.SelectWatch;
        }

        public string DeviceSerialNumber { get; set; }

        public int WatchIndex { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(DeviceSerialNumber);
            stream.Write(WatchIndex);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            DeviceSerialNumber = stream.ReadString();
            WatchIndex = stream.ReadInt32();
        }
    }
}
