/*
 * Named access to strings of Strings/<language>/Resources.resw, for the callers that read them as
 * properties.
 */
using OneOf.Helpers;

namespace OneOf.Strings
{
    public static class Resources
    {
        public static string RestartApplicationToAppliedChanges => "RestartApplicationToAppliedChanges".GetLocalized();

        public static string Restart => "Restart".GetLocalized();

        public static string Cancel => "Cancel".GetLocalized();
    }
}
