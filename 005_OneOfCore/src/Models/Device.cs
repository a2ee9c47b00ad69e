using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Core.Models.MM2000;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     A device known to the database; Type tells which kind of device each row is
    /// </summary>
    public abstract class Device : Observable, IEntity
    {
        [Key]
        public int Id { get; set; }

        private string _name;
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [MaxLength(20)]
        public string SerialNumber { get; set; }

        public DeviceType Type { get; set; }

        [JsonIgnore]
        public List<Measurement> Measurements { get; set; }

        public static Device Make(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.Accuracy:
                    return new Accuracy();
                case DeviceType.Accuracy2:
                    return new Accuracy2();
                case DeviceType.Boutique:
                    return new AccuracyBoutique();
                case DeviceType.Pro:
                    return new AccuracyPro();
                case DeviceType.Motion:
                    return new AccuracyMotion();
                case DeviceType.MM2000:
                    return new MM2000Module();
                default:
                    throw new NotSupportedException($"No device of type {type}");
            }
        }
    }
}
