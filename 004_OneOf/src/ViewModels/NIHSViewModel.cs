/*
 * Checks a timekeeping test and shares the verdict through export and printing. A caller fills
 * RawMeasurements and then calls CreateIschronism, which builds the isochronism comparisons and
 * sets the three validity flags. ExportAsCsv and Print only read that state, so they reflect the
 * last CreateIschronism call. Export asks for a target file, writes semicolon-separated sections
 * ending with the overall OK or KO, and reports progress and outcome through messenger broadcasts.
 * Printing hands the raw measurements to the shell's shared print helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Xaml.Controls;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using OneOf.Views.Printing;
using InfoBarSeverity = Microsoft.UI.Xaml.Controls.InfoBarSeverity;

namespace OneOf.ViewModels
{
    public class NIHSViewModel : ObservableObject
    {
        /// <summary>
        /// These three flags are written only by CreateIschronism, and NIHSValid is always the AND
        /// of the other two.
        /// </summary>
        private bool _rawMeasurementsValid;
        private bool _isochronismsValid;
        private bool _nIHSValid;

        private Watch _watch;
        private RelayCommand _closeDetailCommand;
        private RelayCommand _printCommand;
        private AsyncRelayCommand _csvExportCommand;

        private PrintHelper _printHelper;

        /// <summary>
        /// Rebuilt from scratch on every CreateIschronism call; RawMeasurements must already hold
        /// the reference measurement at index 0.
        /// </summary>
        public ObservableCollection<IsochronismViewModel> IsochronismViewModels { get; private set; } = new ObservableCollection<IsochronismViewModel>();
        public ObservableCollection<Measurement> RawMeasurements { get; private set; } = new ObservableCollection<Measurement>();

        public NIHSViewModel()
        {

        }

        ~NIHSViewModel()
        {
            
        }

        public bool RawMeasurementsValid
        {
            get => _rawMeasurementsValid;
            set => SetProperty(ref _rawMeasurementsValid, value);
        }

        public bool IsochronismsValid
        {
            get => _isochronismsValid;
            set => SetProperty(ref _isochronismsValid, value);
        }

        public bool NIHSValid
        {
            get => _nIHSValid;
            set => SetProperty(ref _nIHSValid, value);
        }

        public Watch Watch
        {
            get => _watch;
            set => SetProperty(ref _watch, value);
        }

        /// <summary>
        /// Each command is created on first access and cached in its field, so later bindings get
        /// the same instance.
        /// </summary>
        public ICommand CloseDetailsCommand => _closeDetailCommand ?? (_closeDetailCommand = new RelayCommand(Close));

        public ICommand PrintCommand => _printCommand ?? (_printCommand = new RelayCommand(Print));

        public IAsyncRelayCommand CsvExportCommand => _csvExportCommand ?? (_csvExportCommand = new AsyncRelayCommand(ExportAsCsv));

        public void CreateIschronism()
        {
            foreach (var vm in IsochronismViewModels) vm.Cleanup();
            IsochronismViewModels.Clear();

            // Index 0 is the reference, and every later measurement is paired with it. For
            // example, three measurements give the pairs REF/M1 and REF/M2. With zero or one
            // measurement, no isochronism is created.
            for (var c = 1; c < RawMeasurements.Count; c++)
            {
                var vm = new IsochronismViewModel(RawMeasurements[0], RawMeasurements[c], "REF", "M" + c);
                IsochronismViewModels.Add(vm);
            }


            // The tolerance source is chosen for the whole collection at once. The measurement's
            // own display set is used only if every measurement has one. Otherwise the parameter
            // set's display set is used if every measurement has that. Otherwise the code falls
            // back to a freshly created isochronism default.
            if (RawMeasurements.Count > 0 && RawMeasurements.All(x => x.MeasurementsDisplayParameterSet != null))
            {
                RawMeasurementsValid =RawMeasurements.All(x => x.IsInTolerance(x.MeasurementsDisplayParameterSet));
            }
            else if (RawMeasurements.Count > 0 && RawMeasurements.All(x => x.ParameterSet?.DisplayParameterSet != null))
            {
                RawMeasurementsValid = RawMeasurements.All(x => x.IsInTolerance(x.ParameterSet.DisplayParameterSet));
            }
            else
            {
                // With an empty collection, All is vacuously true, so RawMeasurementsValid becomes
                // true.
                RawMeasurementsValid = RawMeasurements.All(x => x.IsInTolerance(DisplayParameterSet.CreateIsochronism()));
            }

            // Each pair is judged against its own parameter set's display set; with no pairs this
            // is also true.
            IsochronismsValid = IsochronismViewModels.All(x => x.Isochronism.IsInTolerance(x.Isochronism.ParameterSet.DisplayParameterSet));

            NIHSValid = RawMeasurementsValid && IsochronismsValid;
        }

        /// <summary>
        /// Returns without doing anything if the picker is cancelled and gives a null file.
        /// </summary>
        public async Task ExportAsCsv()
        {
            var picker = new FileSavePicker();
            picker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
            // ReSharper disable once CollectionNeverUpdated.Local
            picker.FileTypeChoices.Add("CSV", new List<string>() { ".csv" });
            var name = $"Accuracy2_NIHS_{(Watch != null ? Watch.Name : "Watch")}";
            picker.SuggestedFileName = name;

            var file = await picker.PickSaveFileAsync();

            if (file != null)
            {
                try
                {
                    WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState { IsBusy = true, UpperText = "BusyIndicator_Exporting_Data_Main".GetLocalized(), LowerText = "BusyIndicator_Take_Minutes".GetLocalized() });

                    await WriteFile(file);

                    WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Success".GetLocalized(), "InfoBar_Export_Data_Success_Message".GetLocalized(), InfoBarSeverity.Success, 5));
                }
                catch
                {
                    WeakReferenceMessenger.Default.Send(new InfoBarMessage("InfoBar_Warning".GetLocalized(), "InfoBar_Export_Data_Failed_Message".GetLocalized(), InfoBarSeverity.Error, 5));
                }

                // Sits outside the try/catch, so the busy indicator is cleared after both success
                // and failure.
                WeakReferenceMessenger.Default.Send(new BusyIndicatorChangeState { IsBusy = false });
            }
        }

        /// <summary>
        /// Builds the lines in memory in a fixed order: title, optional watch name, the measurement
        /// section and status, the isochronism section and status, then the overall result.
        /// </summary>
        private async Task WriteFile(StorageFile file)
        {
            var fileContent = new List<string>();

            fileContent.Add("NIHS 90-90 F");

            if (Watch != null)
            {
                fileContent.Add(Watch.Name);
            }

            fileContent.Add("Measurements");
            fileContent.Add(RawMeasurementsValid ? "OK" : "KO");

            foreach (var rawMeasurement in RawMeasurements)
            {
                var measurementName = $"{rawMeasurement.Name};{rawMeasurement.StartTime}";
                fileContent.Add(measurementName);
                var headerTitle = string.Format("Position;Accuracy;Amplitude;Beat Error;Duration");
                fileContent.Add(headerTitle);

                foreach (var om in rawMeasurement.ActiveOrientedMeasurements.OrderBy(x => x.Position))
                {
                    // Null averages are written as 0. Accuracy and beat error keep one decimal and
                    // amplitude keeps none, rounding midpoints away from zero, so 2.45 becomes 2.5
                    // and -2.45 becomes -2.5.
                    var line = $"{om.Position.GetLocalized()};{Math.Round(om.AverageAccuracy ?? 0.0, 1, MidpointRounding.AwayFromZero)};{Math.Round(om.AverageAmplitude ?? 0.0, 0, MidpointRounding.AwayFromZero)};{Math.Round(om.AverageBeatError ?? 0.0, 1, MidpointRounding.AwayFromZero)};{om.Duration}";

                    fileContent.Add(line);
                }
            }

            fileContent.Add("Isochronism");
            fileContent.Add(IsochronismsValid ? "OK" : "KO");

            foreach (var iso in IsochronismViewModels)
            {
                var measurementName = $"Position;{iso.M0Title};{iso.M1Title};ISO";
                fileContent.Add(measurementName);

                foreach (var om in iso.Isochronism.ActiveOrientedMeasurements.OrderBy(x => x.Position))
                {
                    // Each active position is looked up in both M0 and M1 with First, which throws
                    // if the position is absent. That exception is caught by the catch in
                    // ExportAsCsv and reported as a failed export.
                    var line = $"{om.Position.GetLocalized()};{Math.Round(iso.M0.OrientedMeasurements.First(x => x.Position == om.Position).AverageAccuracy ?? 0.0, 1, MidpointRounding.AwayFromZero)};{Math.Round(iso.M1.OrientedMeasurements.First(x => x.Position == om.Position).AverageAccuracy ?? 0.0, 1, MidpointRounding.AwayFromZero)};{Math.Round(om.AverageAccuracy ?? 0.0, 1, MidpointRounding.AwayFromZero)}";

                    fileContent.Add(line);
                }
            }

            fileContent.Add("Result");
            fileContent.Add(NIHSValid ? "OK" : "KO");

            // Replaces the file's content with the collected lines, one per line.
            await FileIO.WriteLinesAsync(file, fileContent);
        }

        private void Close()
        {
            NavigationService.GoBack();
        }

        private async void Print()
        {
            // Printing is skipped unless both measurements and isochronisms exist, that is, unless
            // there are at least two raw measurements.
            if (RawMeasurements.Count > 0 && IsochronismViewModels.Count > 0)
            {
                // Reset
                _printHelper = ShellPage.PrintHelper;
                // The helper is shared through ShellPage, so pages left from an earlier job are
                // cleared first to keep them out of this print.
                _printHelper.ClearPages();

                // Specify the pages to print
                var pagesToPrint = new List<Page>();

                // Only the raw measurements are passed to the print page.
                pagesToPrint.Add(new NIHSPrint(RawMeasurements));

                _printHelper.PreparePrintContent(pagesToPrint);

                // Print
                await _printHelper.ShowPrintUIAsync();
            }
        }
    }
}
