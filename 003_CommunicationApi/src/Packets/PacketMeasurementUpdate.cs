/*
 * Packet typed PacketType.MeasurementUpdate that carries accuracy, amplitude and beat error
 * readings, each with an average, plus a confidence level and an Increment value. The payload is a
 * fixed 60 bytes: seven 8-byte doubles, then one 4-byte uint.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketMeasurementUpdate : BasePacket
    {
        public PacketMeasurementUpdate()
        {
            Type = PacketType.MeasurementUpdate;
        }

        public double Accuracy { get; set; }
        public double AccuracyAvg { get; set; }

        public double Amplitude { get; set; }
        public double AmplitudeAvg { get; set; }

        public double BeatError { get; set; }
        public double BeatErrorAvg { get; set; }

        public double ConfidenceLevel { get; set; }

        public uint Increment { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Accuracy);
            stream.Write(AccuracyAvg);
            
            stream.Write(Amplitude);
            stream.Write(AmplitudeAvg);

            stream.Write(BeatError);
            stream.Write(BeatErrorAvg);

            stream.Write(ConfidenceLevel);

            stream.Write(Increment);
        }

        /// <summary>
        /// Reads the fields in exactly the order SerializePayload writes them. Adding or reordering
        /// a field on only one side shifts every later value, so for example Amplitude's bytes
        /// would be read into AccuracyAvg.
        /// </summary>
        public override void DeserializePayload(BinaryReader stream)
        {
            Accuracy = stream.ReadDouble();
            AccuracyAvg = stream.ReadDouble();
            
            Amplitude = stream.ReadDouble();
            AmplitudeAvg = stream.ReadDouble();

            BeatError = stream.ReadDouble();
            BeatErrorAvg = stream.ReadDouble();

            ConfidenceLevel = stream.ReadDouble();

            Increment = stream.ReadUInt32();
        }

    }
}
