/*
 * Passes the three given measurements to the page's view model, whose properties the page's
 * bindings display for printing.
 */
using OneOf.Core.Models;
using Windows.UI.Xaml.Controls;

namespace OneOf.Views.Printing
{
    public sealed partial class H0H24Print : Page
    {
        public H0H24Print(Measurement h0, Measurement h24, Measurement result)
        {
            // Must run first, because it creates the XAML-declared ViewModel that the following
            // assignments use.
            InitializeComponent();
            ViewModel.H0Measurement = h0;
            ViewModel.H24Measurement = h24;
            ViewModel.ResultMeasurement = result;
        }
    }
}
