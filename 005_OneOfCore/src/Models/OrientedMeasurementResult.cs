/*
 * Holds one named orientation's readings, which are null when absent, along with its duration. It
 * also carries an overall tolerance flag and separate flags for accuracy, amplitude and beat
 * error.
 */
namespace OneOf.Core.Models
{
    public class OrientedMeasurementResult
    {
        public string Name { get; set; }
        public double? Accuracy { get; set; }
        public double? Amplitude { get; set; }
        public double? BeatError { get; set; }
        public int Duration { get; set; }
        public bool IsInTolerances { get; set; }
        public bool IsAccuracyInTolerances { get; set; }

        public bool IsAmplitudeInTolerances { get; set; }
        public bool IsBeatErrorInTolerances { get; set; }
    }
}
