/*
 * Transport contract for packets: a caller sends one packet or a list of them, or sends one and
 * awaits a reply packet, while incoming packets arrive through PacketReceived.
 */
namespace CommunicationApi
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using CommunicationApi.Packets;

    public interface IChannel
    {
        event EventHandler<BasePacket> PacketReceived;

        Task SendAsync<T>(T packet)
            where T : BasePacket;

        Task SendAsync<T>(IList<T> packet)
            where T : BasePacket;

        Task<BasePacket> SendReceiveAsync<T>(T packet)
            where T : BasePacket;
    }
}
