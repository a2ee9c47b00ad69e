namespace CommunicationApi.Enums
{
    public enum EscapementType
    {
        // Also named straight line escapement
        Swiss = 0,

        // Also named anchor escapement
        Other = 1,

        NoEscapement = 2
    }
}
