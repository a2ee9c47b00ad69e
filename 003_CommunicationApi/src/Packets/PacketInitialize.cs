/*
 * Carries the full set of settings sent to initialise a measuring device, as a fixed binary
 * payload after the shared header. SerializePayload and DeserializePayload must list the fields in
 * the same order and widths, because nothing in the stream marks where one field ends.
 */
using CommunicationApi.Enums;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketInitialize : BasePacket
    {
        public PacketInitialize()
        {
            Type = PacketType.DeviceInitialization;
        }

        public EscapementType EscapementType { get; set; }

        public int LiftAngle { get; set; }

        public int StabilisationTime { get; set; }

        public int StabilisationTimeHV { get; set; }

        public int IntegrationTime { get; set; }

        public bool FrequencyIsAuto { get; set; }

        public double Frequency { get; set; }

        public bool GainIsAuto { get; set; }

        public double Gain { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            // Only one byte of the escapement value is written, so the payload is 1 + 4 × 4 + 1 +
            // 8 + 1 + 8 = 35 bytes.
            stream.Write((byte)EscapementType);
            stream.Write(LiftAngle);
            stream.Write(StabilisationTime);
            stream.Write(StabilisationTimeHV);
            stream.Write(IntegrationTime);
            stream.Write(FrequencyIsAuto);
            stream.Write(Frequency);
            stream.Write(GainIsAuto);
            stream.Write(Gain);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            EscapementType = (EscapementType)stream.ReadByte();
            LiftAngle = stream.ReadInt32();
            StabilisationTime = stream.ReadInt32();
            StabilisationTimeHV = stream.ReadInt32();
            IntegrationTime = stream.ReadInt32();
            FrequencyIsAuto = stream.ReadBoolean();
            Frequency = stream.ReadDouble();
            GainIsAuto = stream.ReadBoolean();
            Gain = stream.ReadDouble();
        }
    }
}
