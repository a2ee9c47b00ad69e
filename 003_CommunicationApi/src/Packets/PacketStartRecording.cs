/*
 * Packet typed PacketType.StartRecording that derives directly from BasePacket. Both payload
 * methods do nothing, so it writes and reads no payload bytes.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketStartRecording : BasePacket
    {
        public PacketStartRecording()
        {
            Type = PacketType.StartRecording;
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            
        }
    }
}
