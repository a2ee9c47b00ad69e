/*
 * Turns a start (H0) and a 24-hour (H24) measurement into a combined isochronism result and
 * exposes it to a view for display, position filtering and printing. CalculateResult must run
 * after H0Measurement and H24Measurement are set, because every Show* property reads the
 * orientation display list of ResultMeasurement. Each Show* setter goes through
 * SetOrientationProperty, which writes one flag of that list and raises change notices for the
 * property and for ShowAll. Commands are created on first read and cached, and Print hands a
 * single report page to the shell's shared print helper.
 */
using CommunicationApi.Enums;

using Microsoft.Graphics.Canvas;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using OneOf.Views.Printing;

using System;
using System.Collections.Generic;
using System.Windows.Input;

using Windows.UI.Xaml.Controls;

namespace OneOf.ViewModels
{
    public class H0H24ViewModel : ObservableObject
    {
        #region Member Attributes

        private bool _forceLiveDisplay = false;
        private RelayCommand _closeDetailCommand = null;
        private RelayCommand _updateCommand = null;
        private RelayCommand _printCommand = null;
        /// <summary>
        /// Holds the shell's print helper once Print has run; the helper is shared and is not
        /// created here.
        /// </summary>
        private PrintHelper _printHelper;

        #endregion

        #region Constructors & Destructors

        public H0H24ViewModel() { }
        ~H0H24ViewModel() { }

        #endregion

        #region Observable Properties

