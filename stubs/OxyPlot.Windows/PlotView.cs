// Stand-in for OxyPlot.Windows: PlotView, the element MeasurementPlot names Plot. It renders nothing.
using Windows.UI.Xaml.Controls;

namespace OxyPlot.Windows
{
    public class PlotView : Control
    {
    }
}
