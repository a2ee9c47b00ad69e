/*
 * Groups two measurement results together with their isochronism result.
 */
namespace OneOf.Core.Models
{
    public class IsochronismMeasurementResult
    {
        public MeasurementResult Measure1 { get; set; }

        public MeasurementResult Measure2 { get; set; }

        public MeasurementResult Isochronism { get; set; }
    }
}
