/*
 * Quantities measured by orientation: accuracy, amplitude or beat error.
 */
namespace OneOf.Core.Models
{
    public enum OrientedMeasurementValueType
    {
        Accuracy,
        Amplitude,
        BeatError
    }
}
