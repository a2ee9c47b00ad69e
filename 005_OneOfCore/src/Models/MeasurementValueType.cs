/*
 * Measurement value kinds, whose explicit numbers 0 to 3 fix each member's integer value.
 */
namespace OneOf.Core.Models
{
    public enum MeasurementValueType
    {
        Average = 0,
        StandardDeviation = 1,
        Delta = 2,
        Live = 3
    }
}
