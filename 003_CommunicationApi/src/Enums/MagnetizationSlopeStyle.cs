namespace CommunicationApi.Enums
{
    public enum MagnetizationSlopeStyle
    {
        // Use by SDK, not used by Operator
        Fastest = 0,

        // Use by Operator, not by SDK
        FiveSecondsMin = 1
    }
}
