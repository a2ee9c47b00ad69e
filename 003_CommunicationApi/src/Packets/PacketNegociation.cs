/*
 * Sets Type to PacketType.Negociation and takes payload handling from SingleBoolPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketNegociation : SingleBoolPacket
    {
        public PacketNegociation()
        {
            Type = PacketType.Negociation;
        }
    }
}
