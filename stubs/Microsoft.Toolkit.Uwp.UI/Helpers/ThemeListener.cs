// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI): ThemeListener, as
// MeasurementPlot subscribes to its ThemeChanged event. It watches no system theme, so the event is
// never raised.
namespace Microsoft.Toolkit.Uwp.UI.Helpers
{
    public delegate void ThemeChangedEvent(ThemeListener sender);

    public sealed class ThemeListener
    {
        public event ThemeChangedEvent ThemeChanged;
    }
}
