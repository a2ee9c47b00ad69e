/*
 * Holds one Watch, set in the constructor and read-only after that.
 */
using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class WatchMeasurementsDeletionMessage
    {
        public WatchMeasurementsDeletionMessage(Watch watch)
        {
            Watch = watch;
        }
        public Watch Watch { get; }
    }
}
