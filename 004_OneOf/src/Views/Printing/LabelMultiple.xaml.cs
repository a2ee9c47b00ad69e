/*
 * Fills the five-column, two-row Labels grid with up to ten MeasurementView cells, one per
 * measurement. A Watch set on the page applies to every cell; when it is null, each cell takes the
 * watch from its own measurement's parameter set. Measurements and Watch raise PropertyChanged
 * through Set, which skips values equal to the stored one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OneOf.Core.Models;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views.Printing
{
    public sealed partial class LabelMultiple : Page
    {
        public LabelMultiple()
        {
            this.InitializeComponent();
        }

        public LabelMultiple(IEnumerable<Measurement> measurements) : this(measurements, null, false)
        {
        }

        /// <summary>
        /// needLoadFromFb: the measurements come from the database without their points, which each cell loads.
        /// </summary>
        public LabelMultiple(IEnumerable<Measurement> measurements, Watch watch, bool needLoadFromFb) : this()
        {
            NeedLoadFromFb = needLoadFromFb;
            Measurements = measurements;
            Watch = watch;
        }
        public bool NeedLoadFromFb { get; set; }
        private void LabelMultiple_Loaded(object sender, RoutedEventArgs e)
        {
            int row = 0;
            int col = 0;
            // Clearing first means a repeated run replaces the cells instead of adding duplicates.
            Labels.Children.Clear();
            for (int i = 0; i < Measurements.Count(); i++)
            {
                var watch = Watch;
                if (watch == null)
                {
                    // A measurement without a parameter set gives a null watch here.
                    watch = Measurements.ElementAt(i).ParameterSet?.Watch;
                }
                MeasurementView item = new MeasurementView
                {
                    NeedLoadFromFb = NeedLoadFromFb,
                    Measurement = Measurements.ElementAt(i),
                    Watch = watch
                };
                Labels.Children.Add(item);
                Grid.SetColumn(item, col);
                Grid.SetRow(item, row);

                // Cells fill row by row: the item at i=4 goes to column 4, row 0; col then reaches
                // 5 and wraps, so i=5 goes to column 0, row 1.
                col++;
                if (col >= 5)
                {
                    col = 0;
                    row++;
                }
                // After the tenth item row becomes 2 and the loop ends, so any further
                // measurements get no cell.
                if (row >= 2)
                {
                    break;
                }
            }
        }

        public IEnumerable<Measurement> Measurements
        {
            get => _measurements;
            set => Set(ref _measurements, value);
        }
        public Watch Watch
        {
            get => _watch;
            set => Set(ref _watch, value);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
                return;
            storage = value;
            this.OnPropertyChanged(propertyName);
        }
        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public string DateTimeToString(System.DateTime dateTime, string format)
            => dateTime.ToString(format);

        public string StringFormat(object arg, string format)
            => string.Format(format, arg);
        private IEnumerable<Measurement> _measurements;
        private Watch _watch;
        /// <summary>
        /// Equals the ten cells of the 5×2 grid; the layout loop stops by its own row and column
        /// limits.
        /// </summary>
        public static readonly int MeasurementByPage = 10;
    }
}
