using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class SequenceStateChangedMessage : DeviceUpdatedMessage
    {
        public SequenceStateChangedMessage(AccousticDevice device, RunningState state) : base(device)
        {
            State = state;
        }

        public RunningState State { get; }

        public static MeasurementStateChangedMessage Started(AccousticDevice device)
        {
            return new MeasurementStateChangedMessage(device, RunningState.Started);
        }

        public static MeasurementStateChangedMessage Stopped(AccousticDevice device)
        {
            return new MeasurementStateChangedMessage(device, RunningState.Stopped);
        }

        public static MeasurementStateChangedMessage Stepped(AccousticDevice device)
        {
            return new MeasurementStateChangedMessage(device, RunningState.Stepped);
        }
    }
}
