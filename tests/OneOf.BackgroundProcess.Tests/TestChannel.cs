using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Packets;
using Xunit;

namespace OneOf.Tests
{
    /// <summary>
    /// The other side of an app service connection, shared by the app's and the background process's
    /// tests: each packet passes through the serializer and deserializer as over the wire.
    /// </summary>
    public class TestChannel : IChannel
    {
        public List<BasePacket> Sent { get; } = new List<BasePacket>();

        public event EventHandler<BasePacket> PacketReceived;

        public void Receive(BasePacket packet) => PacketReceived?.Invoke(this, Wire(packet));

        public Task SendAsync<T>(T packet) where T : BasePacket
        {
            lock (Sent)
                Sent.Add(Wire(packet));
            return Task.CompletedTask;
        }

        public async Task SendAsync<T>(IList<T> packets) where T : BasePacket
        {
            foreach (var packet in packets)
                await SendAsync(packet);
        }

        public Task<BasePacket> SendReceiveAsync<T>(T packet) where T : BasePacket => throw new NotSupportedException();

        public List<T> All<T>()
        {
            lock (Sent)
                return Sent.OfType<T>().ToList();
        }

        /// <summary>Waits up to five seconds for what the other side does on its own threads.</summary>
        public static async Task Until(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
                await Task.Delay(25);
            Assert.True(condition());
        }

        private static BasePacket Wire(BasePacket packet) => PacketDeserializer.Parse(PacketSerializer.Serialize(packet)).Deserialize();
    }
}
