/*
 * Sets Type to PacketType.MeasurementPause and takes payload handling from SingleBoolPacket.
 */
using System;

namespace CommunicationApi.Packets
{
    public class PacketMeasurementPause : SingleBoolPacket
    {
        public PacketMeasurementPause()
        {
            Type = PacketType.MeasurementPause;
        }
    }
}
