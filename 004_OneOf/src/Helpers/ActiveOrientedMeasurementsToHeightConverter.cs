/*
 * Maps a bool to a height for binding: false gives a fixed 590.0, while true or any non-bool value
 * gives null.
 */
using System;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    public class ActiveOrientedMeasurementsToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is bool origValue)
            {
                if (origValue)
                {
                    return null;
                } 
                else
                {
                    // Written as 590.0 so the boxed value is a double, not an int.
                    return 590.0;
                }
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
