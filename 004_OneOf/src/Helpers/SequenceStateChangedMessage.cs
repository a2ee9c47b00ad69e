/*
 * Device update message that also carries a fixed RunningState. The device goes to the
 * DeviceUpdatedMessage base constructor, and the three static factories build messages for the
 * Started, Stopped and Stepped states.
 */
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

        public static SequenceStateChangedMessage Started(AccousticDevice device)
        {
            return new SequenceStateChangedMessage(device, RunningState.Started);
        }

        public static SequenceStateChangedMessage Stopped(AccousticDevice device)
        {
            return new SequenceStateChangedMessage(device, RunningState.Stopped);
        }

        public static SequenceStateChangedMessage Stepped(AccousticDevice device)
        {
            return new SequenceStateChangedMessage(device, RunningState.Stepped);
        }
    }
}
