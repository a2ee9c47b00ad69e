/*
 * Prints a measurement as a fixed-width table on an ESC/POS ticket printer, and converts between
 * seconds and duration text for bindings and number input. FormatMeasurement prints a header
 * block, one row per active oriented measurement, and Avg, Dev and Del summary rows. It then
 * prints the optional watch details and a tolerance footer. FormatLine and FormatLineSummary pad
 * each cell with InternalPad and switch bold on around out-of-tolerance cells, which also get a "
 * *" marker. The seconds converters share one day/hour/minute split and differ only in how they
 * show negative input and whether days appear. TimeFormatter formats with SecondsToDHMSConverter
 * and parses trailing digit groups back into seconds.
 */
using CommunicationApi.Enums;
using ESC_POS_USB_NET.Enums; // used by Ticket printer extension
using OneOf.Core.Models; // used by Ticket printer extension
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Windows.Globalization.NumberFormatting;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace OneOf.Helpers
{
    /// <summary>
    /// Column widths add up to 37 characters before the duration, which is printed unpadded at the
    /// end of each row.
    /// </summary>
    public static class TicketPrinterExtensions
    {
        /// <summary>
        /// Appended before padding, so the marker counts toward the column width. For example,
        /// "12.3" becomes "12.3 *", which is padded to 9 characters as "12.3 *   ".
        /// </summary>
        private const string SPECIAL_ADD_ON = " *";
        private const int HEADER_WIDTH = 8;
        private const int ACCURACY_WIDTH = 9;
        private const int AMPLITUDE_WIDTH = 10;
        private const int BEAT_WIDTH = 10;
        /// <summary>
        /// A null measurement prints nothing at all. A null watch only skips the watch block.
        /// </summary>
        public static void FormatMeasurement(this ESC_POS_USB_NET.Printer.Printer printer, Measurement measurement, Watch watch = null)
        {
            if (measurement is not null)
            {
                printer.Separator();
                printer.Append(measurement.StartTime.ToString("MM/dd/yyyy hh:mm:ss tt"));
                printer.Append("Duration: " + SecondsToDHMSConverter.Convert(measurement.Duration));
                printer.Append($"Measured on: {measurement.Device.SerialNumber}");
                printer.Separator();

                // The header row passes no oriented measurement, so it takes FormatLine's plain
                // branch and prints as one line without bold.
                FormatLine(printer, "", "Accuracy", "Amplitude", "BeatError", "Duration");
                printer.NewLine();
                // Only active oriented measurements are printed, sorted by Position, so the row
                // order on the ticket does not depend on the collection's order.
                foreach (OrientedMeasurement orientedMeasurement in measurement.ActiveOrientedMeasurements.OrderBy(o => o.Position))
                {
                    // A null average yields a null string, which InternalPad turns into a blank
                    // cell. The true flag prints a negative duration as "0s" instead of "∞".
                    FormatLine(printer, DevicePositionToShortPosition.Convert(orientedMeasurement.Position),
                      orientedMeasurement.AverageAccuracy?.ToString("N1"),
                      orientedMeasurement.AverageAmplitude?.ToString("N0"),
                      orientedMeasurement.AverageBeatError?.ToString("N1"),
                      SecondsToDHMSConverter.Convert(orientedMeasurement.Duration, true),
                      orientedMeasurement,
                      measurement.MeasurementsDisplayParameterSet
                      ); // device position + accuracy of every angle
                }
                printer.NewLine();
                // Each summary row checks tolerance with the matching MeasurementValueType, so an
                // average can be in tolerance while the deviation of the same quantity is flagged.
                FormatLineSummary(printer, "Avg", measurement.AverageAccuracy.ToString("N1"), measurement.AverageAmplitude.ToString("N0"),
                   measurement.AverageBeatError.ToString("N1"), SecondsToDHMSConverter.Convert(measurement.AverageDuration), measurement, MeasurementValueType.Average);

                FormatLineSummary(printer, "Dev", measurement.DeviationAccuracy.ToString("N1"), measurement.DeviationAmplitude.ToString("N0"),
                   measurement.DeviationBeatError.ToString("N1"), SecondsToDHMSConverter.Convert(measurement.DeviationDuration), measurement, MeasurementValueType.StandardDeviation);

                FormatLineSummary(printer, "Del", measurement.DeltaAccuracy.ToString("N1"), measurement.DeltaAmplitude.ToString("N0"),
                   measurement.DeltaBeatError.ToString("N1"), SecondsToDHMSConverter.Convert(measurement.DeltaDuration), measurement, MeasurementValueType.Delta);
                printer.Separator();

                if (watch is not null)
                {
                    // Each Append prints one field per line, in this fixed order.
                    printer.Append(watch.Name);
                    printer.Append(watch.Reference);
                    printer.Append(watch.Caliber);
                    printer.Append(watch.Series);
                    printer.Append(watch.Type);
                    printer.Append(watch.Brand);
                    printer.Separator();
                }

                printer.NewLine(); // lines to get blank lines before the paper cuts off
                printer.NewLine();
                printer.NewLine();
                printer.NewLine();

                // Both branches print the same first line. Only the out-of-tolerance branch adds
                // the bold, right-aligned legend explaining the " *" marker.
                if (measurement.IsInTolerance(measurement.MeasurementsDisplayParameterSet))
                {
                    printer.Append("Accuracy2");
                }
                else
                {
                    printer.Append("Accuracy2");// for some reason on out of tol printer uses the first line of a non special append is a larger size, passing this is to avoid having a * = out of tol on top of the asks
                                                //meaning the 3 lines of the out of tol match each other
                    printer.TurnOnSpecialCase();
                    // The alignment is set back to left afterwards, so later output is not
                    // right-aligned.
                    printer.AlignRight();
                    printer.Append("* = Out of tol");
                    printer.AlignLeft();
                    printer.TurnOffSpecialCase();
                }
            }
        }

        /// <summary>
        /// Bold is the only way "special" cells are highlighted, so changing this pair changes
        /// every highlighted header and cell.
        /// </summary>
        private static void TurnOnSpecialCase(this ESC_POS_USB_NET.Printer.Printer printer)
        {
            printer.BoldMode(PrinterModeState.On);
        }

        private static void TurnOffSpecialCase(this ESC_POS_USB_NET.Printer.Printer printer)
        {
            printer.BoldMode(PrinterModeState.Off);
        }

        /// <summary>
        /// With an oriented measurement, each cell is written with AppendWithoutLf so its bold
        /// state can differ from its neighbours. The final Append of the duration ends the row.
        /// Without one, the whole row is built as a single string and printed without highlighting.
        /// </summary>
        private static void FormatLine(this ESC_POS_USB_NET.Printer.Printer printer, string header, string accuracy, string amplitude, string BeatError, string Duration = null, OrientedMeasurement om = null, MeasurementsDisplayParameterSet mdps = null)
        {
            if (om is not null)
            {
                // The row header is bold when any of its quantities is out of tolerance, so a
                // flagged row stands out even before its cells.
                if (om.IsAnyOutOfTol(mdps))
                {
                    printer.TurnOnSpecialCase();
                }
                printer.AppendWithoutLf(InternalPad(HEADER_WIDTH, header));
                // Bold is switched off after every cell, whether or not it was switched on, so it
                // never carries into the next column.
                printer.TurnOffSpecialCase();

                if (!om.IsInTolerance(OrientedMeasurementValueType.Accuracy, mdps))
                {
                    printer.TurnOnSpecialCase();
                    accuracy += SPECIAL_ADD_ON;
                }
                printer.AppendWithoutLf(InternalPad(ACCURACY_WIDTH, accuracy));
                printer.TurnOffSpecialCase();

                if (!om.IsInTolerance(OrientedMeasurementValueType.Amplitude, mdps))
                {
                    printer.TurnOnSpecialCase();
                    amplitude += SPECIAL_ADD_ON;
                }
                printer.AppendWithoutLf(InternalPad(AMPLITUDE_WIDTH, amplitude));
                printer.TurnOffSpecialCase();

                if (!om.IsInTolerance(OrientedMeasurementValueType.BeatError, mdps))
                {
                    printer.TurnOnSpecialCase();
                    BeatError += SPECIAL_ADD_ON;
                }
                printer.AppendWithoutLf(InternalPad(BEAT_WIDTH, BeatError));
                printer.TurnOffSpecialCase();

                printer.Append(Duration);
            }
            else
            {
                // The header row passes "Duration" and takes the second branch. Callers that omit
                // the duration get a row of only the four padded columns.
                if (Duration is null)
                {
                    printer.Append($"{InternalPad(HEADER_WIDTH, header)}{InternalPad(ACCURACY_WIDTH, accuracy)}{InternalPad(AMPLITUDE_WIDTH, amplitude)}{InternalPad(BEAT_WIDTH, BeatError)}");

                }
                else
                {
                    printer.Append($"{InternalPad(HEADER_WIDTH, header)}{InternalPad(ACCURACY_WIDTH, accuracy)}{InternalPad(AMPLITUDE_WIDTH, amplitude)}{InternalPad(BEAT_WIDTH, BeatError)}{Duration}");
                }
            }
        }

        /// <summary>
        /// Mirrors FormatLine's highlighted branch, but tests tolerance on the whole measurement
        /// for the given value type instead of on one oriented measurement. Each check is evaluated
        /// once for the header and again for its own cell.
        /// </summary>
        private static void FormatLineSummary(this ESC_POS_USB_NET.Printer.Printer printer, string header, string accuracy, string amplitude, string BeatError, string Duration, Measurement meas, MeasurementValueType type)
        {
            if(!meas.IsAccuracyInTol(type, meas.MeasurementsDisplayParameterSet) || !meas.IsAmplitudeInTol(type,meas.MeasurementsDisplayParameterSet) ||!meas.IsBeatErrorInTol(type,meas.MeasurementsDisplayParameterSet))
            {
                printer.TurnOnSpecialCase();
            }
            printer.AppendWithoutLf(InternalPad(HEADER_WIDTH, header));
            printer.TurnOffSpecialCase();
 
            if (!meas.IsAccuracyInTol(type, meas.MeasurementsDisplayParameterSet))
            {
                printer.TurnOnSpecialCase();
                accuracy += SPECIAL_ADD_ON;
            }
            printer.AppendWithoutLf(InternalPad(ACCURACY_WIDTH, accuracy));
            printer.TurnOffSpecialCase();

            if (!meas.IsAmplitudeInTol(type, meas.MeasurementsDisplayParameterSet))
            {
                printer.TurnOnSpecialCase();
                amplitude += SPECIAL_ADD_ON;
            }
            printer.AppendWithoutLf(InternalPad(AMPLITUDE_WIDTH, amplitude));
            printer.TurnOffSpecialCase();

            if (!meas.IsBeatErrorInTol(type, meas.MeasurementsDisplayParameterSet))
            {
                printer.TurnOnSpecialCase();
                BeatError += SPECIAL_ADD_ON;
            }
            printer.AppendWithoutLf(InternalPad(BEAT_WIDTH,BeatError));
            printer.TurnOffSpecialCase();

            printer.Append(Duration);
        }


        /// <summary>
        /// Pad a string with spaces to a total length.
        /// </summary>
        /// <param name="totalWidth">Total length of padded string.</param>
        /// <param name="value">String to pad.</param>
        private static string InternalPad(int totalWidth, string value)
        {
            // A null value becomes a blank cell of full width. For example, InternalPad(9, null)
            // gives nine spaces. PadRight never truncates, so a value longer than its width pushes
            // the later columns to the right.
            if (value is null)
                return string.Empty.PadRight(totalWidth);

            return value.PadRight(totalWidth);
        }
    }

    /// <summary>
    /// Converts seconds into a DHMS string with a value of "1d 10h 20m 10s" or "∞" when seconds is below 0.
    /// </summary>
    public class SecondsToDHMSConverter : IValueConverter
    {
        /// <summary>
        /// Only strings that parse as long and boxed ints are converted. Any other type, such as a
        /// boxed long or double, and any unparsable string all show "0s".
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string stringValue)
            {
                if (long.TryParse(stringValue, out long longValue))
                {
                    return Convert(longValue, setZeroIfNegative: false);
                }
            }
            else if (value is int intValue)
            {
                return Convert(intValue, false);
            }

            return Convert(0, false);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value;
        }

        /// <summary>
        /// Each unit is the total divided by its size, reduced modulo the next unit up. For
        /// example, 123456 gives day 1, hour 34 % 24 = 10, minute 2057 % 60 = 17 and second 36, so
        /// "1d 10h 17m 36s". Leading zero units are dropped, but inner ones stay: 3600 gives "1h 0m
        /// 0s".
        /// </summary>
        public static string Convert(long seconds, bool setZeroIfNegative = false)
        {
            // This check must come before the "∞" case; otherwise the flag would have no effect.
            if (setZeroIfNegative && seconds < 0)
                return "0s";

            if (seconds < 0)
                return "∞";

            var day = seconds / (24 * 60 * 60);
            var hour = (seconds / (60 * 60)) % 24;
            var minute = (seconds / 60) % 60;
            seconds = seconds % 60;

            if (day != 0)
                return $"{day}d {hour}h {minute}m {seconds}s";

            if (hour != 0)
                return $"{hour}h {minute}m {seconds}s";

            if (minute != 0)
                return $"{minute}m {seconds}s";


            return $"{seconds}s";
        }
    }

    /// <summary>
    /// Same conversion as SecondsToDHMSConverter with setZeroIfNegative set to true: negative
    /// values show "0s" instead of "∞".
    /// </summary>
    public class NegativeSecondsToDHMSConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string stringValue)
            {
                if (long.TryParse(stringValue, out long longValue))
                {
                    return Convert(longValue);
                }
            }
            else if (value is int intValue)
            {
                return Convert(intValue);
            }

            return Convert(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value;
        }

        public static string Convert(long seconds)
        {
            if (seconds < 0)
                return "0s";

            var day = seconds / (24 * 60 * 60);
            var hour = (seconds / (60 * 60)) % 24;
            var minute = (seconds / 60) % 60;
            seconds = seconds % 60;

            if (day != 0)
                return $"{day}d {hour}h {minute}m {seconds}s";

            if (hour != 0)
                return $"{hour}h {minute}m {seconds}s";

            if (minute != 0)
                return $"{minute}m {seconds}s";


            return $"{seconds}s";
        }
    }

    /// <summary>
    /// Converts seconds into a HHMMSS string with a value of "12:20:10" or "∞" when seconds is below 0.
    /// </summary>
    public class SecondsToHHMMSSConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string stringValue)
            {
                if (long.TryParse(stringValue, out long longValue))
                {
                    return Convert(longValue);
                }
            }
            else if (value is int intValue)
            {
                return Convert(intValue);
            }

            return Convert(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value;
        }

        /// <summary>
        /// There is no day field, so hours wrap at 24. For example, 90000 seconds is 25 hours and
        /// prints "01:00:00". The three format specifiers all give two digits with a leading zero.
        /// </summary>
        public static string Convert(long seconds)
        {
            if (seconds < 0)
                return "∞";

            var hour = (seconds / (60 * 60)) % 24;
            var minute = (seconds / 60) % 60;
            seconds = seconds % 60;

            return $"{hour:D2}:{minute:00}:{seconds:d2}";
        }

    }

    public class NegativeSecondsToHHMMSSConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is string stringValue)
            {
                if (long.TryParse(stringValue, out long longValue))
                {
                    return Convert(longValue);
                }
            }
            else if (value is int intValue)
            {
                return Convert(intValue);
            }

            return Convert(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value;
        }

        /// <summary>
        /// Negative input shows as a zero time rather than "∞". Otherwise the result is identical
        /// to SecondsToHHMMSSConverter.
        /// </summary>
        public static string Convert(long seconds)
        {
            if (seconds < 0)
                return "00:00:00";

            var hour = (seconds / (60 * 60)) % 24;
            var minute = (seconds / 60) % 60;
            seconds = seconds % 60;

            return $"{hour:D2}:{minute:00}:{seconds:d2}";
        }

    }


    /// <summary>
    /// Implements the WinRT number formatter and parser interfaces, so a control that accepts them
    /// can display a number of seconds as a duration and read typed durations back.
    /// </summary>
    public class TimeFormatter : INumberFormatter2, INumberParser
    {
        public string FormatInt(long value)
        {
            return SecondsToDHMSConverter.Convert(value, setZeroIfNegative: false);
        }

        public string FormatUInt(ulong value)
        {
            return SecondsToDHMSConverter.Convert((long)value, setZeroIfNegative: false);
        }

        /// <summary>
        /// The cast truncates toward zero, so 59.9 shows "59s" and -0.5 shows "0s", while -1.0
        /// shows "∞".
        /// </summary>
        public string FormatDouble(double value)
        {
            return SecondsToDHMSConverter.Convert((long)value, setZeroIfNegative: false);
        }

        /// <summary>
        /// Matches runs of digits only, so signs, decimal points and unit letters all act as
        /// separators.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex numbersRegex = new Regex("\\d+", RegexOptions.Compiled);

        /// <summary>
        /// Reads the digit groups from the end: the last is seconds, then minutes, hours and days.
        /// Groups before the last four are ignored. For example, "1d 2h 3m 4s" gives 4 + 3·60 +
        /// 2·3600 + 1·86400 = 93784, matching what FormatInt printed, and "1:30" gives 90. Text
        /// with no digits gives 0, not null.
        /// </summary>
        public long? ParseInt(string text)
        {
            var result = numbersRegex.Matches(text);
            int count = result.Count();
            long lastValue = 0;

            if (count == 0)
            {
                return 0;
            }

            try
            {
                // This is always true here, because the zero-match case has already returned.
                if (count >= 1)
                {
                    // Both long.Parse on a digit run that is too long and the checked arithmetic
                    // throw OverflowException, which is turned into a null result.
                    lastValue = checked(lastValue + long.Parse(result[count - 1].Value));
                }

                if (count >= 2)
                {
                    lastValue = checked(lastValue + long.Parse(result[count - 2].Value) * 60);
                }

                if (count >= 3)
                {
                    lastValue = checked(lastValue + long.Parse(result[count - 3].Value) * 60 * 60);
                }

                if (count >= 4)
                {
                    lastValue = checked(lastValue + long.Parse(result[count - 4].Value) * 60 * 60 * 24);
                }
            }
            catch (OverflowException)
            {
                return null;
            }


            return lastValue;
        }

        public ulong? ParseUInt(string text)
        {
            // ParseInt only returns non-negative values or null, so the cast keeps the number, and
            // null stays null.
            return (ulong?)ParseInt(text);
        }

        public double? ParseDouble(string text)
        {
            // Uses the same integer parsing, so fractional seconds typed in the text are split
            // into separate digit groups rather than read as decimals.
            return (double?)ParseInt(text);
        }
    }
}
