/*
 * Packet typed PacketType.PositionUpdate with a 10-byte payload: Alpha and Beta as 4-byte ints,
 * Position as one byte, and StandardPosChange as one byte.
 */
using System;
using System.IO;

using CommunicationApi.Enums;

namespace CommunicationApi.Packets
{
    public class PacketPosition : BasePacket
    {
        public PacketPosition()
        {
            Type = PacketType.PositionUpdate;
        }

        public int Alpha { get; set; }
        public int Beta { get; set; }

        /// <summary>
        /// Defaults to DevicePosition.NotStandard, so a packet sent without setting Position
        /// carries that value.
        /// </summary>
        public DevicePosition Position { get; set; } = DevicePosition.NotStandard;

        public bool StandardPosChange { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Alpha);
            stream.Write(Beta);
            stream.Write((byte)Position);
            stream.Write(StandardPosChange);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Alpha = stream.ReadInt32();
            Beta = stream.ReadInt32();
            // There is no range check, so an unknown byte gives an undefined DevicePosition.
            Position = (DevicePosition)stream.ReadByte();
            StandardPosChange = stream.ReadBoolean();
        }
    }
}
