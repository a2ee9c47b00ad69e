/*
 * Sets Type to PacketType.MeasurementStop and inherits everything else from EmptyPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketMeasurementStop : EmptyPacket
    {
        public PacketMeasurementStop()
        {
            Type = PacketType.MeasurementStop;
        }
    }
}
