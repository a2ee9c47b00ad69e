/*
 * Sets Type to PacketType.ScriptFail and takes payload handling from SingleStringPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketScriptFail : SingleStringPacket
    {
        public PacketScriptFail()
        {
            Type = PacketType.ScriptFail;
        }
    }
}
