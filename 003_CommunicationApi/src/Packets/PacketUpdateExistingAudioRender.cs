/*
 * Carries two strings, the audio device list and then the default device name. Both are written as
 * length-prefixed strings, so DeserializePayload must read them in the same order or the two
 * fields swap.
 */
namespace CommunicationApi.Packets
{
    using System.IO;

    // Packages must be sent from operator to watch as it boots
    public class PacketUpdateExistingAudioRender : BasePacket
    {
        public PacketUpdateExistingAudioRender() => Type = PacketType.UpdateExistingAudioRender;

        public string AudioDevicesList { get; set; }

        public string DefaultAudioDeviceName { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            AudioDevicesList = stream.ReadString();
            DefaultAudioDeviceName = stream.ReadString();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // Both strings must be non-null before serializing, because BinaryWriter.Write(string)
            // throws on null.
            stream.Write(AudioDevicesList);
            stream.Write(DefaultAudioDeviceName);
        }
    }
}
