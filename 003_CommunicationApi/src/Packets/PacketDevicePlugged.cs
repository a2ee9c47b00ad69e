/*
 * Packet typed PacketType.DevicePlugging that carries a device name, a device type and an audio
 * flag, written and read in one fixed order.
 */
using System;
using System.IO;

using CommunicationApi.Enums;

namespace CommunicationApi.Packets
{
    public class PacketDevicePlugged : BasePacket
    {
        public PacketDevicePlugged()
        {
            Type = PacketType.DevicePlugging;
        }

        public string Name { get; set; }
        public DeviceType DeviceType { get; set; }

        public bool AudioSupported { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            // BinaryWriter writes the string with a length prefix, so Name must not be null here
            // or the write throws.
            stream.Write(Name);
            stream.Write((byte)DeviceType);
            stream.Write(AudioSupported);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Name = stream.ReadString();
            DeviceType = (DeviceType)stream.ReadByte();
            AudioSupported = stream.ReadBoolean();
        }
    }
}
