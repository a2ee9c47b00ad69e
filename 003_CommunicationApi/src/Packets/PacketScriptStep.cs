/*
 * Sets Type to PacketType.ScriptStep and takes payload handling from SingleIntPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketScriptStep : SingleIntPacket
    {
        public PacketScriptStep()
        {
            Type = PacketType.ScriptStep;
        }
    }
}
