/*
 * Packet typed PacketType.MeasurementConfig with a 5-byte payload: Value as a 4-byte little-endian
 * int, then IsInfinite as one byte.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketMeasurementConfig : BasePacket
    {
        public PacketMeasurementConfig()
        {
            Type = PacketType.MeasurementConfig;
        }

        public int Value { get; set; }
        public bool IsInfinite { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
            stream.Write(IsInfinite);
        }

        /// <summary>
        /// The reads must keep the write order, int before bool, or both fields come back
        /// scrambled.
        /// </summary>
        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadInt32();
            IsInfinite = stream.ReadBoolean();
        }
    }
}
