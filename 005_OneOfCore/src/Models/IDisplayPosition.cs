/*
 * Describes a measuring position and its tolerance limits for display; every limit is a double
 * paired with a bool flag, and beat error carries only a maximum while the other measures have
 * both a minimum and a maximum.
 */
using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    public interface IDisplayPosition
    {
        DevicePosition Position { get; set; }
        bool HasAccuracyLimitMin { get; set; }
        double AccuracyLimitMin { get; set; }
        bool HasAccuracyLimitMax { get; set; }
        double AccuracyLimitMax { get; set; }
        bool HasAmplitudeLimitMin { get; set; }
        double AmplitudeLimitMin { get; set; }
        bool HasAmplitudeLimitMax { get; set; }
        double AmplitudeLimitMax { get; set; }
        bool HasBeatErrorLimitMax { get; set; }
        double BeatErrorLimitMax { get; set; }
        bool HasIsochronismLimitMin { get; set; }
        double IsochronismLimitMin { get; set; }
        bool HasIsochronismLimitMax { get; set; }
        double IsochronismLimitMax { get; set; }
        PositionDisplayNameType PositionDisplayNameType { get; set; }
        /// <summary>
        /// The only member without a setter, so callers cannot assign the shown name directly.
        /// </summary>
        string DisplayedPositionName { get; }
    }
}
