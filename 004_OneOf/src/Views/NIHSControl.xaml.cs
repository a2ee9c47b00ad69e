/*
 * Receives a sequence of measurements on navigation, copies them into the page's view model, sets
 * its watch and builds its isochronism data.
 */
using System.Collections.Generic;
using OneOf.Core.Models;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using System.Linq;

namespace OneOf.Views
{
    public sealed partial class NIHSControl : Page
    {
        public NIHSControl()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var measurements = e.Parameter as IEnumerable<Measurement>;
            foreach (var measurement in measurements)
            {
                ViewModel.RawMeasurements.Add(measurement);
            }

            // First() needs at least one measurement, and the watch is taken from the first one.
            ViewModel.Watch = measurements.First().Watch;
            ViewModel.CreateIschronism();

            base.OnNavigatedTo(e);
        }
    }
}
