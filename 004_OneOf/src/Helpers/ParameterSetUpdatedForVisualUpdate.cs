/*
 * Mutable carrier for parameter sets keyed by int, plus a differential set, a flag, tracked
 * changes and devices. Only the dictionary is set by the constructor; the rest stay null or false
 * until assigned.
 */
using OneOf.Core.Models;
using System.Collections.Generic;

namespace OneOf.Helpers
{
    public class ParameterSetUpdatedForVisualUpdate
    {
        public ParameterSetUpdatedForVisualUpdate(Dictionary<int, ParameterSet> parameterSets)
        {
            ParameterSets = parameterSets;
        }

        public Dictionary<int, ParameterSet> ParameterSets { get; set; }

        public ParameterSet DifferentialParameterSet { get; set; }

        public bool Differential { get; set; }

        public IEnumerable<TrackedChange> TrackedChanges { get; set; }

        public IEnumerable<Device> Devices { get; set; }
    }
}
