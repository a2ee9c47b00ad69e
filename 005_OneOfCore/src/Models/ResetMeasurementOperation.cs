using System.Text;
using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     Starts a new measurement on the device
    /// </summary>
    public class ResetMeasurementOperation : Operation
    {
        public override string DisplayName => "Reset Measurement";

        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine("static_action_reset_measurement();");
        }

        public override object Copy()
        {
            return new ResetMeasurementOperation { Duration = Duration, IsInfinite = IsInfinite, Index = Index };
        }
    }
}
