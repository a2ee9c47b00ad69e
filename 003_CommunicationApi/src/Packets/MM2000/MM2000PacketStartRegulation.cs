namespace CommunicationApi.Packets.MM2000
{
    using System.IO;
    using CommunicationApi.Enums;

    // Packet sent to start a MM2000 regulation.
    // Need a watch to magnetizer service translation
    public class MM2000PacketStartRegulation : BaseMM2000Packet
    {
        public MM2000PacketStartRegulation() => Type = PacketType.MM2000StartRegulation;

        public double MagValue { get; set; }

        public int Duration { get; set; }

        public MagnetizationSlopeStyle SlopeStyle { get; set; }

        public MagnetizationType MagType { get; set; }

        /// <summary>
        /// Gets or sets increment value in mTesla.
        /// This value is only usefull if MagType is MagnetizationType.Steps.
        /// Else it's value is 0
        /// </summary>
        public double Increment { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            MagValue = stream.ReadDouble();
            Duration = stream.ReadInt32();
            SlopeStyle = (MagnetizationSlopeStyle)stream.ReadInt32();
            MagType = (MagnetizationType)stream.ReadInt32();
            Increment = stream.ReadDouble();
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(MagValue);
            stream.Write(Duration);
            stream.Write((int)SlopeStyle);
            stream.Write((int)MagType);
            stream.Write(Increment);
        }
    }
}
