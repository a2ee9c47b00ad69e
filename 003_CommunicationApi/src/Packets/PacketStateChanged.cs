/*
 * Packet typed PacketType.StateUpdate that reports a transition as two bytes, OldState first and
 * NewState second.
 */
using System;
using System.IO;

using CommunicationApi.Enums;

namespace CommunicationApi.Packets
{
    public class PacketStateChanged : BasePacket
    {
        public PacketStateChanged()
        {
            Type = PacketType.StateUpdate;
        }

        public ProcessState OldState { get; set; }
        public ProcessState NewState { get; set; }

        public override void SerializePayload(BinaryWriter stream)
        {
            stream.Write((byte)OldState);
            stream.Write((byte)NewState);
        }

        public override void DeserializePayload(BinaryReader stream)
        {
            // Each byte is cast back to ProcessState unchecked, and the reads must keep the
            // old-then-new order or the transition comes back reversed.
            OldState = (ProcessState)stream.ReadByte();
            NewState = (ProcessState)stream.ReadByte();
        }
    }
}
