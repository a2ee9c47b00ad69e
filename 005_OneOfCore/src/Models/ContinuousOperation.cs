using System.Text;
using CommunicationApi.Enums;
using OneOf.Core.Helpers;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     Rotates the watch continuously for the operation's duration, at an alpha that is fixed,
    ///     the current one or drawn at random
    /// </summary>
    public class ContinuousOperation : Operation
    {
        private bool _shouldMeasure;
        private int _alpha;
        private MovementSpeed _speed;
        private AlphaMode _mode;

        public ContinuousOperation()
        {
            ShouldMeasure = true;
            Duration = 30;
            Mode = AlphaMode.Current;
        }

        public bool ShouldMeasure
        {
            get => _shouldMeasure;
            set
            {
                SetTracked(ref _shouldMeasure, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public int Alpha
        {
            get => _alpha;
            set
            {
                SetTracked(ref _alpha, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public MovementSpeed Speed
        {
            get => _speed;
            set
            {
                SetTracked(ref _speed, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public AlphaMode Mode
        {
            get => _mode;
            set
            {
                SetTracked(ref _mode, value);
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(MySelf));
            }
        }

        public override string DisplayName => "Continuous Action";

        public override string Description
        {
            get
            {
                var alphaStr = Mode == AlphaMode.Fixed ? $"alpha at {Alpha}°" : $"{Mode} alpha";
                return $"{Speed} speed, {alphaStr}" + (ShouldMeasure ? ", measuring" : "");
            }
        }

        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            var duration = IsInfinite ? InfiniteTime : Duration;
            builder.AppendLine($"signal_step({Index});");
            switch (Mode)
            {
                case AlphaMode.Fixed:
                    builder.AppendLine($"continuous_rotation({Alpha}, {duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                    break;
                default:
                    builder.AppendLine($"continuous_rotation({(Mode == AlphaMode.Random).Format()}, {duration}, {(int)Speed}, {ShouldMeasure.Format()});");
                    break;
            }
        }

        public override object Copy()
        {
            return new ContinuousOperation
            {
                ShouldMeasure = ShouldMeasure,
                Duration = Duration,
                IsInfinite = IsInfinite,
                Alpha = Alpha,
                Speed = Speed,
                Mode = Mode,
                Index = Index
            };
        }
    }
}
