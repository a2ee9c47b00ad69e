/*
 * Models an MM2000 demagnetization step that defaults to 20 seconds and writes a step signal
 * followed by a device demagnetization call into the sequence script.
 */
using System;
using System.Text;
using CommunicationApi.Enums;

namespace OneOf.Core.Models.Sequences.MM2000
{
    public class MM2000Demag : MM2000Operation
    {
        public MM2000Demag()
        {
            Duration = 20;
        }

        public override string DisplayName
        {
            get { return "MM2000 Demag"; }
        }
        /// <summary>
        /// Builds a new instance from the constructor, so the 20-second default is set first and
        /// then replaced by the copied Duration and by the shared MM2000 fields.
        /// </summary>
        public override object Copy()
        {
            return new MM2000Demag
            {
                Duration = Duration,
                IsInfinite = IsInfinite,
                Index = Index,
                Alpha = Alpha,
                Beta = Beta,
                Gamma = Gamma,
                RequireUserValidation = RequireUserValidation
            };
        }

        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine($"static_action_demagnetization_from_device();");
            // Sequence.ToScript sets this flag only when VersionHelper.IsMM2000 holds, the device
            // is not the simulator, and the next child by Index is neither a demag nor a
            // magnetization step.
            if (needWatchPlacement)
            {
                builder.AppendLine($"static_action_mm2000_check_watch_placement(true);");
            }
        }
    }
}
