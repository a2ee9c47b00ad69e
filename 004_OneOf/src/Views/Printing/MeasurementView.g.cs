using Microsoft.Extensions.DependencyInjection;

namespace OneOf.Views.Printing
{
    public sealed partial class MeasurementView : global::Windows.UI.Xaml.Controls.Page
    {
        public MeasurementView()
        {
            InitializeComponent();
        }

        public OneOf.Core.Models.Measurement Measurement
        {
            get => (OneOf.Core.Models.Measurement)GetValue(MeasurementProperty);
            set => SetValue(MeasurementProperty, value);
        }

        public static readonly global::Windows.UI.Xaml.DependencyProperty MeasurementProperty =
            global::Windows.UI.Xaml.DependencyProperty.Register(nameof(Measurement), typeof(OneOf.Core.Models.Measurement), typeof(OneOf.Views.Printing.MeasurementView), new global::Windows.UI.Xaml.PropertyMetadata(null, OnMeasurementChanged));

        private async static void  OnMeasurementChanged(global::Windows.UI.Xaml.DependencyObject d, global::Windows.UI.Xaml.DependencyPropertyChangedEventArgs e)
            {
                var control = d as MeasurementView;
                if (control.NeedLoadFromFb)
                {
                    await control.LoadPoints();
                }
            }

        public bool NeedLoadFromFb
            { get; set; }

        public async global::System.Threading.Tasks.Task LoadPoints()
        {
            if(null != Measurement)
            {
                var repo = CommunityToolkit.Mvvm.DependencyInjection.Ioc.Default.GetRequiredService<OneOf.Core.Database.IMeasurementRepository>();
                var scopeFactory = CommunityToolkit.Mvvm.DependencyInjection.Ioc.Default.GetRequiredService<OneOf.Core.Database.IDbContextScopeFactory>();
                using var scope = scopeFactory.CreateReadOnly();
                foreach (var orientedMeasurement in Measurement.OrientedMeasurements)
                {
                    orientedMeasurement.Points = await repo.GetOrientedPointsAsync(Measurement, orientedMeasurement.Id);
                }
                Measurement.RecomputeDurationMetadata();
            }
        }

        public OneOf.Core.Models.Watch Watch
        {
            get => (OneOf.Core.Models.Watch)GetValue(WatchProperty);
            set => SetValue(WatchProperty, value);
        }

        public static readonly global::Windows.UI.Xaml.DependencyProperty WatchProperty =
            global::Windows.UI.Xaml.DependencyProperty.Register(nameof(Watch), typeof(OneOf.Core.Models.Watch), typeof(OneOf.Views.Printing.MeasurementView), new global::Windows.UI.Xaml.PropertyMetadata(null));
    }
}

namespace OneOf.Views.Printing
{
    partial class MeasurementView
    {
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [global::System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return;
            }
            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
