namespace CommunicationApi.Packets
{
    // Sent to check that the other side is there; it answers with a PacketPong.
    public class PacketPing : EmptyPacket
    {
        public PacketPing()
        {
            Type = PacketType.Ping;
        }
    }

    public class PacketPong : EmptyPacket
    {
        public PacketPong()
        {
            Type = PacketType.Pong;
        }
    }
}
