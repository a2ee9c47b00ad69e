namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to indicate a success at the end of the sequence execution
    public class MM2000PacketSequenceSuccess : MM2000EmptyPacket
    {
        public MM2000PacketSequenceSuccess() => Type = PacketType.MM2000SequenceSuccess;
    }
}
