using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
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

        #region Runtime state

        private ParameterSet _currentParameterSet;
        [NotMapped]
        public ParameterSet CurrentParameterSet
        {
            get => _currentParameterSet;
            // Sets equal by Id: a set reloaded with new values replaces the one held
            set { _currentParameterSet = value; OnPropertyChanged(); }
        }

        private Measurement _currentMeasurement;
        [NotMapped]
        public Measurement CurrentMeasurement
        {
            get => _currentMeasurement;
            set => Set(ref _currentMeasurement, value);
        }

        private Operation _currentOperation;
        [NotMapped]
        public Operation CurrentOperation
        {
            get => _currentOperation;
            set
            {
                Set(ref _currentOperation, value);
                // A reset step closes the measurement, kept in SequenceMeasurements, and begins the next one
                if (value is ResetMeasurementOperation)
                {
                    StopMeasurement();
                    ResetMeasurement();
                    StartMeasurement();
                }
            }
        }

        /// <summary>
        ///     Measurements of the running sequence that a reset has closed
        /// </summary>
        [NotMapped]
        public ObservableCollection<Measurement> SequenceMeasurements { get; } = new ObservableCollection<Measurement>();

        private bool _isRunning;
        [NotMapped]
        public bool IsRunning
        {
            get => _isRunning;
            set => Set(ref _isRunning, value);
        }

        private bool _isSequence;
        [NotMapped]
        public bool IsSequence
        {
            get => _isSequence;
            set => Set(ref _isSequence, value);
        }

        private bool _isSequenceRunning;
        [NotMapped]
        public bool IsSequenceRunning
        {
            get => _isSequenceRunning;
            set => Set(ref _isSequenceRunning, value);
        }

        private int? _sequenceId;
        [NotMapped]
        public int? SequenceId
        {
            get => _sequenceId;
            set => Set(ref _sequenceId, value);
        }

        private string _sequenceName;
        [NotMapped]
        public string SequenceName
        {
            get => _sequenceName;
            set => Set(ref _sequenceName, value);
        }

        private bool _requiresUserValidation;
        [NotMapped]
        public bool RequiresUserValidation
        {
            get => _requiresUserValidation;
            set => Set(ref _requiresUserValidation, value);
        }

        private bool _isVisible = true;
        [NotMapped]
        public bool IsVisible
        {
            get => _isVisible;
            set => Set(ref _isVisible, value);
        }

        private bool _hasSaved;
        [NotMapped]
        public bool HasSaved
        {
            get => _hasSaved;
            set => Set(ref _hasSaved, value);
        }

        [NotMapped]
        public bool NeedOpenCheck { get; set; }

        [NotMapped]
        public bool IsDragging { get; set; }

        [NotMapped]
        [JsonIgnore]
        public Device MySelf => this;

        #endregion

        /// <summary>
        ///     Starts a new measurement with the current parameter set, unless one is under way
        /// </summary>
        public void StartMeasurement()
        {
            if (CurrentMeasurement?.IsRunning != true)
                CurrentMeasurement = Measurement.CreateDefault(CurrentParameterSet);

            CurrentMeasurement.IsRunning = true;
            IsRunning = true;
        }

        /// <summary>
        ///     Stops the current measurement; with stopSequence the running sequence ends too
        /// </summary>
        public void StopMeasurement(bool stopSequence = false)
        {
            CurrentMeasurement?.Stop();
            IsRunning = false;
            if (stopSequence)
                IsSequenceRunning = false;
        }

        /// <summary>
        ///     Drops the current measurement, so that the next start begins a new one. In a sequence
        ///     the dropped measurement is kept in SequenceMeasurements.
        /// </summary>
        public void ResetMeasurement()
        {
            if (IsSequence && CurrentMeasurement != null)
                SequenceMeasurements.Add(CurrentMeasurement);

            CurrentMeasurement = null;
        }

        public void UpdateMyself()
        {
            OnPropertyChanged(nameof(MySelf));
        }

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
