/*
 * Formats magnetic field values with a unit label and parses labelled text back to a number.
 * Fractional values read the preferred unit from the settings service in the shared service
 * container on each call, defaulting to millitesla; whole values always say mT. Parsing strips a
 * known label and returns the number as written, with no conversion between units.
 */
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Core.Helpers;
using OneOf.Core.Services;
using System;
using Windows.Globalization.NumberFormatting;

namespace OneOf.Helpers
{
    public class TeslaFormatter : INumberFormatter2, INumberParser
    {
        public string FormatInt(long value)
        {
            return $"{value} mT";
        }

        public string FormatUInt(ulong value)
        {
            return $"{value} mT";
        }

        public string FormatDouble(double value)
        {
            // Resolved per call, so a unit change in settings shows up on the next format without
            // recreating this formatter; this throws if the service is not registered.
            var settings = Ioc.Default.GetRequiredService<ISettingsService>();
            var prefMagnUnit = settings.GetOr<MagneticUnit>(SettingsItems.MagneticUnit, MagneticUnit.mTesla);
            switch (prefMagnUnit)
            {
                case MagneticUnit.mTesla:
                    // n1 gives one decimal with group separators in the current culture, e.g.
                    // 1234.56 shows as "1,234.6 mT" in English (US).
                    return $"{value:n1} mT";
                case MagneticUnit.Gauss:
                    return $"{value:n1} Gs";
                case MagneticUnit.Ampere_Meter:
                    return $"{value:n1} A/m";
                // Any other enum value falls back to the millitesla label.
                default:
                    return $"{value:n1} mT";
            }
        }

        public long? ParseInt(string text)
        {
            if (text.EndsWith(" mT"))
            {
                if (long.TryParse(text.Substring(0, text.Length - 3), out long result))
                {
                    return result;
                }
                return null;
            }
            if (long.TryParse(text, out long result2))
            {
                return result2;
            }
            return null;
        }

        public ulong? ParseUInt(string text)
        {
            if (text.EndsWith(" mT"))
            {
                if (ulong.TryParse(text.Substring(0, text.Length - 3), out ulong result))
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
            // " mT" and " Gs" are both three characters long, so one cut serves both; " A/m" needs
            // four.
            if (text.EndsWith(" mT") || text.EndsWith(" Gs"))
            {
                if (double.TryParse(text.Substring(0, text.Length - 3), out double result))
                {
                    return result;
                }
                return null;
            }
            if (text.EndsWith(" A/m"))
            {
                if (double.TryParse(text.Substring(0, text.Length - 4), out double result2))
                {
                    return result2;
                }
                return null;
            }
            if (double.TryParse(text, out double result3))
            {
                return result3;
            }
            return null;


        }
    }
}
