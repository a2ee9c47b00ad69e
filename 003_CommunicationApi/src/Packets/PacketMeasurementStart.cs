/*
 * Sets Type to PacketType.MeasurementStart and inherits everything else from EmptyPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketMeasurementStart : EmptyPacket
    {
        public PacketMeasurementStart()
        {
            Type = PacketType.MeasurementStart;
        }
    }
}
