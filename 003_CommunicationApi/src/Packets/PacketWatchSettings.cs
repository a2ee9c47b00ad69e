using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketSetBaseBeatrate : SingleIntPacket
    {
        public PacketSetBaseBeatrate()
        {
            Type = PacketType.BaseBeatrateUpdate;
        }
    }

    public class PacketSetBalanceFrequency : SingleDoublePacket
    {
        public PacketSetBalanceFrequency()
        {
            Type = PacketType.BalanceFrequencyUpdate;
        }
    }

    public class PacketSetExecutionMode : BasePacket
    {
        public PacketSetExecutionMode()
        {
            Type = PacketType.ExecutionModeUpdate;
        }

        public int Mode { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Mode);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Mode = stream.ReadInt32();
        }
    }

    public class PacketShowAudioDevice : BasePacket
    {
        public PacketShowAudioDevice()
        {
            Type = PacketType.ShowAudioDevice;
        }

        public bool Visible { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Visible);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Visible = stream.ReadBoolean();
        }
    }

    public class PacketIgnoreMeasure : BasePacket
    {
        public PacketIgnoreMeasure()
        {
            Type = PacketType.IgnoreMeasure;
        }

        public bool IgnoreFirstMeasure { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(IgnoreFirstMeasure);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            IgnoreFirstMeasure = stream.ReadBoolean();
        }
    }
}
