/*
 * Packet carrying one sequence already serialized to text, sent as a length-prefixed string.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    public class MM2000PacketSendSequence : BaseMM2000Packet
    {
        public MM2000PacketSendSequence() => Type = PacketType.MM2000SendSequence;

        public string SerializedSequence { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            SerializedSequence = stream.ReadString();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // SerializedSequence must be non-null here, because BinaryWriter.Write(string) throws
            // on null.
            stream.Write(SerializedSequence);
        }
    }
}
