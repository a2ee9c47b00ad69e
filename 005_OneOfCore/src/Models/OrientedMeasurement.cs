using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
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

        /// <summary>
        ///     Points added since the measurement was last saved
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public List<Point> NewPoints { get; } = new List<Point>();

        [NotMapped]
        public bool IsHorizontal => Position == DevicePosition.DialUp || Position == DevicePosition.DialDown;

        /// <summary>
        ///     A value not measured yet is in tolerance
        /// </summary>
        public bool IsInTolerance(OrientedMeasurementValueType type, IDisplayParameterSetProperties criteria)
        {
            if (criteria == null)
                return true;

            switch (type)
            {
                case OrientedMeasurementValueType.Accuracy:
                    return !AverageAccuracy.HasValue || (IsHorizontal
                        ? AverageAccuracy >= criteria.AccuracyHorizontalLimitMin && AverageAccuracy <= criteria.AccuracyHorizontalLimitMax
                        : AverageAccuracy >= criteria.AccuracyVerticalLimitMin && AverageAccuracy <= criteria.AccuracyVerticalLimitMax);
                case OrientedMeasurementValueType.Amplitude:
                    return !AverageAmplitude.HasValue || (IsHorizontal
                        ? AverageAmplitude >= criteria.AmplitudeHorizontalLimitMin && AverageAmplitude <= criteria.AmplitudeHorizontalLimitMax
                        : AverageAmplitude >= criteria.AmplitudeVerticalLimitMin && AverageAmplitude <= criteria.AmplitudeVerticalLimitMax);
                default:
                    return !AverageBeatError.HasValue
                        || AverageBeatError <= (IsHorizontal ? criteria.BeatErrorHorizontalLimit : criteria.BeatErrorVerticalLimit);
            }
        }

        public bool IsAnyOutOfTol(IDisplayParameterSetProperties criteria)
        {
            return !IsInTolerance(OrientedMeasurementValueType.Accuracy, criteria)
                || !IsInTolerance(OrientedMeasurementValueType.Amplitude, criteria)
                || !IsInTolerance(OrientedMeasurementValueType.BeatError, criteria);
        }

        public string ToCsv()
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            return $"{Position}{separator}{Round(AverageAccuracy, 1)}{separator}{Round(AverageAmplitude, 0)}{separator}{Round(AverageBeatError, 1)}{separator}{Duration}";
        }

        /// <summary>
        ///     Rounded as the summary rows of the CSV table are
        /// </summary>
        private static double? Round(double? value, int digits) => value.HasValue ? Math.Round(value.Value, digits, MidpointRounding.AwayFromZero) : null;
    }
}
