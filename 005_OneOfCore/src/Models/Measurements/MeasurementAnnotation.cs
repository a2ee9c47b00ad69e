using System.ComponentModel.DataAnnotations;
using OneOf.Core.Database;

namespace OneOf.Core.Models.Measurements
{
    /// <summary>
    ///     A heading offered for the annotations of a measurement
    /// </summary>
    public class MeasurementAnnotation : IEntity
    {
        [Key]
        public int Id { get; set; }

        public string Header { get; set; }
    }
}
