/*
 * Models an MM2000 watch placement step that defaults to 10 seconds and requires user validation.
 */
using System;
using System.Text;
using CommunicationApi.Enums;

namespace OneOf.Core.Models.Sequences.MM2000
{
    public class MM2000WatchPlacement : MM2000Operation
    {
        public MM2000WatchPlacement()
        {
            Duration = 10;
            RequireUserValidation = true;
        }

        public override string DisplayName
        {
            get { return "MM2000 Watch Placement"; }
        }

        public override object Copy()
        {
            return new MM2000WatchPlacement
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

        /// <summary>
        /// Emits a user validation call and nothing else. Duration and the angles are not written
        /// into the script.
        /// </summary>
        public override void ToScript(DeviceType type, StringBuilder builder, bool isWatchDialUp, bool needWatchPlacement)
        {
            builder.AppendLine($"signal_step({Index});");
            builder.AppendLine($"static_action_user_validation();");
        }
    }
}
