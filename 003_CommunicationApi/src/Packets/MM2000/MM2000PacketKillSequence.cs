namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to stop a started MM2000 sequence
    public class MM2000PacketKillSequence : MM2000EmptyPacket
    {
        public MM2000PacketKillSequence() => Type = PacketType.MM2000SendKillSequence;
    }
}
