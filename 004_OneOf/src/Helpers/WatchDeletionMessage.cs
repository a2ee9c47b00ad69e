/*
 * Carries one Watch, set at construction and read-only afterwards.
 */
using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class WatchDeletionMessage
    {
        public WatchDeletionMessage(Watch watch)
        {
            Watch = watch;
        }
        public Watch Watch { get; }
    }
}
