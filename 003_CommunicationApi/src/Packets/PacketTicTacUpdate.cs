namespace CommunicationApi.Packets
{
    // Packets must be send to update the required tic tac.
    // When watch receive this packet it will send it to Audio thread.
    // When operator receive this packets it will send it to view Tic Tac View Model.
    public class PacketTicTacUpdate : SingleDoublePacket
    {
        public PacketTicTacUpdate() => Type = PacketType.TicTacUpdate;
    }
}
