namespace CommunicationApi.Packets.MM2000
{
    using System.IO;

    // Packets must be send to update the temperature value.
    // When operator receive this packets it will send it to view.
    public class MM2000PacketTemperature : BaseMM2000Packet
    {
        public MM2000PacketTemperature() => Type = PacketType.Temperature;

        public double Temperature { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Temperature = stream.ReadDouble();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Temperature);
        }
    }
}
