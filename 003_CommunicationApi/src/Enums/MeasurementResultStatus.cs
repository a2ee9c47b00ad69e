namespace CommunicationApi.Enums
{
    /// <summary>
    /// Whether a measurement result is pending (WaitResult, 0) or ready (ResultReady, 1).
    /// </summary>
    public enum MeasurementResultStatus
    {
        WaitResult,
        ResultReady
    }
}
