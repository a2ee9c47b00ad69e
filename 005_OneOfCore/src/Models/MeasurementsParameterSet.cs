using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     The settings of a parameter set as they were while a measurement ran
    /// </summary>
    public class MeasurementsParameterSet : IEntity
    {
        [Key]
        public int Id { get; set; }

        public int? MeasurementId { get; set; }

        [JsonIgnore]
        public Measurement Measurement { get; set; }

        [MaxLength(50)]
        public string Name { get; set; }

        public EscapementType EscapementType { get; set; }
        public int LiftAngle { get; set; }
        public double Frequency { get; set; }
        public bool AutoFrequency { get; set; }
        public int Gain { get; set; }
        public bool AutoGain { get; set; }
        public bool AutoSave { get; set; }
        public bool AutoStart { get; set; }
        public int IntegrationTime { get; set; }
        public int StabilizationTime { get; set; }
        public int StabilizationTimeHv { get; set; }
        public int MeasurementTime { get; set; }
        public bool IsInfiniteMeasurement { get; set; }
        public bool IsActive { get; set; }
        public DateTime LastModificationTime { get; set; }
        public int Duration { get; set; }
        public int QuartzInibitTime { get; set; }
        public int QuartzMeasureTime { get; set; }
        public int QuartzTicTacPeriod { get; set; }
        public int QuartzTriggerLevel { get; set; }
        public bool IsMQSCParameter { get; set; }

        public void CopyFromParameterSet(ParameterSet parameterSet)
        {
            Name = parameterSet.Name;
            EscapementType = parameterSet.EscapementType;
            LiftAngle = parameterSet.LiftAngle;
            Frequency = parameterSet.Frequency;
            AutoFrequency = parameterSet.AutoFrequency;
            Gain = parameterSet.Gain;
            AutoGain = parameterSet.AutoGain;
            AutoSave = parameterSet.AutoSave;
            AutoStart = parameterSet.AutoStart;
            IntegrationTime = parameterSet.IntegrationTime;
            StabilizationTime = parameterSet.StabilizationTime;
            StabilizationTimeHv = parameterSet.StabilizationTimeHv;
            MeasurementTime = parameterSet.MeasurementTime;
            IsInfiniteMeasurement = parameterSet.IsInfiniteMeasurement;
            QuartzInibitTime = parameterSet.QuartzInibitTime;
            QuartzMeasureTime = parameterSet.QuartzMeasureTime;
            QuartzTicTacPeriod = parameterSet.QuartzTicTacPeriod;
            QuartzTriggerLevel = parameterSet.QuartzTriggerLevel;
            IsMQSCParameter = parameterSet.IsMQSCParameter;
        }

        /// <summary>
        ///     True when the parameter set still holds the settings copied here
        /// </summary>
        public bool HasSameParameters(ParameterSet parameterSet)
        {
            return parameterSet != null
                && Name == parameterSet.Name
                && EscapementType == parameterSet.EscapementType
                && LiftAngle == parameterSet.LiftAngle
                && Frequency == parameterSet.Frequency
                && AutoFrequency == parameterSet.AutoFrequency
                && Gain == parameterSet.Gain
                && AutoGain == parameterSet.AutoGain
                && AutoSave == parameterSet.AutoSave
                && AutoStart == parameterSet.AutoStart
                && IntegrationTime == parameterSet.IntegrationTime
                && StabilizationTime == parameterSet.StabilizationTime
                && StabilizationTimeHv == parameterSet.StabilizationTimeHv
                && MeasurementTime == parameterSet.MeasurementTime
                && IsInfiniteMeasurement == parameterSet.IsInfiniteMeasurement
                && QuartzInibitTime == parameterSet.QuartzInibitTime
                && QuartzMeasureTime == parameterSet.QuartzMeasureTime
                && QuartzTicTacPeriod == parameterSet.QuartzTicTacPeriod
                && QuartzTriggerLevel == parameterSet.QuartzTriggerLevel
                && IsMQSCParameter == parameterSet.IsMQSCParameter;
        }

        public string ToCsv()
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            return Name + separator + EscapementType + separator + LiftAngle + separator + Frequency + separator + AutoFrequency +
                separator + IntegrationTime + separator + StabilizationTime + separator + StabilizationTimeHv;
        }
    }
}
