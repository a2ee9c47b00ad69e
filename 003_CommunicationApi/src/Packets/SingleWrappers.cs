/*
 * Reusable packet bases for a payload of one value (a double, an Int32, a bool or a string) or of
 * nothing. None of them sets Type. A subclass such as PacketTicTacUpdate or WatchPlacementPacket
 * sets Type in its constructor and inherits the payload handling unchanged.
 */
namespace CommunicationApi.Packets
{
    using System.IO;

    public class SingleDoublePacket : BasePacket
    {
        public double Value { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadDouble();
        }

        /// <summary>
        /// A double is written as eight bytes.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
        }
    }

    public class SingleIntPacket : BasePacket
    {
        public int Value { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadInt32();
        }

        /// <summary>
        /// An Int32 is written as four bytes.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
        }
    }

    public class SingleBoolPacket : BasePacket
    {
        public bool Value { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadBoolean();
        }

        /// <summary>
        /// A bool is written as one byte.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
        }
    }

    public class SingleStringPacket : BasePacket
    {
        public string Value { get; set; }

        public override void DeserializePayload(BinaryReader stream)
        {
            Value = stream.ReadString();
        }

        /// <summary>
        /// Value must be non-null here, because BinaryWriter.Write(string) throws on null; the
        /// string goes out length-prefixed.
        /// </summary>
        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write(Value);
        }
    }

    /// <summary>
    /// Base for packets with no payload, which write and read zero bytes.
    /// </summary>
    public class EmptyPacket : BasePacket
    {
        public override void DeserializePayload(BinaryReader stream)
        {
            // Nothing
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            // Nothing
        }
    }

    /// <summary>
    /// Only fixes its Type; the payload stays empty.
    /// </summary>
    public class WatchPlacementPacket : EmptyPacket
    {
        public WatchPlacementPacket() => Type = PacketType.WatchPlacement;
    }
}
