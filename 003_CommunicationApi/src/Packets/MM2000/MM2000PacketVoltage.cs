namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packets must be send to update the voltage value.
    // When operator receive this packets it will send it to view.
    public class MM2000PacketVoltage : BaseMM2000Packet
    {
        public MM2000PacketVoltage() => Type = PacketType.Voltage;

        public double Voltage { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Voltage = stream.ReadDouble();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Voltage);
        }
    }
}
