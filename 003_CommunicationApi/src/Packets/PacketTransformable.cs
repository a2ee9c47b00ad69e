/*
 * Defines the packets that update one measurement setting, each fixing its type in its constructor
 * so that the header and the deserializer's switch agree. Frequency and gain send a double
 * followed by an auto flag. Integration time and lift angle reuse the SingleDoublePacket payload,
 * and stabilisation time sends two doubles and a flag.
 */
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketFrequency : BasePacket
    {
        public PacketFrequency()
        {
            Type = PacketType.FrequencyUpdate;
        }

        public double Frequency { get; set; }

        public bool IsAuto { get; set; }

        /// <summary>
        /// Writes 8 bytes for the double, then 1 for the flag; reading must take them in that same
        /// order.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Frequency);
            stream.Write(IsAuto);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Frequency = stream.ReadDouble();
            IsAuto = stream.ReadBoolean();
        }
    }

    public class PacketGain : BasePacket
    {
        public PacketGain()
        {
            Type = PacketType.GainUpdate;
        }

        public double Gain { get; set; }

        public bool IsAuto { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Gain);
            stream.Write(IsAuto);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Gain = stream.ReadDouble();
            IsAuto = stream.ReadBoolean();
        }
    }

    /// <summary>
    /// Only the type is set here; the payload comes from SingleDoublePacket.
    /// </summary>
    public class PacketIntegrationTime : SingleDoublePacket
    {
        public PacketIntegrationTime()
        {
            Type = PacketType.IntegrationTimeUpdate;
        }
    }

    public class PacketLiftAngle : SingleDoublePacket
    {
        public PacketLiftAngle()
        {
            Type = PacketType.LiftAngleUpdate;
        }
    }

    public class PacketStabilisationTime : BasePacket
    {
        public PacketStabilisationTime()
        {
            Type = PacketType.StabilisationTimeUpdate;
        }

        public double Value { get; set; }

        public double ElapsedTime { get; set; }

        public bool IsHvTime { get; set; }

        /// <summary>
        /// The payload is 8 + 8 + 1 = 17 bytes, and DeserializePayload reads it back in the same
        /// order.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
            stream.Write(ElapsedTime);
            stream.Write(IsHvTime);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadDouble();
            ElapsedTime = stream.ReadDouble();
            IsHvTime = stream.ReadBoolean();
        }
    }
}
