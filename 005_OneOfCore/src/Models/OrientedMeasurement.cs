using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    public class OrientedMeasurement : Observable, IEntity
    {
        [Key]
        public int Id { get; set; }

        public int? MeasurementId { get; set; }

        [JsonIgnore]
        public Measurement Measurement { get; set; }

        public DevicePosition Position { get; set; }

        private int _duration;
        public int Duration
        {
            get => _duration;
            set => Set(ref _duration, value);
        }

        private double? _averageAccuracy;
        public double? AverageAccuracy
        {
            get => _averageAccuracy;
            set => Set(ref _averageAccuracy, value);
        }

        private double? _averageAmplitude;
        public double? AverageAmplitude
        {
            get => _averageAmplitude;
            set => Set(ref _averageAmplitude, value);
        }

        private double? _averageBeatError;
        public double? AverageBeatError
        {
            get => _averageBeatError;
            set => Set(ref _averageBeatError, value);
        }

        public List<Point> Points { get; set; } = new List<Point>();
    }
}
