// Stand-in for WinUI 2 (Microsoft.UI.Xaml): the InfoBarSeverity values the app's messages carry.
namespace Microsoft.UI.Xaml.Controls
{
    public enum InfoBarSeverity
    {
        Informational,
        Success,
        Warning,
        Error
    }
}
