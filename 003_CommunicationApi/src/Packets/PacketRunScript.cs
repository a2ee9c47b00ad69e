/*
 * Sets Type to PacketType.ScriptRun and takes payload handling from SingleStringPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketRunScript : SingleStringPacket
    {
        public PacketRunScript()
        {
            Type = PacketType.ScriptRun;
        }
    }
}
