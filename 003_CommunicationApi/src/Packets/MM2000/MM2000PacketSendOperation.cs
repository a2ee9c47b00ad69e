/*
 * Packet carrying one operation already serialized to text, sent as a length-prefixed string.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    public class MM2000PacketSendOperation : BaseMM2000Packet
    {
        public MM2000PacketSendOperation() => Type = PacketType.MM2000SendOperation;

        public string SerializedOperation { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            SerializedOperation = stream.ReadString();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // SerializedOperation must be non-null here, because BinaryWriter.Write(string) throws
            // on null.
            stream.Write(SerializedOperation);
        }
    }
}
