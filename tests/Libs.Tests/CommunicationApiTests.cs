using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommunicationApi;
using CommunicationApi.Packets;
using Xunit;

// The stand-in devices and NLog's configuration are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Libs.Tests
{
    public class CommunicationApiTests
    {
        public static IEnumerable<object[]> PacketClasses() => typeof(BasePacket).Assembly.GetTypes()
            .Where(t => typeof(BasePacket).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            .Where(t => ((BasePacket)Activator.CreateInstance(t)).Type != PacketType.Unknown)
            .Select(t => new object[] { t.FullName });

        [Theory]
        [MemberData(nameof(PacketClasses))]
        public void EveryPacketComesBackAsTheSameClassWithTheSameValues(string className)
        {
            var packet = (BasePacket)Activator.CreateInstance(typeof(BasePacket).Assembly.GetType(className));
            var properties = packet.GetType().GetProperties().Where(p => p.SetMethod?.IsPublic == true).ToList();
            for (int i = 0; i < properties.Count; i++)
                properties[i].SetValue(packet, ValueFor(properties[i].PropertyType, i));

            var back = PacketDeserializer.Parse(PacketSerializer.Serialize(packet)).Deserialize();

            Assert.IsType(packet.GetType(), back);
            Assert.Equal(packet.Type, back.Type);
            foreach (var property in properties)
                Assert.Equal(property.GetValue(packet), property.GetValue(back));
        }

        private static object ValueFor(Type type, int i)
        {
            if (type == typeof(string)) return "value " + i;
            if (type == typeof(bool)) return true;
            if (type == typeof(int)) return 100 + i;
            if (type == typeof(uint)) return 200u + (uint)i;
            if (type == typeof(double)) return i + 0.25;
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            if (type == typeof(float[])) return Enumerable.Range(0, PacketScopeUpdate.ScopeSize).Select(n => n / 8f).ToArray();
            throw new NotSupportedException(type.Name);
        }

        [Fact]
        public void NoSerialNumberGoesOutAsSystemAndComesBackNull()
        {
            var bytes = PacketSerializer.Serialize(new PacketError { Message = "m" });

            Assert.Null(PacketDeserializer.Parse(bytes).Deserialize().SerialNumber);
        }

        [Fact]
        public void AScopeOfAnotherLengthGoesOutAsAFullScopePaddedWithZeros()
        {
            var back = (PacketScopeUpdate)PacketDeserializer.Parse(PacketSerializer.Serialize(new PacketScopeUpdate { Data = new[] { 1f, 2f } })).Deserialize();

            Assert.Equal(PacketScopeUpdate.ScopeSize, back.Data.Length);
            Assert.Equal(new[] { 1f, 2f, 0f }, back.Data.Take(3));
        }

        [Fact]
        public void UnknownPacketTypeThrows()
        {
            var bytes = PacketSerializer.Serialize(new PacketError { Message = "m" });
            bytes[0] = 250;

            var ex = Assert.Throws<Exception>(() => PacketDeserializer.Parse(bytes).Deserialize());
            Assert.Equal("Unknown packet", ex.Message);
        }

        [Fact]
        public void PacketWithoutTypeCannotBeSerialized()
        {
            Assert.Throws<Exception>(() => PacketSerializer.Serialize(new SingleIntPacket { Value = 1 }));
        }

        [Fact]
        public void LoggerWritesItsFileInsideTheGivenFolder()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            var logger = LoggerService.GetInstance();
            logger.LogPath = folder;
            logger.Start();
            logger.Info("inside the folder");
            NLog.LogManager.Shutdown();

            Assert.Contains("inside the folder", File.ReadAllText(Path.Combine(folder, "accuracy-standalone.log")));
            Directory.Delete(folder, true);
        }
    }
}
