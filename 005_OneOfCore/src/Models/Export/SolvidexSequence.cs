/*
 * Describes one exported sequence by id, name and integer device type. Its measurement times,
 * positions and stabilization times are separate lists that start empty.
 */
using System.Collections.Generic;

namespace OneOf.Core.Models.Export
{
    public class SolvidexSequence
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DevType { get; set; }
        public List<int> MeasTimes { get; set; } = new List<int>();
        public List<string> MeasPos { get; set; } = new List<string>();
        public List<int> StabTimes { get; set; } = new List<int>();
    }
}
