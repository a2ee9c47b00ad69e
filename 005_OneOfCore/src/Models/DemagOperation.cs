using System.Text;
using CommunicationApi.Enums;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     Fires the device's demagnetizer
    /// </summary>
    public class DemagOperation : Operation
    {
        public override string DisplayName => "Demag";

        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine("demagnetize(true);");
        }

        public override object Copy()
        {
            return new DemagOperation { Duration = Duration, IsInfinite = IsInfinite, Index = Index };
        }
    }
}
