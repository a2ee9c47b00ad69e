/*
 * Packet typed PacketType.ScopeUpdate with a fixed payload of 1008 floats, which is 4032 bytes.
 */
using System;
using System.IO;

namespace CommunicationApi.Packets
{
    public class PacketScopeUpdate : BasePacket
    {
        public const int ScopeSize = 1008;

        public float[] Data { get; set; }

        public PacketScopeUpdate()
        {
            Type = PacketType.ScopeUpdate;
        }

        public override void SerializePayload(BinaryWriter stream)
        {
            for(int i = 0; i < ScopeSize; i++) {
                // Writes 0f past the end of Data or when Data is null, and drops any entries
                // beyond ScopeSize. For example, a 10-element Data sends its 10 values and then
                // 998 zeros.
                stream.Write(Data != null && i < Data.Length ? Data[i] : 0f);
            }
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            Data = new float[ScopeSize];
            for(int i = 0; i < ScopeSize; i++) {
                Data[i] = stream.ReadSingle();
            }
        }
    }
}
