using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class MeasurementStateChangedMessage : DeviceUpdatedMessage
    {
        public MeasurementStateChangedMessage(AccousticDevice device, RunningState state) : base(device)
        {
            State = state;
        }

        public RunningState State { get; }
    }
}
