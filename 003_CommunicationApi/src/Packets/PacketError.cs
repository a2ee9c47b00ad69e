/*
 * Carries an error text as one length-prefixed string after the header. BinaryWriter throws
 * ArgumentNullException if Message is still null when the packet is serialised.
 */
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketError : BasePacket
    {
        public PacketError()
        {
            Type = PacketType.Error;
        }

        public string Message { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Message = stream.ReadString();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Message);
        }
    }
}
