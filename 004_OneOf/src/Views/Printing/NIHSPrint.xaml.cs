/*
 * Copies the given measurements into the page's view model, takes the watch from the first one,
 * then builds the isochronism results.
 */
using OneOf.Core.Models;
using OneOf.ViewModels;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views.Printing
{
    public sealed partial class NIHSPrint : Page
    {
        public NIHSPrint(IEnumerable<Measurement> measurements)
        {
            this.InitializeComponent();
            foreach (var m in measurements)
            {
                ViewModel.RawMeasurements.Add(m);
            }
            // An empty sequence makes First throw.
            ViewModel.Watch = measurements.First().Watch;
            ViewModel.CreateIschronism();
        }
    }
}
