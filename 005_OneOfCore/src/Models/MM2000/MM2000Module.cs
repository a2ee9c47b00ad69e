using System.ComponentModel.DataAnnotations.Schema;
using CommunicationApi.Enums;
using OneOf.Core.Models.Sequences.MM2000;

namespace OneOf.Core.Models.MM2000
{
    /// <summary>
    ///     The magnetizer module
    /// </summary>
    public class MM2000Module : Device
    {
        public MM2000Module()
        {
            Type = DeviceType.MM2000;
        }

        private bool _moduleFound;
        [NotMapped]
        public bool ModuleFound
        {
            get => _moduleFound;
            set => Set(ref _moduleFound, value);
        }

        private MagnetizerStates _state;
        [NotMapped]
        public MagnetizerStates State
        {
            get => _state;
            set => Set(ref _state, value);
        }

        private double _voltage;
        [NotMapped]
        public double Voltage
        {
            get => _voltage;
            set => Set(ref _voltage, value);
        }

        /// <summary>
        ///     Settings of the next magnetization run by hand
        /// </summary>
        [NotMapped]
        public MM2000Magnetization MagnetizationData { get; } = new MM2000Magnetization();

        private string _userValidationText;
        [NotMapped]
        public string UserValidationText
        {
            get => _userValidationText;
            set => Set(ref _userValidationText, value);
        }

        private double _temperature;
        [NotMapped]
        public double Temperature
        {
            get => _temperature;
            set => Set(ref _temperature, value);
        }

        private double _teslaValue;
        [NotMapped]
        public double TeslaValue
        {
            get => _teslaValue;
            set => Set(ref _teslaValue, value);
        }

        private string _magneticUnitSymbol;
        [NotMapped]
        public string MagneticUnitSymbol
        {
            get => _magneticUnitSymbol;
            set => Set(ref _magneticUnitSymbol, value);
        }

        private bool _isMagnetizing;
        [NotMapped]
        public bool IsMagnetizing
        {
            get => _isMagnetizing;
            set => Set(ref _isMagnetizing, value);
        }

        private double _magnetizationProgress;
        [NotMapped]
        public double MagnetizationProgress
        {
            get => _magnetizationProgress;
            set => Set(ref _magnetizationProgress, value);
        }

        private int _remainingMagnetizationTimeSec;
        [NotMapped]
        public int RemainingMagnetizationTimeSec
        {
            get => _remainingMagnetizationTimeSec;
            set => Set(ref _remainingMagnetizationTimeSec, value);
        }

        private double _powerRatio;
        [NotMapped]
        public double PowerRatio
        {
            get => _powerRatio;
            set => Set(ref _powerRatio, value);
        }

        private bool _canZero;
        [NotMapped]
        public bool CanZero
        {
            get => _canZero;
            set => Set(ref _canZero, value);
        }

        /// <summary>
        ///     The user has confirmed the operation waiting for it
        /// </summary>
        public void ValidateCurrentOperation()
        {
            if (CurrentOperation is MM2000Operation operation)
                operation.IsValidated = true;

            RequiresUserValidation = false;
        }
    }
}
