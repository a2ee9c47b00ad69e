namespace CommunicationApi.Packets
{
    using System.IO;

    // Packages must be sent from watch to operator as the user selects a new audio output device
    public class PacketSelectAudioRender : BasePacket
    {
        public PacketSelectAudioRender() => Type = PacketType.SelectAudioRender;

        public string SelectedAudioRender { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            SelectedAudioRender = stream.ReadString();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(SelectedAudioRender);
        }
    }
}
