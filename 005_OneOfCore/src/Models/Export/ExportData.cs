using System.Collections.Generic;

namespace OneOf.Core.Models.Export
{
    /// <summary>
    ///     What the settings export writes and the import reads back
    /// </summary>
    public class ExportData
    {
        public List<DisplayParameterSet> DisplayParameterSets { get; set; } = new List<DisplayParameterSet>();

        public List<Sequence> Sequences { get; set; } = new List<Sequence>();

        public List<Watch> Watches { get; set; } = new List<Watch>();

        public List<ParameterSet> Parameters { get; set; } = new List<ParameterSet>();
    }
}
