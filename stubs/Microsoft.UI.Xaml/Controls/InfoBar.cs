// Stand-in for WinUI 2 (Microsoft.UI.Xaml): InfoBar as the shell fills it (title, message, severity,
// open state).
using Windows.UI.Xaml.Controls;

namespace Microsoft.UI.Xaml.Controls
{
    public class InfoBar : Control
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public InfoBarSeverity Severity { get; set; }

        public bool IsOpen { get; set; }
    }
}
