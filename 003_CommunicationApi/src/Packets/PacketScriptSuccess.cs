/*
 * Sets Type to PacketType.ScriptSuccess and inherits everything else from EmptyPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketScriptSuccess : EmptyPacket
    {
        public PacketScriptSuccess()
        {
            Type = PacketType.ScriptSuccess;
        }
    }
}
