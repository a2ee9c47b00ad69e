/*
 * Formats numbers as degrees per second and parses them back, following the same pattern as the
 * angle formatter but with the five-character "°/sec" suffix. Parsing takes text with or without
 * the suffix, e.g. "90°/sec" and "90" both give 90, and returns null when the number part fails.
 */
using System;
using Windows.Globalization.NumberFormatting;

namespace OneOf.Helpers
{
    public class AngularSpeedFormatter : INumberFormatter2, INumberParser
    {
        public string FormatInt(long value)
        {
            return $"{value}°/sec";
        }

        public string FormatUInt(ulong value)
        {
            return $"{value}°/sec";
        }

        public string FormatDouble(double value)
        {
            // Rounds to whole units, e.g. 7.6 formats as "8°/sec".
            return $"{value:F0}°/sec";
        }

        public long? ParseInt(string text)
        {
            if(text.EndsWith("°/sec"))
            {
                // Cutting five characters removes exactly "°/sec", e.g. "90°/sec" leaves "90".
                if(long.TryParse(text.Substring(0, text.Length - 5), out long result))
                {
                    return result;
                }
                return null;
            }
            if(long.TryParse(text, out long result2))
            {
                return result2;
            }
            return null;
        }

        public ulong? ParseUInt(string text)
        {
            if (text.EndsWith("°/sec"))
            {
                // Negative text such as "-5°/sec" fails ulong parsing and gives null.
                if (ulong.TryParse(text.Substring(0, text.Length - 5), out ulong result))
                {
                    return result;
                }
                return null;
            }
            if (ulong.TryParse(text, out ulong result2))
            {
                return result2;
            }
            return null;
        }
        public double? ParseDouble(string text)
        {
            if (text.EndsWith("°/sec"))
            {
                if (double.TryParse(text.Substring(0, text.Length - 5), out double result))
                {
                    return result;
                }
                return null;
            }
            if (double.TryParse(text, out double result2))
            {
                return result2;
            }
            return null;
        }
    }
}
