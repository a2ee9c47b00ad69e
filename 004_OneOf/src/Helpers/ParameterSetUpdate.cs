/*
 * Mutable holder for a ParameterSet and a DefaultHasChanged flag.
 */
using OneOf.Core.Models;

namespace OneOf.Helpers
{
    public class ParameterSetUpdate
    {
        public ParameterSet ParameterSet { get; set; }

        public bool DefaultHasChanged { get; set; }
    }
}
