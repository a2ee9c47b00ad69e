using OxyPlot;
using Windows.UI;

namespace OneOf.Helpers
{
    public static class ColorHelper
    {
        public static OxyColor ToOxyColor(Color color)
        {
            return OxyColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Moves each channel the given percentage of the way to white.
        /// </summary>
        public static Color Lighten(Color color, int percent)
        {
            return Color.FromArgb(color.A, Lighten(color.R, percent), Lighten(color.G, percent), Lighten(color.B, percent));
        }

        private static byte Lighten(byte channel, int percent)
        {
            return (byte)(channel + (255 - channel) * percent / 100);
        }
    }
}
