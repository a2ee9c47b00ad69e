/*
 * Serves as the abstract base of all MM2000 steps. It adds a user-validation flag and three
 * integer angles, Alpha, Beta and Gamma, each of which raises Description and MySelf when it
 * changes. Its ToScript writes nothing, so each concrete step overrides it to emit its own device
 * calls.
 */
using CommunicationApi.Enums;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Xml.Serialization;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models.Sequences.MM2000
{
    public abstract class MM2000Operation : Operation
    {
        /// <summary>
        /// New steps require user validation unless a subclass constructor or a copy sets
        /// otherwise.
        /// </summary>
        private bool _requireUserValidation = true;

        #region Properties

        /// <summary>
        /// Stored through SetTracked like the other fields, so a change here is tracked in the same
        /// way.
        /// </summary>
        public bool RequireUserValidation
        {
            get { return _requireUserValidation; }
            set
            {
                SetTracked(ref _requireUserValidation, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        private int _alpha;
        private int _beta;
        private int _gamma;

        public int Alpha
        {
            get { return _alpha; }
            set
            {
                SetTracked(ref _alpha, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public int Beta
        {
            get { return _beta; }
            set
            {
                SetTracked(ref _beta, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public int Gamma
        {
            get { return _gamma; }
            set
            {
                SetTracked(ref _gamma, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        /// <summary>
        /// Marked NotMapped, so this flag is not persisted and is not set by any Copy shown.
        /// </summary>
        [NotMapped]
        public bool IsValidated { get; set; }
        #endregion

        /// <summary>
        ///     MM2000 doesn't use a translation of Operation to python format.
        ///     Instead the MM2000 script functions will run on their own only 
        ///     with parameters as below.
        /// </summary>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
        }
        
        /// <summary>
        /// Also NotMapped and not carried over by the Copy methods, so a copied step starts with a
        /// Delay of 0.
        /// </summary>
        [NotMapped]
        public int Delay { get; set; }
    }
}
