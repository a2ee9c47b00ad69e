/*
 * Mutable busy flag with an upper and a lower line of text.
 */
namespace OneOf.Helpers
{
    public class BusyIndicatorChangeState
    {
        public bool IsBusy { get; set; }

        public string UpperText { get; set; }

        public string LowerText { get; set; }
    }
}
