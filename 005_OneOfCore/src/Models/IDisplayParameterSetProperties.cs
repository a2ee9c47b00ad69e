/*
 * Display limits for measurement results, grouped by quantity (accuracy, amplitude, beat error,
 * isochronism), with separate limits for horizontal, vertical and aggregate values.
 */
namespace OneOf.Core.Models
{
   public interface IDisplayParameterSetProperties
    {
        public string Name { get; set; }

        /// <summary>
        /// Accuracy limits are doubles. Horizontal, vertical and average each have a min/max pair,
        /// while deviation and delta each have one limit.
        /// </summary>
        public double AccuracyHorizontalLimitMin { get; set; }

        public double AccuracyHorizontalLimitMax { get; set; }

        public double AccuracyVerticalLimitMin { get; set; }

        public double AccuracyVerticalLimitMax { get; set; }

        public double AccuracyAverageLimitMin { get; set; }

        public double AccuracyAverageLimitMax { get; set; }

        public double AccuracyDeviationLimit { get; set; }

        public double AccuracyDeltaLimit { get; set; }

        /// <summary>
        /// Amplitude limits follow the accuracy layout but are ints.
        /// </summary>
        public int AmplitudeHorizontalLimitMin { get; set; }

        public int AmplitudeHorizontalLimitMax { get; set; }

        public int AmplitudeVerticalLimitMin { get; set; }

        public int AmplitudeVerticalLimitMax { get; set; }

        public int AmplitudeAverageLimitMin { get; set; }

        public int AmplitudeAverageLimitMax { get; set; }

        public int AmplitudeDeviationLimit { get; set; }

        public int AmplitudeDeltaLimit { get; set; }

        /// <summary>
        /// Beat error has one limit per value kind and no min/max pairs.
        /// </summary>
        public double BeatErrorHorizontalLimit { get; set; }

        public double BeatErrorVerticalLimit { get; set; }

        public double BeatErrorAverageLimit { get; set; }

        public double BeatErrorDeviationLimit { get; set; }

        public double BeatErrorDeltaLimit { get; set; }

        /// <summary>
        /// Isochronism accuracy has only horizontal and vertical ranges, with no average, deviation
        /// or delta.
        /// </summary>
        public double IsochronismAccuracyHorizontalLimitMin { get; set; }

        public double IsochronismAccuracyHorizontalLimitMax { get; set; }

        public double IsochronismAccuracyVerticalLimitMin { get; set; }

        public double IsochronismAccuracyVerticalLimitMax { get; set; }

        /// <summary>
        /// Orientation display list, then a separate dial-up flag.
        /// </summary>
        public OrientationDisplayList OrientationDisplayList { get; set; }

        public bool IsWatchDialUp { get; set; }
    }
}
