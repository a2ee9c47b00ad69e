/*
 * Abstract base whose constructor sets IsMM2000 to true for every derived packet.
 */
namespace CommunicationApi.Packets
{
	public abstract class BaseMM2000Packet : BasePacket
	{
		public BaseMM2000Packet()
		{
			IsMM2000 = true;
		}
	}
}
