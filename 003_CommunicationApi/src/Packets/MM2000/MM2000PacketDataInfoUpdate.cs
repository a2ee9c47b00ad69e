namespace CommunicationApi.Packets.MM2000
{
    using System.IO;
    using CommunicationApi.Enums;

    // Packets must be send to update all the MM2000 data informations
    // When watch receive this packet it will send it to magnetizer service.
    // When operator receive this packets it will send it to view.
    public class MM2000PacketDataInfoUpdate : BaseMM2000Packet
    {
        public MM2000PacketDataInfoUpdate() => Type = PacketType.DataInfoUpdate;

        public double Temperature { get; set; }

        public double TeslaValue { get; set; }

        public MagnetizerStates CurrentState { get; set; }

        public double OutputVoltageValue { get; set; }

        // Should be value from 0% to 100%. Must be send even when not connected to a device
        public double MagnetizationProgress { get; set; }

        public int RemainingMagnetizationTimeSec { get; set; }

        public bool IsRunning { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Temperature = stream.ReadDouble();
            TeslaValue = stream.ReadDouble();
            CurrentState = (MagnetizerStates)stream.ReadInt32();
            OutputVoltageValue = stream.ReadDouble();
            MagnetizationProgress = stream.ReadDouble();
            RemainingMagnetizationTimeSec = stream.ReadInt32();
            IsRunning = stream.ReadBoolean();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Temperature);
            stream.Write(TeslaValue);
            stream.Write((int)CurrentState);
            stream.Write(OutputVoltageValue);
            stream.Write(MagnetizationProgress);
            stream.Write(RemainingMagnetizationTimeSec);
            stream.Write(IsRunning);
        }
    }
}
