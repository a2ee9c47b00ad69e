/*
 * Models an MM2000 magnetization step, holding intensity, increment, slope style and magnetization
 * type, and writes them as one device call in the sequence script. Every setter records the change
 * through SetTracked and raises Description and MySelf, so views bound to those refresh. Setting
 * MagType also raises IsIncrementVisible, because that flag is computed from it. Sequence.ToScript
 * treats this type and its subclasses as magnetization steps when it decides whether to pass
 * needWatchPlacement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Text;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models.Sequences.MM2000
{
    public class MM2000Magnetization : MM2000Operation
    {
        /// <summary>
        /// Lists every slope style value so a view can offer them as choices; it is excluded from
        /// JSON and from the database mapping.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public List<MagnetizationSlopeStyle> MagnetizationSlopeStyles { get; set; } = EnumUtils
            .Values<MagnetizationSlopeStyle>().ToList();

        [JsonIgnore]
        [NotMapped]
        public List<MagnetizationType> MagnetizationTypes { get; set; } = EnumUtils.Values<MagnetizationType>().ToList();

        private double _value = 0;
        private double _increment = 0;
        private MagnetizationSlopeStyle _slopeStyle;
        private MagnetizationType _magType;

        /// <summary>
        /// The increment only matters when MagType is Steps, so a view can show the increment field
        /// only in that case.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public bool IsIncrementVisible => MagType == MagnetizationType.Steps;

        [NotMapped]
        [JsonIgnore]
        public double DefaultIncrement => 1.0;

        /// <summary>
        /// Defaults are an intensity of 6.0, an increment of 1.0, a duration of 60 and the
        /// FiveSecondsMin slope style; MagType keeps its enum default.
        /// </summary>
        public MM2000Magnetization()
        {
            Value = 6.0;
            Increment = 1.0;
            Duration = 60;
            SlopeStyle = MagnetizationSlopeStyle.FiveSecondsMin;
        }

        public override string DisplayName
        {
            get { return "MM2000 Magnetization"; }
        }

        /// <summary>
        /// Copies every persisted field, including RequireUserValidation, so the base default of
        /// true never overrides the source's value.
        /// </summary>
        public override object Copy()
        {
            return new MM2000Magnetization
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
                RequireUserValidation = RequireUserValidation
            };
        }

        /// <summary>
        /// With the defaults and Index 3, this emits signal_step(3) and then
        /// static_action_magnetization_from_device(60, 6.000000, s, t, 1.000000, false, 0, 0),
        /// where s and t are the enum integers. Formatting both doubles with N6 under the invariant
        /// culture always gives six decimals and a dot separator, whatever the user's locale.
        /// </summary>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine($"static_action_magnetization_from_device({Duration}, {Value.ToString("N6", CultureInfo.InvariantCulture)}, {(int)SlopeStyle}, {(int)MagType}, {Increment.ToString("N6", CultureInfo.InvariantCulture)}, false, 0, 0);");
            if(needWatchPlacement)
            {
                builder.AppendLine($"static_action_mm2000_check_watch_placement(true);");
            }
        }

        /// <summary>
        /// The value is fixed at 200.0, and the Value setter does not clamp to it.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public double MaxIntensity => 200.0;

        /// <summary>
        /// A NaN value is stored as 0, so the script never gets a NaN argument.
        /// </summary>
        public double Value
        {
            get { return _value; }
            set
            {
                if (Double.IsNaN(value))
                {
                    SetTracked(ref _value, 0);
                }
                else
                {
                    SetTracked(ref _value, value);
                }
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        /// <summary>
        /// A NaN increment is stored as 1, which equals DefaultIncrement.
        /// </summary>
        public double Increment
        {
            get { return _increment; }
            set
            {
                if (Double.IsNaN(value))
                {
                    SetTracked(ref _increment, 1);
                }
                else
                {
                    SetTracked(ref _increment, value);
                }
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public MagnetizationSlopeStyle SlopeStyle
        {
            get => _slopeStyle;
            set
            {
                SetTracked(ref _slopeStyle, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public MagnetizationType MagType
        {
            get => _magType;
            set
            {
                SetTracked(ref _magType, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
                OnPropertyChanged(nameof(IsIncrementVisible));
            }
        }
    }
}
