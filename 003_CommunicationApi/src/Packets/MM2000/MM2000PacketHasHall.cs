/*
 * Packet whose payload is one boolean telling whether a hall sensor is present.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    public class MM2000PacketHasHall : BaseMM2000Packet
    {
        public MM2000PacketHasHall() => Type = PacketType.HasHall;

        public bool HasHall { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            HasHall = stream.ReadBoolean();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // BinaryWriter writes a bool as a single byte, so the whole payload is one byte long.
            stream.Write(HasHall);
        }
    }
}
