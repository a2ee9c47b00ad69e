using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Packets;
using Windows.ApplicationModel.AppService;
using Windows.Foundation.Collections;

namespace OneOf.Helpers
{
    /// <summary>
    /// The app's end of the app-service connection that the background process opens: packets go
    /// both ways as serialized bytes under the "data" key of the message.
    /// </summary>
    public class Channel : IChannel
    {
        private static readonly string DataKey = "data";

        private readonly AppServiceConnection _connection;
        public event EventHandler<BasePacket> PacketReceived;

        public Channel(AppServiceConnection connection)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _connection.RequestReceived += Connection_RequestReceived;
        }

        public async Task SendAsync<T>(T packet)
            where T : BasePacket
        {
            var bytes = PacketSerializer.Serialize(packet);
            var valueSet = new ValueSet { { DataKey, bytes } };
            await _connection.SendMessageAsync(valueSet);
        }

        public async Task SendAsync<T>(IList<T> packets)
            where T : BasePacket
        {
            foreach (var packet in packets)
            {
                await SendAsync(packet);
            }
        }

        public async Task<BasePacket> SendReceiveAsync<T>(T packet)
            where T : BasePacket
        {
            var bytes = PacketSerializer.Serialize(packet);
            var valueSet = new ValueSet { { DataKey, bytes } };
            var response = await _connection.SendMessageAsync(valueSet);

            if (response.Status != AppServiceResponseStatus.Success || response.Message == null || !response.Message.TryGetValue(DataKey, out var data))
            {
                return null;
            }

            var receivedBytes = data as byte[];
            return PacketDeserializer.Parse(receivedBytes).Deserialize();
        }

        private void Connection_RequestReceived(AppServiceConnection sender, AppServiceRequestReceivedEventArgs args)
        {
            var bytes = args.Request.Message[DataKey] as byte[];
            var packet = PacketDeserializer.Parse(bytes).Deserialize();
            PacketReceived?.Invoke(sender, packet);
        }
    }
}
