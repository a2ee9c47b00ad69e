namespace CommunicationApi.Packets
{
    using System.IO;

    // Packages must be sent from operator to watch as it is raised by user
    public class PacketStopRecording : BasePacket
    {
        public PacketStopRecording() => Type = PacketType.StopRecording;

        public override void DeserializePayload(BinaryReader stream)
        {
            // For py sdk emulator
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // For py sdk emulator
        }
    }
}
