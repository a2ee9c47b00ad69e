/*
 * Packet typed PacketType.EscapementUpdate whose whole payload is one byte holding the Escapement
 * value.
 */
using System;
using System.IO;

using CommunicationApi.Enums;

namespace CommunicationApi.Packets
{
    public class PacketEscapement : BasePacket
    {
        public PacketEscapement()
        {
            Type = PacketType.EscapementUpdate;
        }

        public EscapementType Escapement { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write((byte)Escapement);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            // An unknown byte becomes an undefined EscapementType value, and no error is raised.
            Escapement = (EscapementType)stream.ReadByte();
        }
    }
}
