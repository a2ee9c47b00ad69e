using System.Linq;
using System.Text;
using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     Group of operations run RepetitionCount times: 0 makes a plain group, run once, and
    ///     int.MaxValue repeats without end
    /// </summary>
    public class Loop : OperationGroup
    {
        private int _repetitionCount = 1;

        public int RepetitionCount
        {
            get => _repetitionCount;
            set
            {
                SetTracked(ref _repetitionCount, value);
                OnPropertyChanged(nameof(Description));
                RecomputeDuration();
            }
        }

        public override string DisplayName => "Loop";

        public override void RecomputeDuration()
        {
            var infinite = RepetitionCount == int.MaxValue;
            var duration = 0;
            foreach (var child in Children)
            {
                if (child.IsInfinite)
                {
                    infinite = true;
                    break;
                }
                duration += child.Duration;
            }

            _duration = infinite ? -1 : duration * (RepetitionCount == 0 ? 1 : RepetitionCount);
            _isInfinite = infinite;

            OnPropertyChanged(nameof(Duration));
            OnPropertyChanged(nameof(IsInfinite));
            Parent?.RecomputeDuration();
        }

        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            var counter = $"loop_{Index}";
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine($"var {counter}: int = 0;");
            builder.AppendLine(RepetitionCount == int.MaxValue
                ? "while (true) {"
                : $"while ({counter} < {(RepetitionCount == 0 ? 1 : RepetitionCount)}) {{");
            foreach (var op in Children.OrderBy(c => c.Index))
            {
                op.ToScript(type, builder, isWatchDialUp, false);
            }
            builder.AppendLine($"{counter} = {counter} + 1;");
            builder.AppendLine("}");
        }

        public override object Copy()
        {
            var copy = new Loop { RepetitionCount = RepetitionCount, Index = Index };
            foreach (var child in Children.OrderBy(c => c.Index))
                copy.AddChild(child.Copy() as Operation, InsertPosition.Last);
            return copy;
        }
    }
}
