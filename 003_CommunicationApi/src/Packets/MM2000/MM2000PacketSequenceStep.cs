/*
 * Reports which step of a running sequence was reached as a single Int32 index, making the payload
 * exactly four bytes.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packet sent to indicate the progression of a sequence execution
    public class MM2000PacketSequenceStep : BaseMM2000Packet
    {
        /// <summary>
        /// Fixes the PacketType tag on every instance, so callers never set it by hand.
        /// </summary>
        public MM2000PacketSequenceStep() => Type = PacketType.MM2000SequenceStep;

        public int Index { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Index = stream.ReadInt32();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Index);
        }
    }
}
