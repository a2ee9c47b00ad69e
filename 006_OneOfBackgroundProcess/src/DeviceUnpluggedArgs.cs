using System;

namespace OneOf.BackgroundProcess
{
    /// <summary>
    /// Represents the DeviceUnplugged event arguments.
    /// </summary>
    public class DeviceUnpluggedArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the Serial Number of the device.
        /// </summary>
        /// <value>The Serial Number of the device.</value>
        public string SerialNumber { get; set; }
    }
}
