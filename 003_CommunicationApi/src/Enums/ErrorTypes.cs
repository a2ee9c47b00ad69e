/*
 * Lists three error kinds; PositionError is first, so it is the default.
 */
namespace CommunicationApi.Enums
{
    public enum ErrorTypes
    {
        PositionError,
        NoSequenceFound,
        NoMeasurementFound
    }
}
