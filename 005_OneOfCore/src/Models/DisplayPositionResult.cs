/*
 * Stores a plain database snapshot of one position's limits and resolved display name, with no
 * change notifications. It links to a MeasurementsDisplayParameterSet, not a DisplayParameterSet.
 * UpdateFrom copies the limits, naming mode and resolved name from a DisplayPosition, and
 * DisplayPosition.CopyFrom builds a new instance in the same way.
 */
using CommunicationApi.Enums;
using OneOf.Core.Database;
using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Models
{
    public class DisplayPositionResult : IEntity, IDisplayPosition
    {
        [Key]
        public int Id { get; set; }

        public int? DisplayParameterSetId { get; set; }

        public MeasurementsDisplayParameterSet DisplayParameterSet { get; set; }

        public DevicePosition Position { get; set; }

        public bool HasAccuracyLimitMin { get; set; }

        public double AccuracyLimitMin { get; set; }

        public bool HasAccuracyLimitMax { get; set; }

        public double AccuracyLimitMax { get; set; }

        public bool HasAmplitudeLimitMin { get; set; }

        public double AmplitudeLimitMin { get; set; }

        public bool HasAmplitudeLimitMax { get; set; }

        public double AmplitudeLimitMax { get; set; }

        public bool HasBeatErrorLimitMax { get; set; }

        public double BeatErrorLimitMax { get; set; }

        public bool HasIsochronismLimitMin { get; set; }

        public double IsochronismLimitMin { get; set; }

        public bool HasIsochronismLimitMax { get; set; }

        public double IsochronismLimitMax { get; set; }

        public PositionDisplayNameType PositionDisplayNameType { get; set; }

        /// <summary>
        /// This holds text, not a computed value: it keeps whatever name was resolved when it was
        /// copied.
        /// </summary>
        public string DisplayedPositionName { get; set; }

        /// <summary>
        /// Copies the limits, naming mode and resolved name, but leaves Position, Id and
        /// DisplayParameterSet unchanged. Set Position separately when filling a new instance this
        /// way.
        /// </summary>
        public void UpdateFrom(DisplayPosition dp)
        {
            AccuracyLimitMax = dp.AccuracyLimitMax;
            HasAccuracyLimitMax = dp.HasAccuracyLimitMax;
            AccuracyLimitMin = dp.AccuracyLimitMin;
            HasAccuracyLimitMin = dp.HasAccuracyLimitMin;
            AmplitudeLimitMax = dp.AmplitudeLimitMax;
            HasAmplitudeLimitMax = dp.HasAmplitudeLimitMax;
            AmplitudeLimitMin = dp.AmplitudeLimitMin;
            HasAmplitudeLimitMin = dp.HasAmplitudeLimitMin;
            BeatErrorLimitMax = dp.BeatErrorLimitMax;
            HasBeatErrorLimitMax = dp.HasBeatErrorLimitMax;
            HasIsochronismLimitMax = dp.HasIsochronismLimitMax;
            IsochronismLimitMax = dp.IsochronismLimitMax;
            HasIsochronismLimitMin = dp.HasIsochronismLimitMin;
            IsochronismLimitMin = dp.IsochronismLimitMin;
            PositionDisplayNameType = dp.PositionDisplayNameType;
            DisplayedPositionName = dp.DisplayedPositionName;
        }
    }
}
