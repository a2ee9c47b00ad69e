/*
 * Wraps one Sequence in a read-only message asking its receivers to refresh that sequence.
 */
using OneOf.Core.Models;

namespace OneOf.ViewModels
{
    public class ShouldRefreshSequenceMessage
    {
        public ShouldRefreshSequenceMessage(Sequence sequence)
        {
            Sequence = sequence;
        }

        public Sequence Sequence { get; }
    }
}
