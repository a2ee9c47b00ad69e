namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packets that don't have payloads can inherit this class rather than the BasePacket.
    // High level software will use the type of this packet to find calls.
    public class MM2000EmptyPacket : BaseMM2000Packet
    {
        public override void DeserializePayload(BinaryReader stream)
        {
            // Nothing
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // Nothing
        }
    }
}
