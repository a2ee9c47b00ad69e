namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packets must be send to update the required tesla value.
    // When watch receive this packet it will send it to DAC driver.
    // When operator receive this packets it will send it to view.
    public class MM2000PacketTeslaValue : BaseMM2000Packet
    {
        public MM2000PacketTeslaValue() => Type = PacketType.TeslaValue;

        public double TeslaValue { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            TeslaValue = stream.ReadDouble();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(TeslaValue);
        }
    }
}
