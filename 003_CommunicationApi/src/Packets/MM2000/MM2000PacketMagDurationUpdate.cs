/*
 * Wraps one duration as a four-byte Int32 payload; ReadInt32 takes the same four bytes back, so
 * write and read stay symmetric.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packet sent to update the MM2000 magnetization duration.
    public class MM2000PacketMagDurationUpdate : BaseMM2000Packet
    {
        /// <summary>
        /// Fixes the PacketType tag on every instance, so callers never set it by hand.
        /// </summary>
        public MM2000PacketMagDurationUpdate() => Type = PacketType.MM2000MagDurationUpdate;

        public int Duration { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Duration = stream.ReadInt32();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Duration);
        }
    }
}
