/*
 * Sets Type to PacketType.DeviceInitializationAck and takes all payload reading and writing from
 * SingleStringPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketDeviceInitialized : SingleStringPacket
    {
        public PacketDeviceInitialized()
        {
            Type = PacketType.DeviceInitializationAck;
        }
    }
}
