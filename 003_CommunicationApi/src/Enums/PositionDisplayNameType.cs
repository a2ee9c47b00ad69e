namespace CommunicationApi.Enums
{
    /// <summary>
    /// Options for how a position's display name is chosen; Default is zero.
    /// </summary>
    public enum PositionDisplayNameType
    {
        Default,
        DU,
        CH,
        VH,
        Custom
    }
}
