/*
 * The value converters that App.xaml names by key and that had no class: visibility and enabled
 * state from bools, nulls and enum values (the parameter names the enum value), magnetic values in
 * the unit chosen in settings, device and magnetizer states, and small text formats.
 */
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using System;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace OneOf.Helpers
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is bool visible && visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }

    public class BoolInvertToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is bool hidden && hidden ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is Visibility visibility && visibility == Visibility.Collapsed;
        }
    }

    public class NullToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class NullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class NullInvertToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value == null ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class EnumToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null && value.ToString() == parameter as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class NotEnumToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value == null || value.ToString() != parameter as string;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class EnumToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null && value.ToString() == parameter as string ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class NotEnumToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null && value.ToString() == parameter as string ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class EnumToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return System.Convert.ToInt32(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return Enum.ToObject(targetType, value);
        }
    }

    public class PosModeToAnglesVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is PosMode mode && mode == PosMode.Angles ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class PosModeToStdPosVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is PosMode mode && mode == PosMode.Standard ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Shows a value in millitesla in the unit chosen in settings, and reads it back.
    /// </summary>
    public class MagneticValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is double millitesla ? millitesla * UnitPerMillitesla() : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is double inUnit ? inUnit / UnitPerMillitesla() : value;
        }

        private static double UnitPerMillitesla()
        {
            var settings = Ioc.Default.GetRequiredService<ISettingsService>();
            switch (settings.GetOr(SettingsItems.MagneticUnit, MagneticUnit.mTesla))
            {
                case MagneticUnit.Gauss:
                    return 10.0;
                case MagneticUnit.Ampere_Meter:
                    // H = B / µ0
                    return 1e-3 / (4e-7 * Math.PI);
                default:
                    return 1.0;
            }
        }
    }

    /// <summary>
    /// The text of a value in millitesla, in the unit chosen in settings with its label.
    /// </summary>
    public class MagneticValueConverter2 : IValueConverter
    {
        private readonly MagneticValueConverter _converter = new MagneticValueConverter();

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is double ? new TeslaFormatter().FormatDouble((double)_converter.Convert(value, typeof(double), null, language)) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class DateTimeOffsetToDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A cleared date is kept as default(DateTime) (see ConvertBack) and shown empty.
            return value is DateTime date && date != default ? new DateTimeOffset(date) : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is DateTimeOffset date ? date.DateTime : default;
        }
    }

    /// <summary>
    /// Localizes a resource key, or several joined by "&&" (OrientationDisplayList.ToString).
    /// </summary>
    public class TranslationKeyToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is string keys
                ? string.Join(", ", keys.Split(new[] { "&&" }, StringSplitOptions.RemoveEmptyEntries).Select(key => key.GetLocalized()))
                : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// An infinite loop repeats int.MaxValue times.
    /// </summary>
    public class IntToBoolInfinityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is int count && count == int.MaxValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is bool infinite && infinite ? int.MaxValue : 1;
        }
    }

    /// <summary>
    /// Formats a value with the composite format given as parameter ("{0:0.0}"); null gives an empty text.
    /// </summary>
    public class NullableStringFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return parameter is string format ? string.Format(format, value) : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class StatusToColorConverter : IValueConverter
    {
        public SolidColorBrush FailedColor
        {
            get; set;
        } = new SolidColorBrush((Color)Application.Current.Resources["ErrorColorMeasure"]);

        public SolidColorBrush FinishedColor
        {
            get; set;
        } = new SolidColorBrush(Colors.SeaGreen);

        public SolidColorBrush IdleColor
        {
            get; set;
        } = new SolidColorBrush((Color)Application.Current.Resources["SystemBaseLowColor"]);

        public SolidColorBrush MeasuringColor
        {
            get; set;
        } = new SolidColorBrush((Color)Application.Current.Resources["SystemAccentColor"]);

        public SolidColorBrush PausedColor
        {
            get; set;
        } = new SolidColorBrush((Color)Application.Current.Resources["PauseColor"]);

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is AccousticDevice device)
            {
                switch (device.ProcessState)
                {
                    case ProcessState.Idle:
                        return IdleColor;
                    case ProcessState.Failed:
                        return FailedColor;
                    case ProcessState.Finished:
                        return FinishedColor;
                    case ProcessState.Paused:
                        return PausedColor;
                    default:
                        return MeasuringColor;
                }
            }

            return IdleColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Localizes an enum value (the MM2000 and process states).
    /// </summary>
    public class EnumToLocalizedTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is Enum state ? state.GetLocalized() : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The frequency is known once the device has computed it.
    /// </summary>
    public class ProcessStateToFrequencyVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is ProcessState state && state != ProcessState.Idle && state != ProcessState.ComputeFrequency
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// A balance frequency in Hz as alternations per hour: two per period, 4 Hz gives "28,800 A/h".
    /// </summary>
    public class FrequencyToAlternanceStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is double frequency ? $"{frequency * 7200:N0} A/h" : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
