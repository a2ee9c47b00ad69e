/*
 * Printed report of one measurement: the watch and measurement header, the clocking table of its
 * oriented measurements and the detail page with its radar chart and history plots. A measurement with
 * many orientations is printed on two pages, one with the table and one with the details.
 */
using OneOf.Core.Models;
using Windows.UI.Xaml.Controls;

namespace OneOf.Views.Printing
{
    public sealed partial class Report : Page
    {
        /// <summary>
        /// Without a watch, the measurement's own watch is shown.
        /// </summary>
        public Report(Measurement measurement, Watch watch = null, bool showClocking = true, bool showDetailPage = true)
        {
            Measurement = measurement;
            Watch = watch ?? measurement?.Watch;
            ShowClocking = showClocking;
            ShowDetailPage = showDetailPage;
            InitializeComponent();
        }

        public Measurement Measurement { get; set; }

        public Watch Watch { get; set; }

        public bool ShowClocking { get; }

        public bool ShowDetailPage { get; }
    }
}
