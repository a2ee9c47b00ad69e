/*
 * Holds the per-position tolerance limits for accuracy, amplitude, beat error and isochronism,
 * plus how the position's name is shown. Each limit has a value and a Has flag. The constructor
 * fills in defaults, and the copy methods move these values to and from DisplayPositionResult or
 * another IDisplayPosition. The limits and naming fields are assigned through SetTracked. Position
 * and IsVisible are assigned through Set instead. DisplayedPositionName is computed from the
 * naming mode, the friendly name and the owning DisplayParameterSet, so callers of
 * UpdateDisplayedPosition rely on it to announce changes to that computed name.
 */
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Helpers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace OneOf.Core.Models
{
    /// <summary>
    /// The generic argument is this type itself, so the tracked base works with DisplayPosition
    /// instances.
    /// </summary>
    public class DisplayPosition : TrackedObservable<DisplayPosition>, IEntity, IDisplayPosition
    {
        private DevicePosition _position;
        private PositionDisplayNameType _positionDisplayNameType;
        private string _positionfriendlyname;

        private double _accuracyLimitMin;
        private double _accuracyLimitMax;
        private double _amplitudeLimitMin;
        private double _amplitudeLimitMax;
        private double _beatErrorLimitMax;
        /// <summary>
        /// The isochronism flags have no initializer and start false; the constructor sets them
        /// true only for DialUp.
        /// </summary>
        private bool _hasIsochronismLimitMin;
        private double _isochronismLimitMin;
        private bool _hasIsochronismLimitMax;
        private double _isochronismLimitMax;
        private bool _isVisible;

        /// <summary>
        /// These Has flags start true before the constructor body runs, so accuracy, amplitude and
        /// beat error limits are enabled for every position.
        /// </summary>
        private bool _hasAccuracyLimitMin = true;
        private bool _hasAccuracyLimitMax = true;
        private bool _hasAmplitudeLimitMin = true;
        private bool _hasAmplitudeLimitMax = true;
        private bool _hasBeatErrorLimitMax = true;

        /// <summary>
        /// Defaults applied to every new instance: accuracy -20..20, amplitude 120..340, beat error
        /// max 0.8, isochronism -20..20. CopyFromBase also runs this constructor and then
        /// overwrites the values.
        /// </summary>
        public DisplayPosition(DevicePosition position)
        {
            Position = position;

            AccuracyLimitMax = 20;
            AccuracyLimitMin = -20;

            AmplitudeLimitMax = 340;
            AmplitudeLimitMin = 120;

            BeatErrorLimitMax = 0.8;

            IsochronismLimitMax = 20;
            IsochronismLimitMin = -20;

            // For example, a DialUp position gets both isochronism flags set to true, while any
            // other position keeps both false and so starts with isochronism limits off.
            if (position == DevicePosition.DialUp)
            {
                HasIsochronismLimitMax = true;
                HasIsochronismLimitMin = true;
            }
        }

        /// <summary>
        /// The key and the parent navigation are marked JsonIgnore, so Newtonsoft JSON output
        /// carries the limits but no database identity or parent set.
        /// </summary>
        [Key]
        [JsonIgnore]
        public int Id { get; set; }

        public int? DisplayParameterSetId { get; set; }

        [JsonIgnore]
        public DisplayParameterSet DisplayParameterSet { get; set; }

        public DevicePosition Position
        {
            get => _position;
            set => Set(ref _position, value);
        }

        public PositionDisplayNameType PositionDisplayNameType
        {
            get => _positionDisplayNameType;
            set => SetTracked(ref _positionDisplayNameType, value);
        }

        public string PositionFriendlyName
        {
            get => _positionfriendlyname;
            set => SetTracked(ref _positionfriendlyname, value);
        }

        /// <summary>
        /// Read-only and computed on each read, with no backing field, so no setter here raises a
        /// change for it.
        /// </summary>
        public string DisplayedPositionName
        {
            get
            {
                // The Custom check uses this position's own mode, not the parent set's mode, so a
                // Custom position shows PositionFriendlyName (possibly null) whatever the set
                // says.
                if (PositionDisplayNameType == PositionDisplayNameType.Custom)
                {
                    return PositionFriendlyName;
                }
                // When the position is not Custom and it has a parent set, the set's naming mode
                // decides the name; the position's own mode is used only when the parent set is
                // null.
                return PositionUtils.DisplayName(Position, DisplayParameterSet != null ? DisplayParameterSet.PositionDisplayNameType : PositionDisplayNameType);
            }
        }

        /// <summary>
        /// Sets the naming mode and then calls OnPropertyChanged for DisplayedPositionName, because
        /// that computed name depends on the mode but has no setter of its own.
        /// </summary>
        public void UpdateDisplayedPosition(PositionDisplayNameType t)
        {
            PositionDisplayNameType = t;
            OnPropertyChanged(nameof(DisplayedPositionName));
        }

        // Accuracy limits
        public bool HasAccuracyLimitMin
        {
            get => _hasAccuracyLimitMin;
            set => SetTracked(ref _hasAccuracyLimitMin, value);
        }

        public double AccuracyLimitMin
        {
            get => _accuracyLimitMin;
            set => SetTracked(ref _accuracyLimitMin, value);
        }

        public bool HasAccuracyLimitMax
        {
            get => _hasAccuracyLimitMax;
            set => SetTracked(ref _hasAccuracyLimitMax, value);
        }

        public double AccuracyLimitMax
        {
            get => _accuracyLimitMax;
            set => SetTracked(ref _accuracyLimitMax, value);
        }

        // Amplitude limits
        public bool HasAmplitudeLimitMin
        {
            get => _hasAmplitudeLimitMin;
            set => SetTracked(ref _hasAmplitudeLimitMin, value);
        }

        public double AmplitudeLimitMin
        {
            get => _amplitudeLimitMin;
            set => SetTracked(ref _amplitudeLimitMin, value);
        }

        public bool HasAmplitudeLimitMax
        {
            get => _hasAmplitudeLimitMax;
            set => SetTracked(ref _hasAmplitudeLimitMax, value);
        }

        public double AmplitudeLimitMax
        {
            get => _amplitudeLimitMax;
            set => SetTracked(ref _amplitudeLimitMax, value);
        }

        // Beat Error limits
        public bool HasBeatErrorLimitMax
        {
            get => _hasBeatErrorLimitMax;
            set => SetTracked(ref _hasBeatErrorLimitMax, value);
        }

        public double BeatErrorLimitMax
        {
            get => _beatErrorLimitMax;
            set => SetTracked(ref _beatErrorLimitMax, value);
        }

        // Isochronism limits
        public bool HasIsochronismLimitMin
        {
            get => _hasIsochronismLimitMin;
            set => SetTracked(ref _hasIsochronismLimitMin, value);
        }

        public double IsochronismLimitMin
        {
            get => _isochronismLimitMin;
            set => SetTracked(ref _isochronismLimitMin, value);
        }

        public bool HasIsochronismLimitMax
        {
            get => _hasIsochronismLimitMax;
            set => SetTracked(ref _hasIsochronismLimitMax, value);
        }

        public double IsochronismLimitMax
        {
            get => _isochronismLimitMax;
            set => SetTracked(ref _isochronismLimitMax, value);
        }

        /// <summary>
        /// NotMapped keeps this out of the Entity Framework schema, so visibility exists only in
        /// memory and is lost on reload.
        /// </summary>
        [NotMapped]
        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        /// <summary>
        /// Builds a new DisplayPositionResult from the current values. DisplayedPositionName is
        /// resolved at this moment and stored as plain text, so later changes to the mode or parent
        /// set do not change the result. Id, DisplayParameterSetId, PositionFriendlyName and
        /// IsVisible are not copied.
        /// </summary>
        public DisplayPositionResult CopyFrom()
        {
            return new DisplayPositionResult()
            {
                Position = Position,
                AccuracyLimitMax = AccuracyLimitMax,
                HasAccuracyLimitMax = HasAccuracyLimitMax,
                AccuracyLimitMin = AccuracyLimitMin,
                HasAccuracyLimitMin = HasAccuracyLimitMin,
                AmplitudeLimitMax = AmplitudeLimitMax,
                HasAmplitudeLimitMax = HasAmplitudeLimitMax,
                AmplitudeLimitMin = AmplitudeLimitMin,
                HasAmplitudeLimitMin = HasAmplitudeLimitMin,
                BeatErrorLimitMax = BeatErrorLimitMax,
                HasBeatErrorLimitMax = HasBeatErrorLimitMax,
                HasIsochronismLimitMax = HasIsochronismLimitMax,
                IsochronismLimitMax = IsochronismLimitMax,
                HasIsochronismLimitMin = HasIsochronismLimitMin,
                IsochronismLimitMin = IsochronismLimitMin,
                PositionDisplayNameType = PositionDisplayNameType,
                DisplayedPositionName = DisplayedPositionName,
            };
        }

        /// <summary>
        /// Creates an unsaved DisplayPosition with the same Position and limit values. The new
        /// object has no Id, parent set, naming mode or friendly name copied over. The
        /// constructor's defaults, including the DialUp isochronism flags, are replaced by the
        /// initializer values.
        /// </summary>
        public DisplayPosition CopyFromBase()
        {
            return new DisplayPosition(Position)
            {
                AccuracyLimitMax = AccuracyLimitMax,
                HasAccuracyLimitMax = HasAccuracyLimitMax,
                AccuracyLimitMin = AccuracyLimitMin,
                HasAccuracyLimitMin = HasAccuracyLimitMin,
                AmplitudeLimitMax = AmplitudeLimitMax,
                HasAmplitudeLimitMax = HasAmplitudeLimitMax,
                AmplitudeLimitMin = AmplitudeLimitMin,
                HasAmplitudeLimitMin = HasAmplitudeLimitMin,
                BeatErrorLimitMax = BeatErrorLimitMax,
                HasBeatErrorLimitMax = HasBeatErrorLimitMax,
                HasIsochronismLimitMax = HasIsochronismLimitMax,
                IsochronismLimitMax = IsochronismLimitMax,
                HasIsochronismLimitMin = HasIsochronismLimitMin,
                IsochronismLimitMin = IsochronismLimitMin,
            };
        }

        /// <summary>
        /// Overwrites the limits from any IDisplayPosition, but leaves Position, Id and the parent
        /// link unchanged.
        /// </summary>
        public void UpdateFrom(IDisplayPosition idp)
        {
            AccuracyLimitMax = idp.AccuracyLimitMax;
            HasAccuracyLimitMax = idp.HasAccuracyLimitMax;

            AccuracyLimitMin = idp.AccuracyLimitMin;
            HasAccuracyLimitMin = idp.HasAccuracyLimitMin;

            AmplitudeLimitMax = idp.AmplitudeLimitMax;
            HasAmplitudeLimitMax = idp.HasAmplitudeLimitMax;

            AmplitudeLimitMin = idp.AmplitudeLimitMin;
            HasAmplitudeLimitMin = idp.HasAmplitudeLimitMin;

            BeatErrorLimitMax = idp.BeatErrorLimitMax;
            HasBeatErrorLimitMax = idp.HasBeatErrorLimitMax;

            HasIsochronismLimitMax = idp.HasIsochronismLimitMax;
            IsochronismLimitMax = idp.IsochronismLimitMax;

            HasIsochronismLimitMin = idp.HasIsochronismLimitMin;
            IsochronismLimitMin = idp.IsochronismLimitMin;

            // The friendly name takes the source's resolved DisplayedPositionName, not its
            // friendly name. So a source in a non-Custom mode still passes its generated name
            // here.
            PositionFriendlyName = idp.DisplayedPositionName;
            PositionDisplayNameType = idp.PositionDisplayNameType;
        }
    }
}
