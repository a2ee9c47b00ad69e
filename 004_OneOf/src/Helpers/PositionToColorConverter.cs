/*
 * Maps a DevicePosition to the application resource named after the position plus "Color". It
 * falls back to the "NotStandardColor" resource when no such key exists. Any other value, null
 * included, gets DefaultColor.
 */
using CommunicationApi.Enums;
using Windows.UI;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace OneOf.Helpers
{
    class PositionToColorConverter : IValueConverter
    {
        /// <summary>
        /// Read from application resources when the converter is constructed, so
        /// "SystemBaseLowColor" must already be present then.
        /// </summary>
        public SolidColorBrush DefaultColor { get; set; } = new SolidColorBrush((Color)Windows.UI.Xaml.Application.Current.Resources["SystemBaseLowColor"]);

        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value is DevicePosition position)
            {
                // The key is the enum's text plus "Color", so a position named X looks up
                // "XColor".
                if (Windows.UI.Xaml.Application.Current.Resources.ContainsKey($"{position}Color"))
                {
                    return Windows.UI.Xaml.Application.Current.Resources[$"{position}Color"];
                }
                else
                {
                    return Windows.UI.Xaml.Application.Current.Resources["NotStandardColor"];
                }
            }
            else
            {
                return DefaultColor;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
