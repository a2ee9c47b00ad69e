/*
 * Code-behind for the watch detail view that wires the command bar and the list selection to
 * handlers that open the two analysis views and print measurements. The current selection is kept
 * in SelectedMeasurements, which every handler reads. The analysis handlers fall back to all of
 * the watch's stored measurements when the selection has the wrong size. Detailed reports and
 * labels are built as XAML pages and passed to the shared print helper, while tickets are written
 * straight to a picked device. The report and ticket paths call LoadPoints first, so each
 * measurement's oriented points are fetched before they are rendered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ESC_POS_USB_NET.Printer;
using CommunicationApi;
using Windows.ApplicationModel.Core;
using Windows.Devices.Enumeration;
using Windows.Graphics.Printing;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.ViewModels;
using OneOf.Views.Printing;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Views
{
    public sealed partial class WatchesDetailControl
    {
        private readonly IDbContextScopeFactory _dbContextScopeFactory;
        private readonly IMeasurementRepository _measurementRepository;
        /// <summary>
        /// Holds a deferred cast over the list's live SelectedItems, so each enumeration reflects
        /// the selection at that moment. It stays null until the first selection change.
        /// </summary>
        private IEnumerable<Measurement> SelectedMeasurements;
        /// <summary>
        /// Taken from ShellPage on load, so every print handler here shares one helper instance.
        /// </summary>
        private PrintHelper _printHelper;

        public WatchesDetailViewModel ViewModel
        {
            get;
        }

        public WatchesDetailControl()
        {
            ViewModel = new WatchesDetailViewModel();
            _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
            _measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();
            InitializeComponent();
        }

        ~WatchesDetailControl()
        {
        }

        private async void WatchesDetailControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the label and detailed report items use the system print UI, so only they are
            // hidden. Ticket printing goes through a device picker and stays available.
            if (!PrintManager.IsSupported())
            {
                PrintLabel.Visibility = Visibility.Collapsed;
                PrintDetailedReport.Visibility = Visibility.Collapsed;
            }

            PrintDetailedReport.Click += PrintDetailedReport_Click;
            PrintLabel.Click += PrintLabel_Click;
            PrintTicket.Click += PrintTicket_Click;
            H0H24Button.Click += H0H24Button_Click;
            NIHSButton.Click += NIHSButton_Click;
            MeasurementsListView.SelectionChanged += ListView_SelectionChanged;
            _printHelper = ShellPage.PrintHelper;
            ViewModel.IsActive = true;

            // The details template is built for the first watch selected, after the list broadcast
            // it, so that watch is taken from the template's DataContext.
            if (ViewModel.SelectedWatch == null && DataContext is Watch watch)
            {
                ViewModel.SelectedWatch = watch;
                watch.StartTracking();
                await ViewModel.LoadData();
            }
        }

        private async void NIHSButton_Click(object sender, RoutedEventArgs e)
        {
            // Exactly four selected measurements are passed through as chosen. Any other count,
            // including none, falls back to the watch's full history.
            if (SelectedMeasurements != null && SelectedMeasurements.Count() == 4)
            {
                NavigationService.Navigate(typeof(NIHSControl), SelectedMeasurements);
            }
            else
            {
                using (var dbScope = _dbContextScopeFactory.CreateReadOnly())
                {
                    var measurements = await _measurementRepository.GetByWatchAsync(ViewModel.SelectedWatch);
                    // The fallback needs at least two stored measurements; with fewer, the click
                    // does nothing.
                    if (measurements.Count() >= 2)
                    {
                        // The fallback set is sorted by StartTime before navigating. The selected
                        // set is passed in its selection order.
                        NavigationService.Navigate(typeof(NIHSControl), measurements.OrderBy(x => x.StartTime));
                    }
                }
            }
        }

        private async void H0H24Button_Click(object sender, RoutedEventArgs e)
        {
            // Exactly two selected measurements go through as chosen. Otherwise the full history
            // is used, unsorted, provided it has at least two entries.
            if (SelectedMeasurements != null && SelectedMeasurements.Count() == 2)
            {
                NavigationService.Navigate(typeof(H0H24Control), SelectedMeasurements);
            }
            else
            {
                using (var dbScope = _dbContextScopeFactory.CreateReadOnly())
                {
                    var measurements = await _measurementRepository.GetByWatchAsync(ViewModel.SelectedWatch);
                    if (measurements.Count() >= 2)
                    {
                        NavigationService.Navigate(typeof(H0H24Control), measurements);
                    }
                }
            }
        }

        private async void PrintDetailedReport_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedMeasurements != null && SelectedMeasurements.Count() > 0)
            {
                // Pages from an earlier print job would otherwise stay in the shared helper.
                _printHelper.ClearPages();
                // All points are loaded before any Report is built, so every page renders
                // filled-in measurements.
                foreach (Measurement measurement in SelectedMeasurements)
                    await LoadPoints(measurement);

                var pages = new List<Page>();
                foreach (Measurement measurement in SelectedMeasurements)
                {
                    // Up to eight active oriented measurements fit on one page with both flags
                    // set. For example, a measurement with twelve of them yields two pages, one
                    // with the flags true/false and one with false/true.
                    if (measurement.ActiveOrientedMeasurements.Count() <= 8)
                        pages.Add(new Report(measurement, ViewModel.SelectedWatch, true, true));
                    else
                    {
                        pages.Add(new Report(measurement, ViewModel.SelectedWatch, true, false));
                        pages.Add(new Report(measurement, ViewModel.SelectedWatch, false, true));
                    }
                }
                    
                _printHelper.PreparePrintContent(pages);
                await _printHelper.ShowPrintUIAsync();
            }
        }

        /// <summary>
        /// Fills each oriented measurement's Points from the repository inside one read-only scope.
        /// A null measurement is ignored. Services are resolved from the IoC container on each call
        /// rather than taken from the fields.
        /// </summary>
        public async Task LoadPoints(Measurement measurement)
        {
            if (measurement != null)
            {
                var measurementRepository = Ioc.Default.GetRequiredService<IMeasurementRepository>();                
                var dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
                using (var dbScope = dbContextScopeFactory.CreateReadOnly())
                {
                    foreach (OrientedMeasurement orientedMeasurement in measurement.OrientedMeasurements)
                    {
                        // Points are fetched one oriented measurement at a time, keyed by the
                        // parent measurement and the oriented measurement's Id.
                        orientedMeasurement.Points = await measurementRepository.GetOrientedPointsAsync(measurement, orientedMeasurement.Id);
                    }
                    // Runs only after every orientation has its points, so the duration metadata
                    // is derived from the complete data.
                    measurement.RecomputeDurationMetadata();
                }
            }
        }

        private async void PrintLabel_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedMeasurements != null && SelectedMeasurements.Count() > 0)
            {
                // Each chunk returned for LabelMultiple.MeasurementByPage becomes one
                // LabelMultiple page through CreateLabelPage.
                var measurementsP = ParametersViewModel.SplitIntoArrays(SelectedMeasurements, LabelMultiple.MeasurementByPage);
                _printHelper.ClearPages();                
                _printHelper.PreparePrintContent(measurementsP.Select(CreateLabelPage));
                await _printHelper.ShowPrintUIAsync();
            }
        }

        private LabelMultiple CreateLabelPage(IEnumerable<Measurement> p)
        {
            return new LabelMultiple(p, ViewModel.SelectedWatch, true);
        }

        private async void PrintTicket_Click(object sender, RoutedEventArgs e)
        {
            if (SelectedMeasurements != null && SelectedMeasurements.Count() > 0)
            {
                DeviceInformation deviceInformation = null;

                var devicePicker = new DevicePicker();
                // Limits the picker to devices that expose the given interface class.
                devicePicker.Filter.SupportedDeviceSelectors.Add("System.Devices.InterfaceClassGuid:=\"{0ecef634-6ef0-472a-8085-5ad023ecbccd}\"");
                // The picker is anchored to the Ticket item's bounds in window coordinates, so it
                // opens next to that item.
                var buttonBounds = PrintTicket.TransformToVisual(Window.Current.Content)
                    .TransformBounds(new Windows.Foundation.Rect(0, 0, PrintTicket.ActualWidth,
                        PrintTicket.ActualHeight));
                deviceInformation = await devicePicker.PickSingleDeviceAsync(buttonBounds);
                // Printing proceeds only when a device was picked and has a name, because the
                // Printer is addressed by that name.
                if (deviceInformation != null && !string.IsNullOrEmpty(deviceInformation.Name))
                {
                    try
                    {
                        // Makes code-page encodings available to System.Text.Encoding before the
                        // printer is created.
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                        Printer printer = new Printer(deviceInformation.Name, "UTF-8");
                        // Each measurement becomes its own ticket: its points are loaded, the
                        // buffer is cleared, and the content is formatted, cut and sent.
                        foreach (Measurement measurement in SelectedMeasurements)
                        {
                            await LoadPoints(measurement);
                            // Empties the printer buffer so a ticket does not repeat content from
                            // the previous measurement.
                            printer.Clear();
                            printer.FormatMeasurement(measurement, ViewModel.SelectedWatch);
                            printer.FullPaperCut();
                            printer.PrintDocument();
                        }
                    }
                    catch (Exception ex)
                    {
                        WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Warning".GetLocalized(), ex.Message, Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error, 5));
                    }
                }
            }
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Cast is lazy, so SelectedMeasurements tracks later selection changes without this
            // handler running again.
            SelectedMeasurements = (sender as ListView).SelectedItems.Cast<Measurement>();
        }
    }
}
