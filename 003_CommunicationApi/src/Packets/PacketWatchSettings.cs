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

    public class PacketSetExecutionMode : SingleIntPacket
    {
        public PacketSetExecutionMode()
        {
            Type = PacketType.ExecutionModeUpdate;
        }

        public int Mode { get => Value; set => Value = value; }
    }

    public class PacketShowAudioDevice : SingleBoolPacket
    {
        public PacketShowAudioDevice()
        {
            Type = PacketType.ShowAudioDevice;
        }

        public bool Visible { get => Value; set => Value = value; }
    }

    public class PacketIgnoreMeasure : SingleBoolPacket
    {
        public PacketIgnoreMeasure()
        {
            Type = PacketType.IgnoreMeasure;
        }

        public bool IgnoreFirstMeasure { get => Value; set => Value = value; }
    }
}
