using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using CommunicationApi.Enums;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     A device that measures watches by their sound
    /// </summary>
    public abstract class AccousticDevice : Device
    {
        protected AccousticDevice()
        {
            // The list of operations follows the step the device runs
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(CurrentOperation) || e.PropertyName == nameof(CurrentSequence))
                    OnPropertyChanged(nameof(CurrentIndex));
            };
        }

        private ProcessState _processState;
        [NotMapped]
        public ProcessState ProcessState
        {
            get => _processState;
            set
            {
                Set(ref _processState, value);
                OnPropertyChanged(nameof(IsWorking));
            }
        }

        /// <summary>
        ///     True while the device's process is under way
        /// </summary>
        [NotMapped]
        public bool IsWorking => ProcessState != ProcessState.Idle && ProcessState != ProcessState.Finished && ProcessState != ProcessState.Failed;

        /// <summary>
        ///     How the watch is mounted, as the current criteria say
        /// </summary>
        [NotMapped]
        public bool IsWatchDialUp => CurrentParameterSet?.DisplayParameterSet?.IsWatchDialUp ?? true;

        private DeviceOrientation _orientation;
        [NotMapped]
        public DeviceOrientation Orientation
        {
            get => _orientation;
            set
            {
                Set(ref _orientation, value);
                OnPropertyChanged(nameof(DevicePosition));
            }
        }

        [NotMapped]
        public DevicePosition DevicePosition => Orientation?.DevicePosition ?? DevicePosition.NotStandard;

        private Sequence _currentSequence;
        [NotMapped]
        public Sequence CurrentSequence
        {
            get => _currentSequence;
            set => Set(ref _currentSequence, value);
        }

        private MovementCapability _movementCapability;
        [NotMapped]
        public MovementCapability MovementCapability
        {
            get => _movementCapability;
            set => Set(ref _movementCapability, value);
        }

        private DemagCapability _demagCapability;
        [NotMapped]
        public DemagCapability DemagCapability
        {
            get => _demagCapability;
            set => Set(ref _demagCapability, value);
        }

        private bool _requiresPositionChange;
        [NotMapped]
        public bool RequiresPositionChange
        {
            get => _requiresPositionChange;
            set => Set(ref _requiresPositionChange, value);
        }

        private DevicePosition _requiredPosition;
        [NotMapped]
        public DevicePosition RequiredPosition
        {
            get => _requiredPosition;
            set => Set(ref _requiredPosition, value);
        }

        private bool _requiresWatchPlacement;
        [NotMapped]
        public bool RequiresWatchPlacement
        {
            get => _requiresWatchPlacement;
            set => Set(ref _requiresWatchPlacement, value);
        }

        private bool _requiresDemag;
        [NotMapped]
        public bool RequiresDemag
        {
            get => _requiresDemag;
            set => Set(ref _requiresDemag, value);
        }

        private string _moveToText;
        [NotMapped]
        public string MoveToText
        {
            get => _moveToText;
            set => Set(ref _moveToText, value);
        }

        private bool _isTicTocEnabled;
        [NotMapped]
        public bool IsTicTocEnabled
        {
            get => _isTicTocEnabled;
            set => Set(ref _isTicTocEnabled, value);
        }

        [NotMapped]
        public int FlipViewIndex { get; set; }

        private double _accuracy;
        [NotMapped]
        public double Accuracy
        {
            get => _accuracy;
            set => Set(ref _accuracy, value);
        }

        private double _amplitude;
        [NotMapped]
        public double Amplitude
        {
            get => _amplitude;
            set => Set(ref _amplitude, value);
        }

        private double _beatError;
        [NotMapped]
        public double BeatError
        {
            get => _beatError;
            set => Set(ref _beatError, value);
        }

        private double _frequency;
        [NotMapped]
        public double Frequency
        {
            get => _frequency;
            set => Set(ref _frequency, value);
        }

        private double _gain;
        [NotMapped]
        public double Gain
        {
            get => _gain;
            set => Set(ref _gain, value);
        }

        private double _elapsedIntegrationTime;
        /// <summary>
        ///     Seconds of the integration time already elapsed
        /// </summary>
        [NotMapped]
        public double ElapsedIntegrationTime
        {
            get => _elapsedIntegrationTime;
            set => Set(ref _elapsedIntegrationTime, value);
        }

        private double _stabilizationTime;
        [NotMapped]
        public double StabilizationTime
        {
            get => _stabilizationTime;
            set => Set(ref _stabilizationTime, value);
        }

        private double _elapsedStabilizationTime;
        /// <summary>
        ///     Seconds of the stabilization time already elapsed
        /// </summary>
        [NotMapped]
        public double ElapsedStabilizationTime
        {
            get => _elapsedStabilizationTime;
            set => Set(ref _elapsedStabilizationTime, value);
        }

        public void UpdateElapsedIntergrationTime(double elapsedTime)
        {
            ElapsedIntegrationTime = elapsedTime;
            PercentInitialized = elapsedTime / CurrentParameterSet.IntegrationTime * 100;
        }

        public void UpdateElapsedStabilizationTime(double stabilizationTime, double elapsedTime)
        {
            StabilizationTime = stabilizationTime;
            ElapsedStabilizationTime = elapsedTime;
            PercentInitialized = elapsedTime / stabilizationTime * 100;
        }

        private float[] _scope;
        /// <summary>
        ///     Last frame of the watch's sound, for the scope view
        /// </summary>
        [NotMapped]
        public float[] Scope
        {
            get => _scope;
            set => Set(ref _scope, value);
        }

        /// <summary>
        ///     Raised with each tic-tac value the device reports, for the tic-tac view
        /// </summary>
        public event EventHandler<double> TicTacAdded;

        public void AddTicTac(double value)
        {
            TicTacAdded?.Invoke(this, value);
        }

        private double? _magnetizationField;
        /// <summary>
        ///     Magnetic field at the watch, shown with the readings while one is known
        /// </summary>
        [NotMapped]
        public double? MagnetizationField
        {
            get => _magnetizationField;
            set => Set(ref _magnetizationField, value);
        }

        private double _percentInitialized;
        /// <summary>
        ///     Progress of the device's initialization, in percent
        /// </summary>
        [NotMapped]
        public double PercentInitialized
        {
            get => _percentInitialized;
            set => Set(ref _percentInitialized, value);
        }

        /// <summary>
        ///     Index of the running operation in the current sequence's list of operations
        /// </summary>
        [NotMapped]
        public int CurrentIndex => CurrentSequence?.FullChildren.ToList().FindIndex(o => o.Index == CurrentOperation?.Index) ?? -1;

        private bool _fullDisplay;
        /// <summary>
        ///     The measurement table of the device's tile shows every column
        /// </summary>
        [NotMapped]
        public bool FullDisplay
        {
            get => _fullDisplay;
            set => Set(ref _fullDisplay, value);
        }
    }
}
