using CommunicationApi.Enums;

namespace OneOf.Helpers
{
    /// <summary>
    /// Short position labels for tickets and chart axes: "DU", "9U", "6U-45", ...
    /// </summary>
    public static class DevicePositionToShortPosition
    {
        public static string Convert(DevicePosition position)
        {
            switch (position)
            {
                case DevicePosition.DialUp: return "DU";
                case DevicePosition.DialDown: return "DD";
                case DevicePosition.NineUp: return "9U";
                case DevicePosition.SixUp: return "6U";
                case DevicePosition.ThreeUp: return "3U";
                case DevicePosition.TwelveUp: return "12U";
                case DevicePosition.NotStandard: return "NS";
                case DevicePosition.SevenThirtyUp: return "7:30U";
                case DevicePosition.FourThirtyUp: return "4:30U";
                case DevicePosition.OneThirtyUp: return "1:30U";
                case DevicePosition.TenThirtyUp: return "10:30U";
                case DevicePosition.NineUp45: return "9U45";
                case DevicePosition.SixUp45: return "6U45";
                case DevicePosition.SixUpMinus45: return "6U-45";
                case DevicePosition.ThreeUp45: return "3U45";
                case DevicePosition.TwelveUp45: return "12U45";
                case DevicePosition.TwelveUpMinus45: return "12U-45";
                case DevicePosition.SevenThirtyUp45: return "7:30U45";
                case DevicePosition.FourThirtyUp45: return "4:30U45";
                case DevicePosition.OneThirtyUp45: return "1:30U45";
                case DevicePosition.TenThirtyUp45: return "10:30U45";
                default: return position.ToString();
            }
        }
    }
}
