/*
 * Defines the header every packet shares and the order it is sent in: the type as an Int32, the
 * serial number as a length-prefixed string, the IsMM2000 flag as one byte, then the subclass
 * payload. Deserialize reads the same fields back in the same order, then hands over to the
 * subclass.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public abstract class BasePacket
    {
        public const string SystemKeyword = "SYSTEM";

        public string SerialNumber { get; set; }

        public bool IsMM2000 { get; set; }

        public PacketType Type { get; protected set; }

        public BasePacket()
        {

        }

        public BasePacket(PacketType type)
        {
            Type = type;
        }

        public void Serialize(BinaryWriter stream)
        {
            if (Type == PacketType.Unknown)
                throw new Exception("The packet has no type");

            stream.Write((Int32)Type);
            // A null serial number goes out as "SYSTEM" and reads back as null. As a result, a
            // serial number that really is "SYSTEM" also comes back as null.
            stream.Write(SerialNumber ?? SystemKeyword);
            stream.Write(IsMM2000);
            SerializePayload(stream);
        }

        public void Deserialize(BinaryReader stream)
        {
            Type = (PacketType)stream.ReadInt32();
            var serialNumber = stream.ReadString();
            SerialNumber = (serialNumber == SystemKeyword) ? null : serialNumber;
            IsMM2000 = stream.ReadBoolean();
            DeserializePayload(stream);
        }

        public abstract void SerializePayload(BinaryWriter stream);

        public abstract void DeserializePayload(BinaryReader stream);
    }
}
