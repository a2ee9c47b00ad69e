/*
 * Stores a plain, untracked copy of display criteria tied to one measurement through MeasurementId
 * and Measurement. CopyFrom fills it from a DisplayParameterSet: the name, the accuracy,
 * amplitude, beat error and isochronism limits, a cloned orientation list and IsWatchDialUp. It
 * does not set Id, the measurement link, the DVH, Di and IMax limits, IsMQSCParameter,
 * PositionDisplayNameType or DisplayPositions, so those keep whatever they held before the call.
 */
using CommunicationApi.Enums;
using OneOf.Core.Database;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace OneOf.Core.Models
{
    /// <summary>
    /// Shares IDisplayParameterSetProperties with DisplayParameterSet but uses auto-properties.
    /// Assignments here raise no change notifications and do not pass through any SetTracked call.
    /// </summary>
    public class MeasurementsDisplayParameterSet : IEntity, IDisplayParameterSetProperties
    {
        /// <summary>
        /// The id is nullable, so a record can exist with no linked measurement.
        /// </summary>
        public int? MeasurementId { get; set; }
        public Measurement Measurement { get; set; }

        [Key]
        public int Id { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }
        public double AccuracyHorizontalLimitMin { get; set; }
        public double AccuracyHorizontalLimitMax { get; set; }
        public double AccuracyVerticalLimitMin { get; set; }
        public double AccuracyVerticalLimitMax { get; set; }
        public double AccuracyAverageLimitMin { get; set; }
        public double AccuracyAverageLimitMax { get; set; }
        public double AccuracyDeviationLimit { get; set; }
        public double AccuracyDeltaLimit { get; set; }
        public int AmplitudeHorizontalLimitMin { get; set; }
        public int AmplitudeHorizontalLimitMax { get; set; }
        public int AmplitudeVerticalLimitMin { get; set; }
        public int AmplitudeVerticalLimitMax { get; set; }
        public int AmplitudeAverageLimitMin { get; set; }
        public int AmplitudeAverageLimitMax { get; set; }
        public int AmplitudeDeviationLimit { get; set; }
        public int AmplitudeDeltaLimit { get; set; }
        public double BeatErrorHorizontalLimit { get; set; }
        public double BeatErrorVerticalLimit { get; set; }
        public double BeatErrorAverageLimit { get; set; }
        public double BeatErrorDeviationLimit { get; set; }
        public double BeatErrorDeltaLimit { get; set; }
        public double IsochronismAccuracyHorizontalLimitMin { get; set; }
        public double IsochronismAccuracyHorizontalLimitMax { get; set; }
        public double IsochronismAccuracyVerticalLimitMin { get; set; }
        public double IsochronismAccuracyVerticalLimitMax { get; set; }
        public OrientationDisplayList OrientationDisplayList { get; set; }
        public bool IsWatchDialUp { get; set; }
        public double DVHAccuracyLimitMin { get; set; }
        public double DVHAccuracyLimitMax { get; set; }
        public double DVHAmplitudeLimitMin { get; set; }
        public double DVHAmplitudeLimitMax { get; set; }
        public double DiLimitMin { get; set; }
        public double DiLimitMax { get; set; }
        public double IMaxAccuracyLimitMax { get; set; }
        public double IMaxAmplitudeLimitMax { get; set; }
        public bool IsMQSCParameter { get; set; }
        public PositionDisplayNameType PositionDisplayNameType { get; set; }
        /// <summary>
        /// Holds DisplayPositionResult items rather than the DisplayPosition items of
        /// DisplayParameterSet, and CopyFrom leaves it untouched.
        /// </summary>
        public List<DisplayPositionResult> DisplayPositions { get; set; }

        /// <summary>
        /// Overwrites this object's criteria fields from the given set. A null argument, or a
        /// source whose OrientationDisplayList is null, throws NullReferenceException. Example:
        /// calling it on an existing record keeps that record's Id and MeasurementId while
        /// replacing its name and limits.
        /// </summary>
        public void CopyFrom(DisplayParameterSet displayParameterSet)
        {
            Name = displayParameterSet.Name;
            AccuracyHorizontalLimitMin = displayParameterSet.AccuracyHorizontalLimitMin;
            AccuracyHorizontalLimitMax = displayParameterSet.AccuracyHorizontalLimitMax;
            AccuracyVerticalLimitMin = displayParameterSet.AccuracyVerticalLimitMin;
            AccuracyVerticalLimitMax = displayParameterSet.AccuracyVerticalLimitMax;
            AccuracyAverageLimitMin = displayParameterSet.AccuracyAverageLimitMin;
            AccuracyAverageLimitMax = displayParameterSet.AccuracyAverageLimitMax;
            AccuracyDeviationLimit = displayParameterSet.AccuracyDeviationLimit;
            AccuracyDeltaLimit = displayParameterSet.AccuracyDeltaLimit;
            AmplitudeHorizontalLimitMin = displayParameterSet.AmplitudeHorizontalLimitMin;
            AmplitudeHorizontalLimitMax = displayParameterSet.AmplitudeHorizontalLimitMax;
            AmplitudeVerticalLimitMin = displayParameterSet.AmplitudeVerticalLimitMin;
            AmplitudeVerticalLimitMax = displayParameterSet.AmplitudeVerticalLimitMax;
            AmplitudeAverageLimitMin = displayParameterSet.AmplitudeAverageLimitMin;
            AmplitudeAverageLimitMax = displayParameterSet.AmplitudeAverageLimitMax;
            AmplitudeDeviationLimit = displayParameterSet.AmplitudeDeviationLimit;
            AmplitudeDeltaLimit = displayParameterSet.AmplitudeDeltaLimit;
            BeatErrorHorizontalLimit = displayParameterSet.BeatErrorHorizontalLimit;
            BeatErrorVerticalLimit = displayParameterSet.BeatErrorVerticalLimit;
            BeatErrorAverageLimit = displayParameterSet.BeatErrorAverageLimit;
            BeatErrorDeviationLimit = displayParameterSet.BeatErrorDeviationLimit;
            BeatErrorDeltaLimit = displayParameterSet.BeatErrorDeltaLimit;
            IsochronismAccuracyHorizontalLimitMax = displayParameterSet.IsochronismAccuracyHorizontalLimitMax;
            IsochronismAccuracyHorizontalLimitMin = displayParameterSet.IsochronismAccuracyHorizontalLimitMin;
            IsochronismAccuracyVerticalLimitMax = displayParameterSet.IsochronismAccuracyVerticalLimitMax;
            IsochronismAccuracyVerticalLimitMin = displayParameterSet.IsochronismAccuracyVerticalLimitMin;
            // Cloning gives this record its own list with the same Data, so later Enable calls on
            // the source's list do not change it.
            OrientationDisplayList = displayParameterSet.OrientationDisplayList.Clone() as OrientationDisplayList;
            // IsWatchDialUp is copied here, although neither copy method of DisplayParameterSet
            // carries it.
            IsWatchDialUp = displayParameterSet.IsWatchDialUp;
        }
    }
}
