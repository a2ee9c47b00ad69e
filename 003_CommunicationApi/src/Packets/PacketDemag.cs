/*
 * Packet typed PacketType.Demag with empty payload methods, so it adds no payload bytes when
 * written and consumes none when read.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketDemag : BasePacket
    {
        public PacketDemag()
        {
            Type = PacketType.Demag;
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            
        }
    }
}
