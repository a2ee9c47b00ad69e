/*
 * Packet whose payload is one boolean telling whether a device is present.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    public class MM2000PacketHasDevice : BaseMM2000Packet
    {
        public MM2000PacketHasDevice() => Type = PacketType.HasDevice;

        public bool HasDevice { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            HasDevice = stream.ReadBoolean();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // BinaryWriter writes a bool as a single byte, so the whole payload is one byte long.
            stream.Write(HasDevice);
        }
    }
}