        /// <summary>
        /// Inputs set by the caller before CalculateResult; Print also requires both to be
        /// non-null.
        /// </summary>
        public Measurement H0Measurement { get; set; }
        public Measurement H24Measurement { get; set; }
        /// <summary>
        /// Replaced as a whole by CalculateResult and raises no change notification, so the view
        /// must read it after that call; the Show* getters dereference it directly.
        /// </summary>
        public Measurement ResultMeasurement { get; set; }
        public bool ForceLiveDisplay { get => _forceLiveDisplay; set => SetProperty(ref _forceLiveDisplay, value); }
        public bool ShowDialUp 
        { 
            // Each Show* getter reads one flag of the result's orientation display list and falls
            // back to false when the parameter set or display parameter set is null. The setter
            // routes through SetOrientationProperty, where CallerMemberName supplies "ShowDialUp"
            // as the property to notify.
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.DialUp] ?? false;
            set => SetOrientationProperty(DisplayOrientation.DialUp, value);
        }
        public bool ShowDialDown
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.DialDown] ?? false;
            set => SetOrientationProperty(DisplayOrientation.DialDown, value);
        }
        public bool ShowTwelveUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUp] ?? false;
            set => SetOrientationProperty(DisplayOrientation.TwelveUp, value);

        }
        public bool ShowThreeUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.ThreeUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.ThreeUp, value);
        }
        public bool ShowSixUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.SixUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.SixUp, value);
        }
        public bool ShowNineUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.NineUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.NineUp, value);
        }
        public bool ShowNotStandard
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.NotStandard] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.NotStandard, value);
        }
        public bool ShowSevenThirtyUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.SevenThirtyUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.SevenThirtyUp, value);
        }
        public bool ShowFourThirtyUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.FourThirtyUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.FourThirtyUp, value);
        }
        public bool ShowOneThirtyUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.OneThirtyUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.OneThirtyUp, value);
        }
        public bool ShowTenThirtyUp
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.TenThirtyUp] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.TenThirtyUp, value);
        }
        /// <summary>
        /// From here on the property name and the DisplayOrientation member differ (ShowNineUp45
        /// reads NineSeventeenUp), which matters for the bulk notification in
        /// SetOrientationProperty.
        /// </summary>
        public bool ShowNineUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.NineUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.NineUp45, value);
        }
        public bool ShowSixUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.SixUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.SixUp45, value);
        }
        public bool ShowSixUpMinus45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.SixUpMinus45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.SixUpMinus45, value);
        }
        public bool ShowThreeUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.ThreeUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.ThreeUp45, value);
        }
        public bool ShowTwelveUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.TwelveUp45, value);
        }
        public bool ShowTwelveUpMinus45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUpMinus45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.TwelveUpMinus45, value);
        }
        public bool ShowSevenThirtyUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.SevenThirtyUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.SevenThirtyUp45, value);
        }
        public bool ShowFourThirtyUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.FourThirtyUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.FourThirtyUp45, value);
        }
        public bool ShowOneThirtyUp45
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.OneThirtyUp45] ?? false; 
            set => SetOrientationProperty(DisplayOrientation.OneThirtyUp45, value);
        }
        public bool ShowTenThirtyUp45 
        {
            get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[DisplayOrientation.TenThirtyUp45] ?? false;
            set => SetOrientationProperty(DisplayOrientation.TenThirtyUp45, value);
        }
        /// <summary>
        /// True when the IsAll extension reports the full selection. It has no setter, so the view
        /// changes it through UpdateAllOrientations, and it is renotified after every orientation
        /// change.
        /// </summary>
        public bool ShowAll { get => ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList.IsAll() ?? false; }

        /// <summary>
        /// Entry point for a select-all control, since ShowAll has no setter; it writes through the
        /// All key.
        /// </summary>
        public void UpdateAllOrientations(bool value) => SetOrientationProperty(DisplayOrientation.All, value, nameof(ShowAll));
        private void SetOrientationProperty(DisplayOrientation orientation, bool value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // return immediately if there is no display list, or if a single orientation keeps its value
            var oldValue = ResultMeasurement.ParameterSet?.DisplayParameterSet?.OrientationDisplayList[orientation];
            // A null old value means the result has no display parameter set, so nothing is
            // written. All skips the equality check, so a repeated select-all or clear-all still
            // rewrites and renotifies every position.
            if (oldValue == null || (orientation != DisplayOrientation.All && oldValue == value)) return;

            ResultMeasurement.ParameterSet.DisplayParameterSet.OrientationDisplayList[orientation] = value;

            // When "ALL" changes, iterate over the bitmask items, and update each individual value
            if (orientation == DisplayOrientation.All)
            {
                if (!value)
                {
                    // After false is written through the All key, Clear empties the list so no
                    // single position stays enabled; for true, the indexer write alone is relied
                    // on.
                    ResultMeasurement.ParameterSet.DisplayParameterSet.OrientationDisplayList.Clear();
                }

                // Notify the view about every single position
                foreach (var orientationKey in EnumUtils.Values<DevicePosition>())
                {
                    // Names are built from DevicePosition members, e.g. DialUp gives "ShowDialUp";
                    // a Show* property only refreshes here if its name equals "Show" plus such a
                    // member name.
                    OnPropertyChanged($"Show{orientationKey}");
                }
            }
            else
            {
                // propertyName is the calling setter's name from CallerMemberName, e.g.
                // "ShowSixUp" when that setter ran.
                OnPropertyChanged(propertyName);
            }

            // Any single change can complete or break the full selection, so ShowAll is always
            // renotified.
            OnPropertyChanged(nameof(ShowAll));
        }

        /// <summary>
        /// Each command is built on first access and cached in its backing field, so the view
        /// always binds the same instance.
        /// </summary>
        public ICommand CloseDetailsCommand => _closeDetailCommand ?? (_closeDetailCommand = new RelayCommand(Close));
        public ICommand UpdateCommand => _updateCommand ?? (_updateCommand = new RelayCommand(Update));
        public ICommand PrintCommand => _printCommand ?? (_printCommand = new RelayCommand(Print));

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the result from scratch, so any earlier position selection is lost; H0Measurement
        /// and H24Measurement must already be set.
        /// </summary>
        public void CalculateResult()
        {
            // Create test measurement
            ResultMeasurement = Measurement.CreateDefault(ParameterSet.CreateBuiltIn());

            // Override the display parameters to show oriented measurements
            ResultMeasurement.ParameterSet.DisplayParameterSet = DisplayParameterSet.CreateIsochronism();
            // The isochronism display set is cleared and then only dial up is enabled, so the
            // first view shows one position.
            ResultMeasurement.ParameterSet.DisplayParameterSet.OrientationDisplayList.Clear();

            // Show DIAL UP orientation
            ResultMeasurement.ParameterSet.DisplayParameterSet.OrientationDisplayList.Enable(DevicePosition.DialUp, true);

            // calculate H0 and H24 result
            ResultMeasurement.InitOrientedMeasurements(H0Measurement, H24Measurement);
            // Both calls take H0 first and H24 second; the oriented measurements are initialised
            // on the result before Isochronism is computed.
            ResultMeasurement.Isochronism(H0Measurement, H24Measurement);
        }

        #endregion

        #region private methods 

        private void Close()
        {
            // Returns to the previous page through the app's navigation service.
            NavigationService.GoBack();
        }

        private void Update()
        {
            // Notifies ResultMeasurement through ActiveOrientedMeasurementsChanged; the view model
            // keeps no copy of the selection itself.
            ResultMeasurement.ActiveOrientedMeasurementsChanged();
        }

        private async void Print()
        {
            // Printing does nothing until all three measurements exist, i.e. before
            // CalculateResult has run.
            if (H0Measurement != null &&
                H24Measurement != null &&
                ResultMeasurement != null)
            {
                _printHelper = ShellPage.PrintHelper;
                // The helper is shared through ShellPage, so pages left from an earlier print job
                // are removed first.
                _printHelper.ClearPages();

                // The report is a single page built from both inputs and the result.
                List<Page> pages = new List<Page>
                {
                    new H0H24Print(H0Measurement, H24Measurement, ResultMeasurement)
                };

                _printHelper.PreparePrintContent(pages);

                // The command invocation returns at this await; the method resumes when the print
                // UI task completes.
                await _printHelper.ShowPrintUIAsync();
            }
        }

        #endregion
    }
}
