/*
 * Sets Type to PacketType.DeviceUnplugging and takes all payload reading and writing from
 * SingleStringPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketDeviceUnplugged : SingleStringPacket
    {
        public PacketDeviceUnplugged()
        {
            Type = PacketType.DeviceUnplugging;
        }
    }
}
