/*
 * Formats whole and fractional numbers as degree text and parses that text back, through the
 * Windows number formatting interfaces. Parsing accepts input with or without a trailing degree
 * sign, so both "30°" and "30" give 30; anything else gives null.
 */
using System;
using Windows.Globalization.NumberFormatting;

namespace OneOf.Helpers
{
    public class AngleFormatter : INumberFormatter2, INumberParser
    {
        public string FormatInt(long value)
        {
            return $"{value}°";
        }

        public string FormatUInt(ulong value)
        {
            return $"{value}°";
        }

        public string FormatDouble(double value)
        {
            // F0 rounds to a whole degree in the current culture, e.g. 12.6 becomes "13°".
            return $"{value:F0}°";
        }

        public long? ParseInt(string text)
        {
            // Only the sign is cut off; TryParse then applies the current culture and, for
            // integers, allows leading or trailing white space.
            if(text.EndsWith("°"))
            {
                if(long.TryParse(text.Substring(0, text.Length - 1), out long result))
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
            if (text.EndsWith("°"))
            {
                if (ulong.TryParse(text.Substring(0, text.Length - 1), out ulong result))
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
            if (text.EndsWith("°"))
            {
                // A trailing sign with an unparseable number returns null at once rather than
                // falling through to the plain parse.
                if (double.TryParse(text.Substring(0, text.Length - 1), out double result))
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
