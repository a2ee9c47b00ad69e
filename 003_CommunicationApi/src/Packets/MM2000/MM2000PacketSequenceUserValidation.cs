namespace CommunicationApi.Packets.MM2000
{
    // Packet sent to ask for a user validation after the pause of a sequence
    public class MM2000PacketSequenceUserValidation : MM2000EmptyPacket
    {
        public MM2000PacketSequenceUserValidation() => Type = PacketType.MM2000SequenceUserValidation;
    }
}
