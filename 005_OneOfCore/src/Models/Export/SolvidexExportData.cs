/*
 * Groups display parameter sets, sequences and parameter sets for export. The lists start empty,
 * so a new instance has no null collections.
 */
using OneOf.Core.Models;
using System.Collections.Generic;

namespace OneOf.Core.Models.Export
{
    public class SolvidexExportData
    {
        public List<DisplayParameterSet> DisplayParameterSets { get; set; } = new List<DisplayParameterSet>();

        public List<SolvidexSequence> Sequences { get; set; } = new List<SolvidexSequence>();

        public List<ParameterSet> Parameters { get; set; } = new List<ParameterSet>();
    }
}
