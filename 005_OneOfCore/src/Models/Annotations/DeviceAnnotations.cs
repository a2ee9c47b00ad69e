/*
 * Stores one header and result text pair for a device, linked by the nullable DeviceId. Header and
 * Result are stored in private fields and assigned through the base class's Set.
 */
using OneOf.Core.Database;
using OneOf.Helpers;
using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Models.Annotations
{
    public class DeviceAnnotations : Observable, IEntity
    {
        [Key]
        public int Id { get; set; }

        public int? DeviceId { get; set; }
        public Device Device { get; set; }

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
