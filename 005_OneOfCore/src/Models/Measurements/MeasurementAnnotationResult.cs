/*
 * Stores one header and result text pair for a measurement, linked by the nullable MeasurementId.
 * It has the same shape as DeviceAnnotations. Both text values go through the base class's Set.
 */
using OneOf.Core.Database;
using OneOf.Helpers;
using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Models.Measurements
{
    public class MeasurementAnnotationResult : Observable, IEntity
    {
        [Key]
        public int Id { get; set; }

        public int? MeasurementId { get; set; }
        public Measurement Measurement { get; set; }

        private string _header;

        public string Header
        {
            get => _header;
            set => Set(ref _header, value);
        }

        private string _result;

        public string Result
        {
            get => _result;
            set => Set(ref _result, value);
        }
    }
}
