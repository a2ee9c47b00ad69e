/*
 * Models a static positioning step that can also measure. It holds speed, position mode, angles or
 * a standard position, and a measure flag, and it builds both a readable description and the
 * script call for the target device. Every setter tracks the change and raises Description and
 * MySelf. ToScript first writes a step signal and then chooses the call from the device type and,
 * for Motion and MM2000, from the position mode. Device types that no case matches get only the
 * step signal.
 */
using System.Text;
using CommunicationApi.Enums;
using Newtonsoft.Json;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models
{
    public class StaticOperation : Operation
    {

        private bool _shouldMeasure;
        private int _alpha;
        private int _beta;
        private PosMode _posMode;
        private MovementSpeed _speed;
        private DevicePosition _stdPosition;

        /// <summary>
        /// Defaults are Normal speed, measurement on, 30 seconds, and the DialUp standard position.
        /// </summary>
        public StaticOperation()
        {
            Speed = MovementSpeed.Normal;
            ShouldMeasure = true;
            Duration = 30;
            PositionMode = PosMode.Standard;
            StandardPosition = DevicePosition.DialUp;
        }

        public PosMode PositionMode
        {
            get { return _posMode; }
            set
            {
                SetTracked(ref _posMode, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public bool ShouldMeasure
        {
            get { return _shouldMeasure; }
            set
            {
                SetTracked(ref _shouldMeasure, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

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

        public DevicePosition StandardPosition
        {
            get { return _stdPosition; }
            set
            {
                SetTracked(ref _stdPosition, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public MovementSpeed Speed
        {
            get { return _speed; }
            set
            {
                SetTracked(ref _speed, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        /// <summary>
        ///     Pretty name
        /// </summary>
        public override string DisplayName => "Static Action";

        /// <summary>
        ///     Pretty description
        /// </summary>
        public override string Description
        {
            // With the defaults this reads "Normal speed, moving to DialUp, measuring". Angles
            // mode reads, for example, "Normal speed, moving to (10°, 20°)". A PositionMode that
            // no case matches leaves only the speed text.
            get
            {
                var posStr = $"{Speed} speed";
                switch (PositionMode)
                {
                    case PosMode.Angles:
                        posStr = $"{posStr}, moving to ({Alpha}°, {Beta}°)";
                        break;
                    case PosMode.Standard:
                        posStr = $"{posStr}, moving to {StandardPosition}";
                        break;
                    case PosMode.Random:
                        posStr += ", moving to a random position";
                        break;
                }

                var isMeasureStr = ShouldMeasure ? ", measuring" : "";

                return posStr + isMeasureStr;
            }
        }

        /// <summary>
        ///     Contains all the logic required to transform this operation
        ///     into Script language
        /// </summary>
        /// <param name="type">Device type, used to special Script language by type</param>
        /// <param name="builder">String Builder, used to chain Script commands</param>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            // InfiniteTime replaces Duration when the step is infinite, for every device branch
            // below.
            var duration = IsInfinite ? InfiniteTime : Duration;
            // When the watch is dial up, the stored position is used as it is. Otherwise the
            // position returned by GetInvertedDialUpPosition is used for the Pro branch and the
            // Standard branch.
            var standardPos = isWatchDialUp ? StandardPosition : StandardPosition.GetInvertedDialUpPosition();
            builder.AppendLine($"signal_step({Index});");
            switch (type)
            {
                // These devices get a duration and the measure flag only; position, speed and
                // angles are not sent.
                case DeviceType.Accuracy:
                case DeviceType.Accuracy2:
                case DeviceType.Boutique:
                    builder.AppendLine($"static_action({duration}, {ShouldMeasure.Format()});");
                    break;

                // Pro always moves to the angles of standardPos, whatever PositionMode is set, and
                // sends no speed.
                case DeviceType.Pro:
                    // NOTE: hack, use normal static action
                    builder.AppendLine($"accp_static_action({standardPos.GetAlpha()}, {standardPos.GetBeta()}, {duration}, {ShouldMeasure.Format()});");
                    break;

                case DeviceType.Motion:
                case DeviceType.MM2000:
                    // Select desired action depending on its assigned position mode.
                    // 1) Positioning and then measuring at given angles from angle parameters
                    // 2) Positioning and then measuring at given angles from position enum (which has angles)
                    // 3) Positioning and then measuring at random spherical angles
                    switch (PositionMode)
                    {
                        // Sends the raw Alpha and Beta values. These do not depend on the dial
                        // position.
                        case PosMode.Angles:
                            builder.AppendLine($"accm_static_action({Alpha}, {Beta}, {duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                            break;

                        // A standardPos whose integer is below 6 goes out as that code; for
                        // example, 2 gives accm_static_action(2, duration, speed, measure). Any
                        // larger position goes out as its angles, unless the stored
                        // StandardPosition is Charging, in which case only the step signal is
                        // written.
                        case PosMode.Standard:
                            // Positioning and measuring at one of the 7 predefined positions (1-6 + charging)
                            if ((int)standardPos < 6)
                            {
                                builder.AppendLine($"accm_static_action({(int)standardPos}, {duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                            }
                            else if (StandardPosition != DevicePosition.Charging)
                            {
                                // Positioning and measuring at any other supported angle
                                builder.AppendLine($"accm_static_action({standardPos.GetAlpha()}, {standardPos.GetBeta()}, {duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                            }
                            break;

                        // The random overload takes no position arguments.
                        case PosMode.Random:
                            builder.AppendLine($"accm_static_action({duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies every configurable field, including Index, so Sequence.Copy keeps the order of
        /// its children.
        /// </summary>
        public override object Copy()
        {
            return new StaticOperation
            {
                PositionMode = PositionMode,
                ShouldMeasure = ShouldMeasure,
                Duration = Duration,
                IsInfinite = IsInfinite,
                Alpha = Alpha,
                Beta = Beta,
                StandardPosition = StandardPosition,
                Speed = Speed,
                Index = Index
            };
        }
    }
}
