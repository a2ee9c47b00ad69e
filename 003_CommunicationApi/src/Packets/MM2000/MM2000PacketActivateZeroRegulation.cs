namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to attempt to zero the magnetic value
    public class MM2000PacketActivateZeroRegulation : MM2000EmptyPacket
    {
        public MM2000PacketActivateZeroRegulation() => Type = PacketType.MM2000ForceZero;
    }
}
