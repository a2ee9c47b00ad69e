/*
 * Sets Type to PacketType.ScriptKill and inherits everything else from EmptyPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketKillScript : EmptyPacket
    {
        public PacketKillScript()
        {
            Type = PacketType.ScriptKill;
        }
    }
}
