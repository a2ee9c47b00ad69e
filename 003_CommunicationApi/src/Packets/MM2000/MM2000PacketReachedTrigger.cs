namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to indicate the pause of a sequence execution
    public class MM2000PacketReachedTrigger : MM2000EmptyPacket
    {
        public MM2000PacketReachedTrigger() => Type = PacketType.MM2000ReachedTrigger;
    }
}
