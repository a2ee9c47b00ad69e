using System.Collections.Generic;

namespace OneOf.Components
{
    /// <summary>
    /// Tiles shown in their own window, so that the accuracy page can hand them its view model when it loads again.
    /// </summary>
    public static class FlyingDeviceHelper
    {
        public static List<DeviceOverviewControl> FlyingControls { get; } = new List<DeviceOverviewControl>();

        public static List<MM2000OverviewControl> MM2000FlyingControls { get; } = new List<MM2000OverviewControl>();
    }
}
