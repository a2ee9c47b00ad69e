/*
 * Holds one editable, stored set of limits for accuracy, amplitude, beat error, isochronism and
 * related values, plus the flags saying which orientations are displayed. Two factories build
 * starting sets, and Copy and CopyFrom clone an existing one; only Copy links the clone back
 * through Original, OriginalId and IsCopy, which IsRelated later reads. Most setters hand their
 * field to SetTracked from the base class. The nested OrientationDisplayList is watched through
 * its PropertyChanged event, so changes made inside it also surface on this object. Equals and
 * GetHashCode look at Id alone.
 */
using System.Collections.Generic;
using CommunicationApi.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    /// <summary>
    /// Shares IDisplayParameterSetProperties with MeasurementsDisplayParameterSet, whose CopyFrom
    /// reads from an instance of this type to fill a per-measurement record.
    /// </summary>
    public class DisplayParameterSet : TrackedObservable<DisplayParameterSet>, ICopyableEntity, IEntity, IDisplayParameterSetProperties
    {
        /// <summary>
        /// Fills every limit from the private constants below. Horizontal and vertical accuracy
        /// share -20..20, all amplitude ranges are 120..340, beat error limits are 0.8 with
        /// deviation and delta at 0.4, and the isochronism accuracy limits reuse the accuracy
        /// range. Members not set here keep their field initializers, so IsWatchDialUp is true,
        /// both IMax limits are 9999 and the DVH and Di limits are 0.
        /// </summary>
        public static DisplayParameterSet CreateDefault()
        {
            // A fresh OrientationDisplayList comes with the seven flags its constructor enables,
            // so a new set starts with all of them shown.
            return new DisplayParameterSet
            {
                Name = DefaultDisplayParametersName,
                AccuracyHorizontalLimitMin = DefaultAccuracyLimitLower,
                AccuracyHorizontalLimitMax = DefaultAccuracyLimitUpper,
                AccuracyVerticalLimitMin = DefaultAccuracyLimitLower,
                AccuracyVerticalLimitMax = DefaultAccuracyLimitUpper,
                AccuracyAverageLimitMin = DefaultAccuracyAverageLimitLower,
                AccuracyAverageLimitMax = DefaultAccuracyAverageLimitUpper,
                AccuracyDeviationLimit = DefaultAccuracyDeviationLimitUpper,
                AccuracyDeltaLimit = DefaultAccuracyDeltaLimitUpper,
                AmplitudeHorizontalLimitMin = DefaultAmplitudeLimitLower,
                AmplitudeHorizontalLimitMax = DefaultAmplitudeLimitUpper,
                AmplitudeVerticalLimitMin = DefaultAmplitudeLimitLower,
                AmplitudeVerticalLimitMax = DefaultAmplitudeLimitUpper,
                AmplitudeAverageLimitMin = DefaultAmplitudeAverageLimitLower,
                AmplitudeAverageLimitMax = DefaultAmplitudeAverageLimitUpper,
                AmplitudeDeviationLimit = DefaultAmplitudeDeviationLimitUpper,
                AmplitudeDeltaLimit = DefaultAmplitudeDeltaLimitUpper,
                BeatErrorHorizontalLimit = DefaultBeatErrorLimitUpper,
                BeatErrorVerticalLimit = DefaultBeatErrorLimitUpper,
                BeatErrorAverageLimit = DefaultBeatErrorAverageLimitUpper,
                BeatErrorDeviationLimit = DefaultBeatErrorDeviationLimitUpper,
                BeatErrorDeltaLimit = DefaultBeatErrorDeltaLimitUpper,
                IsochronismAccuracyHorizontalLimitMax = DefaultAccuracyLimitUpper,
                IsochronismAccuracyHorizontalLimitMin = DefaultAccuracyLimitLower,
                IsochronismAccuracyVerticalLimitMax = DefaultAccuracyLimitUpper,
                IsochronismAccuracyVerticalLimitMin = DefaultAccuracyLimitLower,
                OrientationDisplayList = new OrientationDisplayList(),
            };
        }

        /// <summary>
        /// Keeps the name, the horizontal accuracy range and the isochronism limits of
        /// CreateDefault and widens the rest. Vertical and average accuracy become -100..100, every
        /// amplitude range becomes -360..360, and every accuracy, amplitude and beat error
        /// deviation, delta and beat error limit becomes 9999. Unset members keep the same
        /// initializer values as in CreateDefault.
        /// </summary>
        public static DisplayParameterSet CreateIsochronism()
        {
            return new DisplayParameterSet
            {
                Name = DefaultDisplayParametersName,
                AccuracyHorizontalLimitMin = DefaultAccuracyLimitLower,
                AccuracyHorizontalLimitMax = DefaultAccuracyLimitUpper,
                AccuracyVerticalLimitMin = -100,
                AccuracyVerticalLimitMax = 100,
                AccuracyAverageLimitMin = -100,
                AccuracyAverageLimitMax = 100,
                AccuracyDeviationLimit = 9999,
                AccuracyDeltaLimit = 9999,
                AmplitudeHorizontalLimitMin = -360,
                AmplitudeHorizontalLimitMax = 360,
                AmplitudeVerticalLimitMin = -360,
                AmplitudeVerticalLimitMax = 360,
                AmplitudeAverageLimitMin = -360,
                AmplitudeAverageLimitMax = 360,
                AmplitudeDeviationLimit = 9999,
                AmplitudeDeltaLimit = 9999,
                BeatErrorHorizontalLimit = 9999,
                BeatErrorVerticalLimit = 9999,
                BeatErrorAverageLimit = 9999,
                BeatErrorDeviationLimit = 9999,
                BeatErrorDeltaLimit = 9999,
                IsochronismAccuracyHorizontalLimitMax = DefaultAccuracyLimitUpper,
                IsochronismAccuracyHorizontalLimitMin = DefaultAccuracyLimitLower,
                IsochronismAccuracyVerticalLimitMax = DefaultAccuracyLimitUpper,
                IsochronismAccuracyVerticalLimitMin = DefaultAccuracyLimitLower,
                OrientationDisplayList = new OrientationDisplayList(),
            };
        }

        /// <summary>
        /// Both factories use this as Name, so sets built by them start with identical names.
        /// </summary>
        public const string DefaultDisplayParametersName = "My criteria";
        private const double DefaultAccuracyLimitLower = -20;
        private const double DefaultAccuracyLimitUpper = 20;
        private const double DefaultAccuracyAverageLimitLower = -20;
        private const double DefaultAccuracyAverageLimitUpper = 20;
        private const double DefaultAccuracyDeviationLimitUpper = 5;
        private const double DefaultAccuracyDeltaLimitUpper = 5;
        /// <summary>
        /// The amplitude constants are int because every amplitude limit property is int, while the
        /// accuracy and beat error limits are double.
        /// </summary>
        private const int DefaultAmplitudeLimitLower = 120;
        private const int DefaultAmplitudeLimitUpper = 340;
        private const int DefaultAmplitudeAverageLimitLower = 120;
        private const int DefaultAmplitudeAverageLimitUpper = 340;
        private const int DefaultAmplitudeDeviationLimitUpper = 5;
        private const int DefaultAmplitudeDeltaLimitUpper = 5;
        private const double DefaultBeatErrorLimitUpper = 0.8;
        private const double DefaultBeatErrorAverageLimitUpper = 0.8;
        private const double DefaultBeatErrorDeviationLimitUpper = 0.4;
        private const double DefaultBeatErrorDeltaLimitUpper = 0.4;

        public DisplayParameterSet()
        {
        }

        /// <summary>
        /// Id drives Equals, GetHashCode and IsRelated. New instances and every Copy start with Id
        /// 0 until something assigns one.
        /// </summary>
        [Key]
        public int Id { get; set; }

        [NotMapped]
        public int? OldId { get; set; }

        [JsonIgnore]
        public List<ParameterSet> ParameterSet { get; set; }

        [NotMapped]
        public List<Measurement> Measurements { get; set; }
        public bool IsDefault { get; private set; }

        private string _name;

        /// <summary>
        /// The 50-character limit is only an annotation; the setter below does not check the
        /// length.
        /// </summary>
        [MaxLength(50)]
        public string Name { get => _name; set => SetTracked(ref _name, value); }

        private double _accuracyHorizontalLimitMin;
        public double AccuracyHorizontalLimitMin { get => _accuracyHorizontalLimitMin; set => SetTracked(ref _accuracyHorizontalLimitMin, value); }

        private double _accuracyHorizontalLimitMax;
        public double AccuracyHorizontalLimitMax { get => _accuracyHorizontalLimitMax; set => SetTracked(ref _accuracyHorizontalLimitMax, value); }

        private double _accuracyVerticalLimitMin;
        public double AccuracyVerticalLimitMin { get => _accuracyVerticalLimitMin; set => SetTracked(ref _accuracyVerticalLimitMin, value); }

        private double _accuracyVerticalLimitMax;
        public double AccuracyVerticalLimitMax { get => _accuracyVerticalLimitMax; set => SetTracked(ref _accuracyVerticalLimitMax, value); }

        private double _accuracyAverageLimitMin;
        public double AccuracyAverageLimitMin { get => _accuracyAverageLimitMin; set => SetTracked(ref _accuracyAverageLimitMin, value); }

        private double _accuracyAverageLimitMax;
        public double AccuracyAverageLimitMax { get => _accuracyAverageLimitMax; set => SetTracked(ref _accuracyAverageLimitMax, value); }

        private double _accuracyDeviationLimit;
        public double AccuracyDeviationLimit { get => _accuracyDeviationLimit; set => SetTracked(ref _accuracyDeviationLimit, value); }

        private double _accuracyDeltaLimit;
        public double AccuracyDeltaLimit { get => _accuracyDeltaLimit; set => SetTracked(ref _accuracyDeltaLimit, value); }

        private int _amplitudeHorizontalLimitMin;
        public int AmplitudeHorizontalLimitMin { get => _amplitudeHorizontalLimitMin; set => SetTracked(ref _amplitudeHorizontalLimitMin, value); }

        private int _amplitudeHorizontalLimitMax;
        public int AmplitudeHorizontalLimitMax { get => _amplitudeHorizontalLimitMax; set => SetTracked(ref _amplitudeHorizontalLimitMax, value); }

        private int _amplitudeVerticalLimitMin;
        public int AmplitudeVerticalLimitMin { get => _amplitudeVerticalLimitMin; set => SetTracked(ref _amplitudeVerticalLimitMin, value); }

        private int _amplitudeVerticalLimitMax;
        public int AmplitudeVerticalLimitMax { get => _amplitudeVerticalLimitMax; set => SetTracked(ref _amplitudeVerticalLimitMax, value); }

        private int _amplitudeAverageLimitMin;
        public int AmplitudeAverageLimitMin { get => _amplitudeAverageLimitMin; set => SetTracked(ref _amplitudeAverageLimitMin, value); }

        private int _amplitudeAverageLimitMax;
        public int AmplitudeAverageLimitMax { get => _amplitudeAverageLimitMax; set => SetTracked(ref _amplitudeAverageLimitMax, value); }

        private int _amplitudeDeviationLimit;
        public int AmplitudeDeviationLimit { get => _amplitudeDeviationLimit; set => SetTracked(ref _amplitudeDeviationLimit, value); }

        private int _amplitudeDeltaLimit;
        public int AmplitudeDeltaLimit { get => _amplitudeDeltaLimit; set => SetTracked(ref _amplitudeDeltaLimit, value); }

        private double _beatErrorHorizontalLimit;

        public double BeatErrorHorizontalLimit { get => _beatErrorHorizontalLimit; set => SetTracked(ref _beatErrorHorizontalLimit, value); }

        private double _beatErrorVerticalLimit;
        public double BeatErrorVerticalLimit { get => _beatErrorVerticalLimit; set => SetTracked(ref _beatErrorVerticalLimit, value); }

        private double _beatErrorAverageLimit;

        public double BeatErrorAverageLimit { get => _beatErrorAverageLimit; set => SetTracked(ref _beatErrorAverageLimit, value); }

        private double _beatErrorDeviationLimit;

        public double BeatErrorDeviationLimit { get => _beatErrorDeviationLimit; set => SetTracked(ref _beatErrorDeviationLimit, value); }

        private double _beatErrorDeltaLimit;

        public double BeatErrorDeltaLimit { get => _beatErrorDeltaLimit; set => SetTracked(ref _beatErrorDeltaLimit, value); }

        private double _isochronismAccuracyHorizontalLimitMin;

        public double IsochronismAccuracyHorizontalLimitMin { get => _isochronismAccuracyHorizontalLimitMin; set => SetTracked(ref _isochronismAccuracyHorizontalLimitMin, value); }

        private double _isochronismAccuracyHorizontalLimitMax;

        public double IsochronismAccuracyHorizontalLimitMax { get => _isochronismAccuracyHorizontalLimitMax; set => SetTracked(ref _isochronismAccuracyHorizontalLimitMax, value); }

        private double _isochronismAccuracyVerticalLimitMin;

        public double IsochronismAccuracyVerticalLimitMin { get => _isochronismAccuracyVerticalLimitMin; set => SetTracked(ref _isochronismAccuracyVerticalLimitMin, value); }

        private double _isochronismAccuracyVerticalLimitMax;

        public double IsochronismAccuracyVerticalLimitMax { get => _isochronismAccuracyVerticalLimitMax; set => SetTracked(ref _isochronismAccuracyVerticalLimitMax, value); }

        /// <summary>
        /// The setter keeps one PropertyChanged subscription, on whichever list this field
        /// currently holds.
        /// </summary>
        private OrientationDisplayList _orientationDisplayList;
        public OrientationDisplayList OrientationDisplayList
        {
            get => _orientationDisplayList;
            set
            {
                // Detach from the outgoing list while the field still points at it. After
                // SetTracked that reference is gone, and a handler left on the old list would keep
                // forwarding its changes to this set.
                if (_orientationDisplayList != null)
                {
                    _orientationDisplayList.PropertyChanged -= OrientationDisplayList_PropertyChanged;
                }

                // The new value may be null. Then no handler is attached and the getter returns
                // null, which Copy tolerates but CopyFrom does not.
                SetTracked(ref _orientationDisplayList, value);

                if (_orientationDisplayList != null)
                {
                    _orientationDisplayList.PropertyChanged += OrientationDisplayList_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Starts true. No factory or copy method here sets it, so new and copied instances hold
        /// true until it is assigned.
        /// </summary>
        private bool _isWatchDialUp = true;
        public bool IsWatchDialUp { get => _isWatchDialUp; set => SetTracked(ref _isWatchDialUp, value); }

        /// <summary>
        /// The DVH and Di limits have no initializer and none of the factories or copy methods set
        /// them, so new and copied sets hold 0 for all four.
        /// </summary>
        private double _dvhAccuracyLimitMin;
        public double DVHAccuracyLimitMin { get => _dvhAccuracyLimitMin; set => SetTracked(ref _dvhAccuracyLimitMin, value); }

        private double _dvhAccuracyLimitMax;
        public double DVHAccuracyLimitMax { get => _dvhAccuracyLimitMax; set => SetTracked(ref _dvhAccuracyLimitMax, value); }

        private double _dvhAmplitudeLimitMin;
        public double DVHAmplitudeLimitMin { get => _dvhAmplitudeLimitMin; set => SetTracked(ref _dvhAmplitudeLimitMin, value); }

        private double _dvhAmplitudeLimitMax;
        public double DVHAmplitudeLimitMax { get => _dvhAmplitudeLimitMax; set => SetTracked(ref _dvhAmplitudeLimitMax, value); }

        private double _diLimitMin;
        public double DiLimitMin { get => _diLimitMin; set => SetTracked(ref _diLimitMin, value); }

        private double _diLimitMax;
        public double DiLimitMax { get => _diLimitMax; set => SetTracked(ref _diLimitMax, value); }

        /// <summary>
        /// Both IMax limits start at 9999 through their initializers, and nothing else in this
        /// class assigns them, so factory-built and copied sets all carry 9999.
        /// </summary>
        private double _iMaxAccuracyLimitMax = 9999;
        public double IMaxAccuracyLimitMax { get => _iMaxAccuracyLimitMax; set => SetTracked(ref _iMaxAccuracyLimitMax, value); }

        private double _iMaxAmplitudeLimitMax = 9999;
        public double IMaxAmplitudeLimitMax { get => _iMaxAmplitudeLimitMax; set => SetTracked(ref _iMaxAmplitudeLimitMax, value); }

        private bool _isMQSCParameter;
        public bool IsMQSCParameter { get => _isMQSCParameter; set => SetTracked(ref _isMQSCParameter, value); }

        private PositionDisplayNameType _positionDisplayNameType;
        public PositionDisplayNameType PositionDisplayNameType { get => _positionDisplayNameType; set => SetTracked(ref _positionDisplayNameType, value); }

        /// <summary>
        /// A plain auto-property, like those below it: assigning it does not pass through
        /// SetTracked, and neither copy method carries it over.
        /// </summary>
        public List<DisplayPosition> DisplayPositions { get; set; }

        /// <summary>
        /// Copy sets OriginalId and IsCopy together, and IsRelated reads them. Original points at
        /// the same source object in memory but is NotMapped.
        /// </summary>
        public int? OriginalId { get; set; }

        [NotMapped]
        public DisplayParameterSet Original { get; set; }
        public IList<DisplayParameterSet> Copies { get; set; }
        public bool IsCopy { get; set; }

        /// <summary>
        /// Runs when the attached list raises PropertyChanged, for instance after Enable changes
        /// its Data. Such inner changes never reach this class's OrientationDisplayList setter, so
        /// this handler relays them.
        /// </summary>
        private void OrientationDisplayList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string name = nameof(OrientationDisplayList);

            // Re-raises the change under this object's own property name, so anything bound to
            // OrientationDisplayList sees the inner change.
            OnPropertyChanged(name);

            // The tracking updates below run only while IsTracking is true. The notification above
            // is raised either way.
            if (IsTracking)
            {
                // When _values holds an entry under this property name, that stored list's Data is
                // overwritten with the live Data. The entry must be an OrientationDisplayList, or
                // the cast throws.
                if (_values.ContainsKey(name))
                {
                    ((OrientationDisplayList)_values[name]).Data = _orientationDisplayList.Data;
                }

                // IsChanged flips to true only once; this check stops later inner changes from
                // raising the IsChanged notification again.
                if (!IsChanged)
                {
                    IsChanged = true;
                    OnPropertyChanged(nameof(IsChanged));
                }
            }
        }

        /// <summary>
        /// Returns a new set linked to this one: Id 0, OriginalId and Original pointing here,
        /// IsCopy true, and the name and all limits copied by value. The orientation list is cloned
        /// rather than shared, so editing the copy's flags leaves the source unchanged; a null list
        /// stays null. Members not listed, including IsWatchDialUp, the DVH, Di and IMax limits,
        /// IsMQSCParameter, PositionDisplayNameType and DisplayPositions, keep their initializer or
        /// default values instead of the source's.
        /// </summary>
        public object Copy()
        {
            return new DisplayParameterSet
            {
                Id = 0,
                OriginalId = Id,
                Original = this,
                IsCopy = true,
                Name = Name,
                AccuracyHorizontalLimitMin = AccuracyHorizontalLimitMin,
                AccuracyHorizontalLimitMax = AccuracyHorizontalLimitMax,
                AccuracyVerticalLimitMin = AccuracyVerticalLimitMin,
                AccuracyVerticalLimitMax = AccuracyVerticalLimitMax,
                AccuracyAverageLimitMin = AccuracyAverageLimitMin,
                AccuracyAverageLimitMax = AccuracyAverageLimitMax,
                AccuracyDeviationLimit = AccuracyDeviationLimit,
                AccuracyDeltaLimit = AccuracyDeltaLimit,
                AmplitudeHorizontalLimitMin = AmplitudeHorizontalLimitMin,
                AmplitudeHorizontalLimitMax = AmplitudeHorizontalLimitMax,
                AmplitudeVerticalLimitMin = AmplitudeVerticalLimitMin,
                AmplitudeVerticalLimitMax = AmplitudeVerticalLimitMax,
                AmplitudeAverageLimitMin = AmplitudeAverageLimitMin,
                AmplitudeAverageLimitMax = AmplitudeAverageLimitMax,
                AmplitudeDeviationLimit = AmplitudeDeviationLimit,
                AmplitudeDeltaLimit = AmplitudeDeltaLimit,
                BeatErrorHorizontalLimit = BeatErrorHorizontalLimit,
                BeatErrorVerticalLimit = BeatErrorVerticalLimit,
                BeatErrorAverageLimit = BeatErrorAverageLimit,
                BeatErrorDeviationLimit = BeatErrorDeviationLimit,
                BeatErrorDeltaLimit = BeatErrorDeltaLimit,
                IsochronismAccuracyHorizontalLimitMax = IsochronismAccuracyHorizontalLimitMax,
                IsochronismAccuracyHorizontalLimitMin = IsochronismAccuracyHorizontalLimitMin,
                IsochronismAccuracyVerticalLimitMax = IsochronismAccuracyVerticalLimitMax,
                IsochronismAccuracyVerticalLimitMin = IsochronismAccuracyVerticalLimitMin,
                OrientationDisplayList = OrientationDisplayList?.Clone() as OrientationDisplayList,
            };
        }

        /// <summary>
        /// Takes no argument and returns an unlinked duplicate of this set: Id 0, IsCopy false, and
        /// no OriginalId or Original. IsRelated therefore matches it to its source only when both
        /// Ids are equal. Unlike Copy, it calls Clone without a null check, so
        /// OrientationDisplayList must be non-null here or a NullReferenceException is thrown.
        /// </summary>
        public DisplayParameterSet CopyFrom()
        {
            return new DisplayParameterSet
            {
                Name = Name,
                AccuracyHorizontalLimitMin = AccuracyHorizontalLimitMin,
                AccuracyHorizontalLimitMax = AccuracyHorizontalLimitMax,
                AccuracyVerticalLimitMin = AccuracyVerticalLimitMin,
                AccuracyVerticalLimitMax = AccuracyVerticalLimitMax,
                AccuracyAverageLimitMin = AccuracyAverageLimitMin,
                AccuracyAverageLimitMax = AccuracyAverageLimitMax,
                AccuracyDeviationLimit = AccuracyDeviationLimit,
                AccuracyDeltaLimit = AccuracyDeltaLimit,
                AmplitudeHorizontalLimitMin = AmplitudeHorizontalLimitMin,
                AmplitudeHorizontalLimitMax = AmplitudeHorizontalLimitMax,
                AmplitudeVerticalLimitMin = AmplitudeVerticalLimitMin,
                AmplitudeVerticalLimitMax = AmplitudeVerticalLimitMax,
                AmplitudeAverageLimitMin = AmplitudeAverageLimitMin,
                AmplitudeAverageLimitMax = AmplitudeAverageLimitMax,
                AmplitudeDeviationLimit = AmplitudeDeviationLimit,
                AmplitudeDeltaLimit = AmplitudeDeltaLimit,
                BeatErrorHorizontalLimit = BeatErrorHorizontalLimit,
                BeatErrorVerticalLimit = BeatErrorVerticalLimit,
                BeatErrorAverageLimit = BeatErrorAverageLimit,
                BeatErrorDeviationLimit = BeatErrorDeviationLimit,
                BeatErrorDeltaLimit = BeatErrorDeltaLimit,
                IsochronismAccuracyHorizontalLimitMax = IsochronismAccuracyHorizontalLimitMax,
                IsochronismAccuracyHorizontalLimitMin = IsochronismAccuracyHorizontalLimitMin,
                IsochronismAccuracyVerticalLimitMax = IsochronismAccuracyVerticalLimitMax,
                IsochronismAccuracyVerticalLimitMin = IsochronismAccuracyVerticalLimitMin,
                OrientationDisplayList = OrientationDisplayList.Clone() as OrientationDisplayList,
            };
        }

        /// <summary>
        /// Two sets are related when they share an Id, or when one is a copy whose OriginalId
        /// equals the other's Id. Example: a source with Id 5 and its Copy (Id 0, OriginalId 5)
        /// match in either order. Two copies of that source with Ids 8 and 9 do not, since each
        /// compares its OriginalId 5 with the other's Id. Arguments that are not a
        /// DisplayParameterSet, including null, return false.
        /// </summary>
        public bool IsRelated(object other)
        {
            if (other is DisplayParameterSet otherCriteria)
            {
                if (Id == otherCriteria.Id)
                {
                    return true;
                }

                // Only one side's OriginalId is consulted. When this set is a copy, the else
                // branch is skipped even if the other set is also a copy.
                if (IsCopy)
                {
                    return OriginalId == otherCriteria.Id;
                }
                else if (otherCriteria.IsCopy)
                {
                    return otherCriteria.OriginalId == Id;
                }
            }

            return false;
        }

        /// <summary>
        /// Any two sets with the same Id compare equal, so two unsaved sets that both still have Id
        /// 0 are equal here.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DisplayParameterSet objDisplayParameterSet && objDisplayParameterSet.Id == Id;
        }

        /// <summary>
        /// Id is settable, and the hash uses it. Changing Id on an object already held in a
        /// hash-based collection stops it from being found there.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
