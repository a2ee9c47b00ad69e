/*
 * Turns a bound int into degree text for display, e.g. 45 becomes "45°"; any other value,
 * including null or a double, gives an empty string.
 */
using System;
using Windows.UI.Xaml.Data;
using Windows.Globalization.NumberFormatting;

namespace OneOf.Helpers
{
    public class AngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is int intValue)
            {
                return $"{intValue}°";
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
