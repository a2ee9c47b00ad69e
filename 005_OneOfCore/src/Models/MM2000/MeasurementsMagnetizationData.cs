using System.ComponentModel.DataAnnotations;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;

namespace OneOf.Core.Models.MM2000
{
    /// <summary>
    ///     The magnetizer's settings and reading recorded with a measurement point
    /// </summary>
    public class MeasurementsMagnetizationData : IEntity
    {
        [Key]
        public int Id { get; set; }

        public int PointId { get; set; }

        [JsonIgnore]
        public Point Point { get; set; }

        public int Alpha { get; set; }
        public int Beta { get; set; }
        public int Gamma { get; set; }
        public int Duration { get; set; }
        public double Increment { get; set; }
        public MagnetizationType MagType { get; set; }
        public MagnetizationSlopeStyle SlopeStyle { get; set; }
        public double Target { get; set; }
        public int Time { get; set; }
        public double? Value { get; set; }
    }
}
