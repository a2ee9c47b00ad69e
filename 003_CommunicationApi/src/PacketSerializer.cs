/*
 * Turns a packet into bytes by letting it write itself into a BinaryWriter over a new
 * MemoryStream, then copying the stream out. Both overloads take this same path, and no state is
 * shared between calls.
 */
using System.Linq;

using CommunicationApi.Packets;

namespace CommunicationApi
{
    public class PacketSerializer
    {
        public static byte[] Serialize<T>(T packet) where T : BasePacket
        {
            using (var stream = new System.IO.MemoryStream())
            {
                using (var w = new System.IO.BinaryWriter(stream))
                {
                    packet.Serialize(w);

                    // ToArray copies everything written so far, and runs while the writer and
                    // stream are still open.
                    return stream.ToArray();
                }
            }
        }

        public static byte[] Serialize<T>(PacketType type, T packet) where T : BasePacket
        {
            using (var stream = new System.IO.MemoryStream())
            {
                using (var w = new System.IO.BinaryWriter(stream))
                {
                    packet.Serialize(w);

                    return stream.ToArray();
                }
            }
        }
    }
}
