namespace CommunicationApi.Enums
{
    /// <summary>
    /// Reasons a measurement ended, with Unknown as the zero-valued default.
    /// </summary>
    public enum MeasurementEndStatus
    {
        Unknown,
        Manual,
        Finished,
        Abort,
        Timeout,
        NoSignal
    }
}
