using System;

namespace OneOf.BackgroundProcess
{
    /// <summary>
    /// Represents the DevicePlugged event arguments.
    /// </summary>
    public class DevicePluggedArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the Device.
        /// </summary>
        /// <value>The Device.</value>
        public AccuracyDevice Device { get; set; }
    }
}
