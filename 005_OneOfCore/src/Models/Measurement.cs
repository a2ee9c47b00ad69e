using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Models.Measurements;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    public class Measurement : Observable, IEntity
    {
        [Key]
        public int Id { get; set; }

        public int? WatchId { get; set; }

        [JsonIgnore]
        public Watch Watch { get; set; }

        public int? DeviceId { get; set; }

        public Device Device { get; set; }

        public int? SequenceId { get; set; }

        public Sequence Sequence { get; set; }

        public int? MeasurementsDisplayParameterSetId { get; set; }

        public MeasurementsDisplayParameterSet MeasurementsDisplayParameterSet { get; set; }

        public List<OrientedMeasurement> OrientedMeasurements { get; set; } = new List<OrientedMeasurement>();

        public List<MeasurementsParameterSet> MeasurementsParameterSets { get; set; } = new List<MeasurementsParameterSet>();

        public List<Point> Points { get; set; } = new List<Point>();

        public List<MeasurementAnnotationResult> MeasurementAnnotationResults { get; set; } = new List<MeasurementAnnotationResult>();

        public DateTime StartTime { get; set; }

        public DateTime StartTimeUtc { get; set; }

        private int _duration;
        public int Duration
        {
            get => _duration;
            set => Set(ref _duration, value);
        }

        public MeasurementEndStatus EndStatus { get; set; }

        public double AverageAccuracy { get; set; }
        public double AverageAmplitude { get; set; }
        public double AverageBeatError { get; set; }

        public double DeviationAccuracy { get; set; }
        public double DeviationAmplitude { get; set; }
        public double DeviationBeatError { get; set; }

        public double DeltaAccuracy { get; set; }
        public double DeltaAmplitude { get; set; }
        public double DeltaBeatError { get; set; }

        public double? DVHAccuracy { get; set; }
        public double? DVHAmplitude { get; set; }
        public double? Di { get; set; }
    }
}
