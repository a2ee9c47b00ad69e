/*
 * Wraps one setpoint as an eight-byte double payload; ReadDouble returns the written value
 * unchanged, so no precision is lost on the wire.
 */
namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packet sent to update the MM2000 magnetic field setpoint.
    public class MM2000PacketMagFieldUpdate : BaseMM2000Packet
    {
        /// <summary>
        /// Fixes the PacketType tag on every instance, so callers never set it by hand.
        /// </summary>
        public MM2000PacketMagFieldUpdate() => Type = PacketType.MM2000MagFieldUpdate;

        public double MagValue { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            MagValue = stream.ReadDouble();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(MagValue);
        }
    }
}
