/*
 * Gathers one measurement's device serial, watch id, tolerance outcome and per-orientation
 * results. The results list starts empty, not null.
 */
using System.Collections.Generic;

namespace OneOf.Core.Models
{
    public class MeasurementResult
    {
        public string DeviceSerialNumber { get; set; }

        public string WatchId { get; set; }

        public Measurement Measurement { get; set; }

        public TolerancesResult Tolerances { get; set; }

        public List<OrientedMeasurementResult> Results { get; set; } = new List<OrientedMeasurementResult>();
    }
}
