/*
 * Packets to start a sequence, return to a default position and stop a sequence, each constructor
 * setting its PacketType. Only the start packet carries a payload: two length-prefixed strings.
 */
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketStartSequence : BasePacket
    {
        public PacketStartSequence()
        {
            Type = PacketType.StartSequence;
        }

        public string ParameterName { get; set; }
        public string WatchId { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(ParameterName);
            stream.Write(WatchId);
        }

        /// <summary>
        /// Reads in the same order SerializePayload writes, or the two fields swap.
        /// </summary>
        public override void DeserializePayload(BinaryReader stream)
        {
            ParameterName = stream.ReadString();
            WatchId = stream.ReadString();
        }

    }

    public class PacketGoToDefaultPosition : EmptyPacket
    {
        public PacketGoToDefaultPosition()
        {
            Type = PacketType.GoToDefaultPosition;
        }
    }

    public class PacketStopSequence : EmptyPacket
    {
        public PacketStopSequence()
        {
            Type = PacketType.StopSequence;
        }
    }
}
