namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to initiate a demagnetization
    public class MM2000PacketStartDemag : MM2000EmptyPacket
    {
        public MM2000PacketStartDemag() => Type = PacketType.MM2000Demag;
    }
}
