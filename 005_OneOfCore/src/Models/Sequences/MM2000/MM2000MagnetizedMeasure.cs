/*
 * Extends the magnetization step so that it also measures. It adds a start trigger and a
 * measurement duration, and fills the last three arguments of the magnetization call, which the
 * base class leaves as false, 0 and 0. It inherits every magnetization field and the rule that
 * turns NaN values into defaults.
 */
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Text;

namespace OneOf.Core.Models.Sequences.MM2000
{
    public class MM2000MagnetizedMeasure : MM2000Magnetization
    {
        [JsonIgnore]
        [NotMapped]
        public List<MagnetizerStates> MagnetizerStates { get; set; } = EnumUtils.Values<MagnetizerStates>().ToList();

        private MagnetizerStates _startTrigger;
        private int _measurementDuration;

        /// <summary>
        /// The base constructor runs first and sets intensity, increment, duration and slope. This
        /// one then sets a 90-second measurement, a Demag start trigger, and turns off the user
        /// validation that MM2000Operation enables by default.
        /// </summary>
        public MM2000MagnetizedMeasure()
        {
            MeasurementDuration = 90;
            StartTrigger = CommunicationApi.Enums.MagnetizerStates.Demag;
            RequireUserValidation = false;
        }

        public override string DisplayName
        {
            get { return "MM2000 Magnetized Measure"; }
        }

        public MagnetizerStates StartTrigger
        {
            get => _startTrigger;
            set
            {
                SetTracked(ref _startTrigger, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public int MeasurementDuration
        {
            get => _measurementDuration;
            set
            {
                SetTracked(ref _measurementDuration, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        /// <summary>
        /// If IsInfinite is set, InfiniteTime replaces MeasurementDuration in the last argument,
        /// while Duration still fills the first. With the defaults, the call ends with true, the
        /// integer of Demag, and 90. No watch placement line is written here, even when
        /// needWatchPlacement is true.
        /// </summary>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            var duration = IsInfinite ? InfiniteTime : MeasurementDuration;
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine($"static_action_magnetization_from_device({Duration}, {Value.ToString("N6", CultureInfo.InvariantCulture)}, {(int)SlopeStyle}, {(int)MagType}, {Increment.ToString("N6", CultureInfo.InvariantCulture)}, true, {(int)StartTrigger}, {duration});");
        }

        /// <summary>
        /// Sets StartTrigger and MeasurementDuration after the inherited fields.
        /// RequireUserValidation is copied explicitly, so the constructor's false is replaced by
        /// the source's value.
        /// </summary>
        public override object Copy()
        {
            return new MM2000MagnetizedMeasure
            {
                Duration = Duration,
                IsInfinite = IsInfinite,
                Index = Index,
                Alpha = Alpha,
                Beta = Beta,
                Gamma = Gamma,
                Increment = Increment,
                MagType = MagType,
                SlopeStyle = SlopeStyle,
                Value = Value,
                RequireUserValidation = RequireUserValidation,
                StartTrigger = StartTrigger,
                MeasurementDuration = MeasurementDuration
            };
        }
    }
}
