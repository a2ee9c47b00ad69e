using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Models.MM2000;

namespace OneOf.Core.Models
{
    public class Point : IEntity
    {
        public Point()
        {
        }

        public Point(uint timestamp)
        {
            Timestamp = timestamp;
            Time = DateTime.Now;
        }

        [Key]
        public int Id { get; set; }

        public int? MeasurementId { get; set; }

        [JsonIgnore]
        public Measurement Measurement { get; set; }

        public int? OrientedMeasurementId { get; set; }

        [JsonIgnore]
        public OrientedMeasurement OrientedMeasurement { get; set; }

        public int? MeasurementsMagnetizationDataId { get; set; }

        public MeasurementsMagnetizationData MeasurementsMagnetizationData { get; set; }

        public double Accuracy { get; set; }

        public double Amplitude { get; set; }

        public double BeatError { get; set; }

        public int? Alpha { get; set; }

        public int? Beta { get; set; }

        public int? OperationIndex { get; set; }

        public DevicePosition Position { get; set; }

        public DateTime Time { get; set; }

        public uint Timestamp { get; set; }

        /// <summary>
        ///     Magnetic field read with the point, when a magnetizer runs
        /// </summary>
        [NotMapped]
        public double? MagField { get; set; }

        public string ToCsv()
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            var magnetization = MeasurementsMagnetizationData != null ? $"{MeasurementsMagnetizationData.Value}{separator}" : "";
            return $"{Timestamp}{separator}{Accuracy}{separator}{Amplitude}{separator}{BeatError}{separator}{magnetization}" +
                $"{Alpha}{separator}{Beta}{separator}{Position}{separator}{OperationIndex}{separator}{Time}\n";
        }
    }
}
