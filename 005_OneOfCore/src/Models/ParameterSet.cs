using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    public class ParameterSet : TrackedObservable<ParameterSet>, ICopyableEntity, IEntity
    {
        public const string DefaultParametersName = "My parameters";
        public const string BuiltInParametersName = "Default";

        public static ParameterSet CreateDefault()
        {
            return new ParameterSet { Name = DefaultParametersName };
        }

        /// <summary>
        ///     The set used when the database holds no default one; it is never stored
        /// </summary>
        public static ParameterSet CreateBuiltIn()
        {
            return new ParameterSet { Name = BuiltInParametersName, IsBuiltIn = true };
        }

        public ParameterSet()
        {
            PropertyChanged += (s, e) => LastChangeTime = DateTime.Now;
        }

        [Key]
        public int Id { get; set; }

        public int? OriginalId { get; set; }

        public bool IsCopy { get; set; }

        [JsonIgnore]
        public List<ParameterSet> Copies { get; set; }

        [NotMapped]
        public ParameterSet Original { get; set; }

        [NotMapped]
        [JsonIgnore]
        public bool IsBuiltIn { get; private set; }

        [NotMapped]
        [JsonIgnore]
        public DateTime LastChangeTime { get; private set; } = DateTime.Now;

        private bool _isDefault;
        public bool IsDefault { get => _isDefault; set => SetTracked(ref _isDefault, value); }

        private string _name;
        [MaxLength(50)]
        public string Name { get => _name; set => SetTracked(ref _name, value); }

        public int? DisplayParameterSetId { get; set; }

        private DisplayParameterSet _displayParameterSet;
        [JsonIgnore]
        public DisplayParameterSet DisplayParameterSet { get => _displayParameterSet; set => SetTracked(ref _displayParameterSet, value); }

        public int? SequenceId { get; set; }

        private Sequence _sequence;
        [JsonIgnore]
        public Sequence Sequence { get => _sequence; set => SetTracked(ref _sequence, value); }

        public int? WatchId { get; set; }

        private Watch _watch;
        [JsonIgnore]
        public Watch Watch { get => _watch; set { SetTracked(ref _watch, value); WatchId = value?.Id; } }

        private EscapementType _escapementType;
        public EscapementType EscapementType { get => _escapementType; set => SetTracked(ref _escapementType, value); }

        private int _liftAngle = 52;
        public int LiftAngle { get => _liftAngle; set => SetTracked(ref _liftAngle, value); }

        private double _frequency;
        public double Frequency { get => _frequency; set => SetTracked(ref _frequency, value); }

        private bool _autoFrequency = true;
        public bool AutoFrequency { get => _autoFrequency; set => SetTracked(ref _autoFrequency, value); }

        /// <summary>
        ///     Hundredths of the gain the device uses
        /// </summary>
        private int _gain;
        public int Gain { get => _gain; set => SetTracked(ref _gain, value); }

        private bool _autoGain = true;
        public bool AutoGain { get => _autoGain; set => SetTracked(ref _autoGain, value); }

        private bool _autoSave;
        public bool AutoSave { get => _autoSave; set => SetTracked(ref _autoSave, value); }

        private bool _autoStart;
        public bool AutoStart { get => _autoStart; set => SetTracked(ref _autoStart, value); }

        private bool _askAnnotations;
        public bool AskAnnotations { get => _askAnnotations; set => SetTracked(ref _askAnnotations, value); }

        private int _integrationTime;
        public int IntegrationTime { get => _integrationTime; set => SetTracked(ref _integrationTime, value); }

        private int _stabilizationTime;
        public int StabilizationTime { get => _stabilizationTime; set => SetTracked(ref _stabilizationTime, value); }

        private int _stabilizationTimeHv;
        public int StabilizationTimeHv { get => _stabilizationTimeHv; set => SetTracked(ref _stabilizationTimeHv, value); }

        private int _measurementTime;
        public int MeasurementTime { get => _measurementTime; set => SetTracked(ref _measurementTime, value); }

        private bool _isInfiniteMeasurement = true;
        public bool IsInfiniteMeasurement { get => _isInfiniteMeasurement; set => SetTracked(ref _isInfiniteMeasurement, value); }

        private int _quartzInibitTime = 60;
        public int QuartzInibitTime { get => _quartzInibitTime; set => SetTracked(ref _quartzInibitTime, value); }

        private int _quartzMeasureTime = 1;
        public int QuartzMeasureTime { get => _quartzMeasureTime; set => SetTracked(ref _quartzMeasureTime, value); }

        private int _quartzTicTacPeriod = 1000;
        public int QuartzTicTacPeriod { get => _quartzTicTacPeriod; set => SetTracked(ref _quartzTicTacPeriod, value); }

        private int _quartzTriggerLevel = 100;
        public int QuartzTriggerLevel { get => _quartzTriggerLevel; set => SetTracked(ref _quartzTriggerLevel, value); }

        private bool _isMQSCParameter;
        public bool IsMQSCParameter { get => _isMQSCParameter; set => SetTracked(ref _isMQSCParameter, value); }

        /// <summary>
        ///     A copy of the settings, linked to no watch, sequence or criteria
        /// </summary>
        public ParameterSet CopyFrom()
        {
            return new ParameterSet
            {
                Name = Name,
                EscapementType = EscapementType,
                LiftAngle = LiftAngle,
                Frequency = Frequency,
                AutoFrequency = AutoFrequency,
                Gain = Gain,
                AutoGain = AutoGain,
                AutoSave = AutoSave,
                AutoStart = AutoStart,
                AskAnnotations = AskAnnotations,
                IntegrationTime = IntegrationTime,
                StabilizationTime = StabilizationTime,
                StabilizationTimeHv = StabilizationTimeHv,
                MeasurementTime = MeasurementTime,
                IsInfiniteMeasurement = IsInfiniteMeasurement,
                QuartzInibitTime = QuartzInibitTime,
                QuartzMeasureTime = QuartzMeasureTime,
                QuartzTicTacPeriod = QuartzTicTacPeriod,
                QuartzTriggerLevel = QuartzTriggerLevel,
                IsMQSCParameter = IsMQSCParameter,
            };
        }

        public object Copy()
        {
            var copy = CopyFrom();
            copy.IsCopy = true;
            copy.OriginalId = Id;
            copy.Original = this;
            copy.DisplayParameterSetId = DisplayParameterSetId;
            copy.SequenceId = SequenceId;
            copy.WatchId = WatchId;
            return copy;
        }

        public bool IsRelated(object other)
        {
            if (other is ParameterSet otherSet)
            {
                if (Id == otherSet.Id)
                    return true;

                if (IsCopy)
                    return OriginalId == otherSet.Id;

                if (otherSet.IsCopy)
                    return otherSet.OriginalId == Id;
            }

            return false;
        }

        /// <summary>
        ///     True when the given criteria expect the watch the same side up as this set's criteria
        /// </summary>
        public bool HasSameCriteriaOrientation(DisplayParameterSet other)
        {
            return (DisplayParameterSet?.IsWatchDialUp ?? true) == (other?.IsWatchDialUp ?? true);
        }

        public string ToCsv()
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            return Name + separator + EscapementType + separator + LiftAngle + separator + Frequency + separator + AutoFrequency +
                separator + IntegrationTime + separator + StabilizationTime + separator + StabilizationTimeHv;
        }

        public override bool Equals(object obj)
        {
            return obj is ParameterSet other && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
