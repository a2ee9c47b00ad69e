/*
 * Inverts a bound boolean for display, so true shows as false and the reverse; any non-bool value,
 * null included, throws NotSupportedException instead of passing through.
 */
using System;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    public class BoolInverterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is bool origValue)
            {
                return !origValue;
            }
            else
            {
                throw new NotSupportedException("Value must be a boolean");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is bool origValue ? !origValue : value;
        }
    }
}
