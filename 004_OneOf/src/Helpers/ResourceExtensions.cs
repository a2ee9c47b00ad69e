/*
 * Reads the app's localized strings (Strings/<language>/Resources.resw). An enum value is read
 * under "<EnumType>_<Value>", e.g. DevicePosition_DialUp. A missing key gives an empty string.
 */
using System;
using Windows.ApplicationModel.Resources;

namespace OneOf.Helpers
{
    public static class ResourceExtensions
    {
        private static ResourceLoader _resourceLoader;

        public static string GetLocalized(this string resourceKey)
        {
            // Without a Windows host (the tests) there are no app resources: the key stands for the text
            if (!OperatingSystem.IsWindows())
                return resourceKey;
            // View-independent, so services may call it from any thread.
            _resourceLoader ??= ResourceLoader.GetForViewIndependentUse();
            return _resourceLoader.GetString(resourceKey);
        }

        public static string GetLocalized(this Enum value)
        {
            return $"{value.GetType().Name}_{value}".GetLocalized();
        }
    }
}
