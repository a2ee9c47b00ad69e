/*
 * Represents a watch record with descriptive text fields, a purchase date, service dates, and
 * links to parameter sets and measurements. The descriptive fields go through SetTracked, while
 * ParameterSets uses Set. Identity comes only from Id, and the class can also produce a detached
 * copy and a CSV row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using Newtonsoft.Json;
using OneOf.Core.Database;
using OneOf.Helpers;

namespace OneOf.Core.Models
{
    public class Watch : TrackedObservable<Watch>, IEntity
    {
        /// <summary>
        /// Equals and GetHashCode use only this key, so two new watches whose Id is still 0 compare
        /// as equal.
        /// </summary>
        [Key]
        public int Id { get; set; }

        [NotMapped]
        public int? OldId { get; set; }

        #region Properties

        private string _name;

        private string _brand;

        private string _series;

        private string _type;

        private string _caliber;

        private string _reference;
        
        private DateTime _purchase;

        private List<DateTime> _services;


        /// <summary>
        /// Assigned through Set rather than SetTracked, unlike the descriptive fields.
        /// </summary>
        private ObservableCollection<ParameterSet> _parameterSets;

        [JsonIgnore]
        public ObservableCollection<ParameterSet> ParameterSets
        {
            get => _parameterSets;
            set => Set(ref _parameterSets, value);
        }

        public List<Measurement> Measurements { get; set; }

        /// <summary>
        /// Data annotation validation rejects names longer than 50 characters with this message;
        /// the other text fields below share the same limit but use the default message.
        /// </summary>
        [MaxLength(50, ErrorMessage = "The name is too long")]
        public string Name
        {
            get => _name;
            set => SetTracked(ref _name, value, true);
        }

        [MaxLength(50)]
        public string Brand
        {
            get => _brand;
            set => SetTracked(ref _brand, value, true);
        }

        [MaxLength(50)]
        public string Series
        {
            get => _series;
            set => SetTracked(ref _series, value, true);
        }

        [MaxLength(50)]
        public string Type
        {
            get => _type;
            set => SetTracked(ref _type, value, true);
        }

        [MaxLength(50)]
        public string Caliber
        {
            get => _caliber;
            set => SetTracked(ref _caliber, value, true);
        }

        [MaxLength(50)]
        public string Reference
        {
            get => _reference;
            set => SetTracked(ref _reference, value, true);
        }

        public DateTime Purchase
        {
            get => _purchase;
            set => SetTracked(ref _purchase, value, true);
        }

        /// <summary>
        /// The constructor does not initialise this list, so it stays null until it is assigned.
        /// </summary>
        public List<DateTime> Services
        {
            get => _services;
            set => SetTracked(ref _services, value, true);
        }

        #endregion

        /// <summary>
        /// Purchase starts at the current local time, and both collections start empty, so callers
        /// can add to them at once.
        /// </summary>
        public Watch()
        {
            Purchase = DateTime.Now;
            ParameterSets = new ObservableCollection<ParameterSet>();
            Measurements = new List<Measurement>();
        }

        public override bool Equals(object obj)
        {
            var watch = obj as Watch;
            if (watch == null)
            {
                return false;
            }
            return watch.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Returns a new watch with the same descriptive fields and purchase date. Id keeps its
        /// default of 0, Services stays null, and the collections are the new empty ones from the
        /// constructor, so the copy is linked to no measurement or parameter set.
        /// </summary>
        public Watch CopyFrom()
        {
            var wd = new Watch
            {
                Name = Name,
                Brand = Brand,
                Caliber = Caliber,
                Reference = Reference,
                Purchase = Purchase,
                Series = Series,
                Type = Type,
            };
            return wd;
        }

        /// <summary>
        /// The separator comes from the current culture's list separator, which is a comma under
        /// en-US. Null fields join as empty text, so Name "A" and Brand "B" with every other field
        /// null give "A,B,,,,".
        /// </summary>
        public string ToCsv()
        {
            var separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
            return Name + separator + Brand + separator + Series + separator + Type + separator + Caliber + separator + Reference;
        }
    }
}
