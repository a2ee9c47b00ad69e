using System.IO;
using CommunicationApi.Enums;
using CommunicationApi.Packets.MM2000;

namespace CommunicationApi.Packets
{
    // Packets sent to the MM2000 of the audio engine: measure or read its tesla and temperature,
    // switch its power and set its state.
    public class PacketRequestTeslaMM2000 : MM2000EmptyPacket
    {
        public PacketRequestTeslaMM2000() => Type = PacketType.MM2000RequestTesla;
    }

    public class PacketReadTeslaMM2000 : MM2000EmptyPacket
    {
        public PacketReadTeslaMM2000() => Type = PacketType.MM2000ReadTesla;
    }

    public class PacketRequestTemperatureMM2000 : MM2000EmptyPacket
    {
        public PacketRequestTemperatureMM2000() => Type = PacketType.MM2000RequestTemperature;
    }

    public class PacketReadTemperatureMM2000 : MM2000EmptyPacket
    {
        public PacketReadTemperatureMM2000() => Type = PacketType.MM2000ReadTemperature;
    }

    public class SetMagnetizerPower : BaseMM2000Packet
    {
        public SetMagnetizerPower() => Type = PacketType.MM2000PowerUpdate;

        public bool PowerMode { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            PowerMode = stream.ReadBoolean();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(PowerMode);
        }
    }

    public class SetMagnetizerState : BaseMM2000Packet
    {
        public SetMagnetizerState() => Type = PacketType.MM2000StateUpdate;

        public MagnetizerStates State { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            State = (MagnetizerStates)stream.ReadInt32();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write((int)State);
        }
    }
}
