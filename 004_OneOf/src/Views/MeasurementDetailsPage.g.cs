namespace OneOf.Views
{
    public sealed partial class MeasurementDetailsPage : global::Windows.UI.Xaml.Controls.Page
    {
        public MeasurementDetailsPage()
        {
            InitializeComponent();
        }

        ~MeasurementDetailsPage()
        {
        }

        private void MeasurementDetailsPage_Loaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
        }

        private void MeasurementDetailsPage_Unloaded(object sender, global::Windows.UI.Xaml.RoutedEventArgs e)
        {
            DataContext = null;
            global::System.GC.Collect();
        }

        protected override void OnNavigatedTo(global::Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            this.ViewModel.SelectedMeasurement = e.Parameter as global::OneOf.Core.Models.Measurement;

            base.OnNavigatedTo(e);
        }
    }
}
