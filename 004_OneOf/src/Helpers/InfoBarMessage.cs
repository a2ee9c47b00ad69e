/*
 * Immutable bundle of title, message text and InfoBarSeverity, each set once in the constructor;
 * Duration defaults to 5 when the caller omits it.
 */
using Microsoft.UI.Xaml.Controls;

namespace OneOf.Helpers
{
    public class InfoBarMessage
    {
        public InfoBarMessage(string title, string message, InfoBarSeverity severity, int duration = 5)
        {
            Title = title;
            Message = message;
            Severity = severity;
            Duration = duration;
        }

        public string Title { get; }
        public string Message { get; }
        public InfoBarSeverity Severity { get; }

        public int Duration { get; }
    }
}
