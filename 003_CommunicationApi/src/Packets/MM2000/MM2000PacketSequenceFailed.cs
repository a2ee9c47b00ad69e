namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to indicate an error in the execution of a sequence.
    public class MM2000PacketSequenceFailed : MM2000EmptyPacket
    {
        public MM2000PacketSequenceFailed() => Type = PacketType.MM2000SequenceFailed;
    }
}
