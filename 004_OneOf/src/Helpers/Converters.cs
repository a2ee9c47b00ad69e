/*
 * Two XAML value converters that choose brushes: one maps a magnetizer state to a colour by state
 * group, the other colours a live reading of an acoustic device by whether it is within tolerance.
 * Every default brush is built from a key in Application.Current.Resources when a converter
 * instance is created, so those resource keys must already be present then. Each brush is a
 * settable property, so XAML can replace the defaults.
 */
using CommunicationApi.Enums;
using OneOf.Core.Models;
using System;
using System.Net.Mail;
using Windows.Globalization.NumberFormatting;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace OneOf.Helpers
{
    /// <summary>
    /// Groups the MagnetizerStates values onto four brushes. Any input that is not a
    /// MagnetizerStates value, including null, gets ReadyColor.
    /// </summary>
    internal class MM2000StatusToColorConverter : IValueConverter
    {
        public SolidColorBrush WorkingColor
        {
            get; set;
        }
        = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["SystemAccentColor"]);

        public SolidColorBrush ReadyColor
        {
            get; set;
        } = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["SystemBaseLowColor"]);

        public SolidColorBrush ErrorColor
        {
            get; set;
        } = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["ErrorColorMeasure"]);

        public SolidColorBrush PausedColor
        {
            get; set;
        } = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["PauseColor"]);
        /// <summary>
        /// Returns one of the four brush properties. Because no new brush is created per call,
        /// every bound element shares the same instance.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is MagnetizerStates state)
                switch (state)
                {
                    // OverTemperature is the only state that uses PausedColor.
                    case MagnetizerStates.OverTemperature:
                        return PausedColor;
                    case MagnetizerStates.Ready:
                        return ReadyColor;
                    // All active phases of a cycle share WorkingColor, so the colour does not
                    // change as the device moves from ramp-up through demag to ramp-down.
                    case MagnetizerStates.RampUp:
                    case MagnetizerStates.Stabilized:
                    case MagnetizerStates.Demag:
                    case MagnetizerStates.RampDown:
                    case MagnetizerStates.StartDemag:
                        return WorkingColor;
                    case MagnetizerStates.Error:
                    case MagnetizerStates.PoweredOff:
                        return ErrorColor;
                    // Any state without its own case, including values added to the enum later, is
                    // shown as ready rather than as an error.
                    default:
                        return ReadyColor;
                }
            else
                return ReadyColor;
        }

        /// <summary>
        /// One-way only: bindings that try to write back will throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The converter parameter selects the quantity to check: "Accuracy", "Amplitude" or "Beat".
    /// Any other parameter, a non-device value or a device without a current measurement gives
    /// DefaultColor.
    /// </summary>
    internal class LastValueToForegroundConverter : IValueConverter
    {
        public SolidColorBrush ErrorColor
        {
            get; set;
        } = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["ErrorColorMeasure"]);
        public SolidColorBrush DefaultColor
        {
            get; set;
        } = new SolidColorBrush((Windows.UI.Color)Application.Current.Resources["DefaultForeground"]);
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            try
            {
                // The pattern match fails for null, so a missing device falls through to
                // DefaultColor.
                if (value is AccousticDevice metroDevice && metroDevice.CurrentMeasurement is not null)
                {
                    if (parameter is string property)
                    {
                        if (property == "Accuracy")
                        {
                            // Checks the Live value against the display parameter set of the
                            // device's current parameter set. When the value is in tolerance, no
                            // return happens here and execution reaches the final DefaultColor.
                            if (!metroDevice.CurrentMeasurement.IsAccuracyInTol(MeasurementValueType.Live, metroDevice.CurrentParameterSet.DisplayParameterSet))
                            {
                                return ErrorColor;
                            }
                        }
                        else if (property == "Amplitude")
                        {
                            if (!metroDevice.CurrentMeasurement.IsAmplitudeInTol(MeasurementValueType.Live, metroDevice.CurrentParameterSet.DisplayParameterSet))
                            {
                                return ErrorColor;
                            }

                        }
                        else if (property == "Beat")
                        {
                            // Beat picks its brush directly. The object cast lets the two brush
                            // properties share one conditional type.
                            return !metroDevice.CurrentMeasurement.IsBeatErrorInTol(MeasurementValueType.Live, metroDevice.CurrentParameterSet.DisplayParameterSet)
                                ? ErrorColor
                                : (object)DefaultColor;
                        }
                    }
                }
            }
            catch
            {
                // to swallow the case there is no measurement for this device at all
            }

            // Reached for every in-tolerance case, for an unknown parameter and after any
            // exception swallowed above.
            return DefaultColor;
        }



        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
