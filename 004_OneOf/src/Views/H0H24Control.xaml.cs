/*
 * Turns the sequence of measurements passed in on navigation into a result: the earliest by
 * StartTime becomes the H0 measurement and the latest the H24 one, and then the view model
 * calculates. When the page loads, it hooks the "all" toggle and the two accuracy range selectors.
 * While a selector thumb is dragged, vertical scrolling of ForegroundElement is switched off and
 * then back on.
 */
using System.Collections.Generic;
using System.Linq;
using OneOf.Core.Models;
using OneOf.ViewModels;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views
{
    public sealed partial class H0H24Control : Page
    {
        public H0H24Control()
        {
            InitializeComponent();
        }

        private async void DisplayParametersDetailControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void DisplayParametersDetailControl_Loaded(object sender, RoutedEventArgs e)
        {
            ToggleButtonAll.Click += ToggleButton_Click;
            AccuracyHorizontalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AccuracyHorizontalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AccuracyVerticalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AccuracyVerticalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
        }

        private void RangeSelector_ThumbDragStarted(object sender, DragStartedEventArgs e)
        {
            ForegroundElement.VerticalScrollMode = ScrollMode.Disabled;
        }

        private void RangeSelector_ThumbDragCompleted(object sender, DragCompletedEventArgs e)
        {
            ForegroundElement.VerticalScrollMode = ScrollMode.Enabled;
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // An unset (null) IsChecked counts as false.
            ViewModel.UpdateAllOrientations(((ToggleButton) sender).IsChecked.GetValueOrDefault());
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var measurements = e.Parameter as IEnumerable<Measurement>;

            // With one measurement, H0 and H24 are the same item. An empty sequence makes First
            // and Last throw.
            ViewModel.H0Measurement = measurements.OrderBy(x => x.StartTime).First();
            ViewModel.H24Measurement = measurements.OrderBy(x => x.StartTime).Last();

            // Runs only after both measurements are assigned, since the calculation uses the pair.
            ViewModel.CalculateResult();
            base.OnNavigatedTo(e);
        }
    }
}
