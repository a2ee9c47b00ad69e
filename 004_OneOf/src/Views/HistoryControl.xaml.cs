/*
 * Shows a measurement's history in four plots: accuracy, amplitude, beat error and magnetic field.
 * On load or on a new Measurement, InitPage clears the plots, thins the stored points by a factor
 * based on duration and width, and fills every plot with the same list. Live points from
 * NewDataPointAdded are appended only when their timestamp is a multiple of the current factor;
 * when the factor grows, all plots are rebuilt at the coarser step. The field plot and the beat
 * error plot share the bottom grid row, and HasMaData decides which of the two is visible. A zoom
 * or pan on any plot is copied to the other three.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.CompilerServices;
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.DependencyInjection;
using OneOf.Components;
using OneOf.Core.Models;
using OneOf.Helpers;
using OxyPlot;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Popups;
using ZXing.Client.Result;
using OneOf.Core.Helpers;
using Windows.UI.ViewManagement;
using OneOf.Core.Services;

namespace OneOf.Views
{
    public sealed partial class HistoryControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Divisor on the control width: points kept are capped near width / 2, for example about
        /// 250 when the width is 500.
        /// </summary>
        private const int OverSampling = 2;

        /// <summary>
        /// Resolved from the Ioc container when the control is constructed; only used to read the
        /// magnetic unit.
        /// </summary>
        private readonly ISettingsService _settings = Ioc.Default.GetService<ISettingsService>();

        public static readonly DependencyProperty MeasurementProperty = DependencyProperty.Register(
            "Measurement", typeof(Measurement), typeof(HistoryControl),
            new PropertyMetadata(null, OnMeasurementChanged));

        private bool _hasMagData;
        private bool _displayOnlyMag;
        /// <summary>
        /// Starts at zero, and InitPage never sets it, so the first live point always takes the
        /// rebuild branch and the modulus in the other branch never sees zero.
        /// </summary>
        private int _factor;
        private PlotController _plotController;

        public HistoryControl()
        {
            InitializeComponent();
        }

        ~HistoryControl()
        {
        }

        /// <summary>
        /// Returns early when the named plots are not yet created, since every later step
        /// dereferences them.
        /// </summary>
        private async void HistoricView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.AccuracyMeasurementPlot == null)
            {
                return;
            }

            this.PlotController = this.InitPlotController();
            this.AccuracyMeasurementPlot.PointFilter = p => p.Accuracy;
            this.AmplitudeMeasurementPlot.PointFilter = p => p.Amplitude;
            this.BeatErrorMeasurementPlot.PointFilter = p => p.BeatError;

            var converter = new MagneticValueConverter();
            // Uses MagField when present, falls back to the magnetization reading, and yields
            // double.MaxValue when neither exists. HasMaData tests for the same value when
            // deciding whether any real field data is present.
            this.MagFieldMeasurementPlot.PointFilter = p => p.MagField.HasValue
                                                            ? (double)converter.Convert(
                                                                p.MagField.Value,
                                                                typeof(double), null, null)
                                                            : p.MeasurementsMagnetizationData?.Value != null
                                                                ? (double)converter.Convert(
                                                                    p.MeasurementsMagnetizationData.Value.Value,
                                                                    typeof(double), null, null)
                                                                : double.MaxValue;

            this.AccuracyMeasurementPlot.PlotAxisChanged += this.Plot_PlotAxisChanged;
            this.AmplitudeMeasurementPlot.PlotAxisChanged += this.Plot_PlotAxisChanged;
            this.BeatErrorMeasurementPlot.PlotAxisChanged += this.Plot_PlotAxisChanged;
            this.MagFieldMeasurementPlot.PlotAxisChanged += this.Plot_PlotAxisChanged;

            if (this.Measurement != null)
            {
                // Detaches first because OnMeasurementChanged may already have attached these
                // handlers, so attaching again cannot add a second subscription.
                this.Measurement.MeasurementStopped -= this.Measurement_MeasurementStopped;
                this.Measurement.NewDataPointAdded -= this.Measurement_NewDataPointAdded;

                this.Measurement.MeasurementStopped += this.Measurement_MeasurementStopped;
                this.Measurement.NewDataPointAdded += this.Measurement_NewDataPointAdded;
            }

            await this.InitPage();

            // Settles which bottom-row plot is visible once InitPage has finished.
            if (!this.HasMaData)
            {
                this.MagFieldMeasurementPlot.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.BeatErrorMeasurementPlot.Visibility = Visibility.Collapsed;
            }
        }

        public PlotController PlotController
        {
            get => this._plotController;
            set => this.Set(ref this._plotController, value);
        }

        public bool HasMaData
        {
            // Reads true for magnetic-only devices even when no field data has arrived yet.
            get => this._hasMagData || this._displayOnlyMag;
            set
            {
                // The visibility update below runs even when Set found no change, so every
                // assignment makes the two bottom-row plots agree again.
                Set(ref this._hasMagData, value);

                if (this.MagFieldMeasurementPlot != null)
                {
                    this.MagFieldMeasurementPlot.Visibility = value || this._displayOnlyMag
                        ? Visibility.Visible
                        : Visibility.Collapsed;

                    // The beat error plot is always the opposite of the field plot because both
                    // sit in grid row 1.
                    this.BeatErrorMeasurementPlot.Visibility =
                        this.MagFieldMeasurementPlot.Visibility == Visibility.Visible
                            ? Visibility.Collapsed
                            : Visibility.Visible;
                }
            }
        }

        public bool DisplayOnlyMag
        {
            get => this._displayOnlyMag;
            set => this.Set(ref this._displayOnlyMag, value);
        }

        public Measurement Measurement
        {
            get => (Measurement)this.GetValue(MeasurementProperty);
            set => this.SetValue(MeasurementProperty, value);
        }

        /// <summary>
        /// Also calls back into the plot that raised the event, so all four plots end up with the
        /// same axis range.
        /// </summary>
        private void Plot_PlotAxisChanged(object sender, PlotAxisChangedArgs e)
        {
            this.AccuracyMeasurementPlot.UpdateZoom(e.ActualMinimum, e.ActualMaximum);
            this.AmplitudeMeasurementPlot.UpdateZoom(e.ActualMinimum, e.ActualMaximum);
            this.BeatErrorMeasurementPlot.UpdateZoom(e.ActualMinimum, e.ActualMaximum);
            this.MagFieldMeasurementPlot.UpdateZoom(e.ActualMinimum, e.ActualMaximum);
        }

        private static async void OnMeasurementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is HistoryControl historyControl)
            {
                if (e.OldValue is Measurement oldMeasurement)
                {
                    oldMeasurement.MeasurementStopped -= historyControl.Measurement_MeasurementStopped;
                    oldMeasurement.NewDataPointAdded -= historyControl.Measurement_NewDataPointAdded;
                }

                // Subscribes through the property and not through newMeasurement; both refer to
                // the new value once the property has changed.
                if (e.NewValue is Measurement newMeasurement && historyControl.Measurement != null)
                {
                    historyControl.Measurement.MeasurementStopped += historyControl.Measurement_MeasurementStopped;
                    historyControl.Measurement.NewDataPointAdded += historyControl.Measurement_NewDataPointAdded;

                    // ClassicMU devices switch on DisplayOnlyMag, which the XAML binds to collapse
                    // the accuracy and amplitude plots; any other device switches it off again.
                    if (historyControl.Measurement?.Device?.Type == CommunicationApi.Enums.DeviceType.MM2000)
                    {
                        historyControl.DisplayOnlyMag = true;
                    }
                    else
                    {
                        historyControl.DisplayOnlyMag = false;
                    }
                }

                await historyControl.InitPage();
            }
        }

        /// <summary>
        /// Only stops the live-point handler; the stopped handler itself stays attached until the
        /// measurement is replaced.
        /// </summary>
        private void Measurement_MeasurementStopped(object sender, EventArgs e)
        {
            this.Measurement.NewDataPointAdded -= this.Measurement_NewDataPointAdded;
        }

        private async void Measurement_NewDataPointAdded(object sender, Core.Models.Point e)
        {
            if (this.AccuracyMeasurementPlot != null)
            {
                // The factor comes from the newest timestamp, so it rises as the measurement runs.
                // At a width of 1000, timestamp 499 gives 1 and timestamp 500 gives 2.
                var factor = this.ComputeFactor((int)e.Timestamp);

                if (this._factor != factor)
                {
                    // A new factor makes the drawn points inconsistent with the new step, so all
                    // plots are cleared and refilled from the full stored history.
                    this.AccuracyMeasurementPlot.Reset();
                    this.AmplitudeMeasurementPlot.Reset();
                    this.BeatErrorMeasurementPlot.Reset();
                    this.MagFieldMeasurementPlot.Reset();

                    var graphPoints = this.GetGraphPoints(factor);

                    await this.AccuracyMeasurementPlot.AddDataRange(graphPoints, false);
                    await this.AmplitudeMeasurementPlot.AddDataRange(graphPoints, false);
                    await this.BeatErrorMeasurementPlot.AddDataRange(graphPoints, false);
                    await this.MagFieldMeasurementPlot.AddDataRange(graphPoints, false);

                    await Task.Delay(50);

                    this.HasMaData = graphPoints.Any(p => (p.MagField != null && p.MagField != double.MaxValue) || p.MeasurementsMagnetizationData != null);

                    await Task.Delay(50);

                    this._factor = factor;
                }
                else if (e.Timestamp % this._factor == 0)
                {
                    this.AccuracyMeasurementPlot.AddData(e);
                    this.AmplitudeMeasurementPlot.AddData(e);
                    this.BeatErrorMeasurementPlot.AddData(e);
                    this.MagFieldMeasurementPlot.AddData(e);

                    await Task.Delay(50);

                    // Judged from this point alone, so a point without field data sets HasMaData
                    // false again; DisplayOnlyMag still keeps the field plot shown.
                    this.HasMaData = (e.MagField != null && e.MagField != double.MaxValue) || e.MeasurementsMagnetizationData != null;

                    await Task.Delay(50);
                }

                this.UpdatePlotUnit();
            }
        }

        /// <summary>
        /// The first branch needs a measurement and the plots; the second only resets and re-ranges
        /// three plots and adds no data.
        /// </summary>
        private async Task InitPage()
        {
            if (this.Measurement != null && this.AccuracyMeasurementPlot != null &&
                this.AmplitudeMeasurementPlot != null && this.MagFieldMeasurementPlot != null &&
                this.MagFieldMeasurementPlot != null)
            {
                this.AccuracyMeasurementPlot.Reset();
                this.AmplitudeMeasurementPlot.Reset();
                this.BeatErrorMeasurementPlot.Reset();
                this.MagFieldMeasurementPlot.Reset();

                // Uses the full measurement duration, so a finished measurement is thinned once to
                // fit the current width.
                var factor = this.ComputeFactor(this.Measurement.Duration);
                var graphPoints = this.GetGraphPoints(factor);

                // Fixed starting ranges for each plot, set before data is added.
                await this.AccuracyMeasurementPlot.InitAxis(-20, 20);
                await this.AmplitudeMeasurementPlot.InitAxis(0, 360);
                await this.BeatErrorMeasurementPlot.InitAxis(-1, 1);
                await this.MagFieldMeasurementPlot.InitAxis(-1, 10);

                await this.AccuracyMeasurementPlot.AddDataRange(graphPoints, true);
                await this.AmplitudeMeasurementPlot.AddDataRange(graphPoints, true);
                await this.BeatErrorMeasurementPlot.AddDataRange(graphPoints, true);
                await this.MagFieldMeasurementPlot.AddDataRange(graphPoints, true);

                await Task.Delay(50);

                // True if any kept point has a field value other than the double.MaxValue marker,
                // or has magnetization data.
                this.HasMaData = graphPoints.Any(p => (p.MagField != null && p.MagField != double.MaxValue) || p.MeasurementsMagnetizationData != null);

                await Task.Delay(50);
            }
            else if (this.AccuracyMeasurementPlot != null && this.AmplitudeMeasurementPlot != null &&
                     this.BeatErrorMeasurementPlot != null)
            {
                this.AccuracyMeasurementPlot.Reset();
                this.AmplitudeMeasurementPlot.Reset();
                this.BeatErrorMeasurementPlot.Reset();

                await this.AccuracyMeasurementPlot.InitAxis(-20, 20);
                await this.AmplitudeMeasurementPlot.InitAxis(0, 360);
                await this.BeatErrorMeasurementPlot.InitAxis(-1, 1);
            }

            this.UpdatePlotUnit();
        }

        /// <summary>
        /// Labels the field plot's second axis with the unit chosen in settings, Gauss by default.
        /// Any exception is swallowed and the previous title stays.
        /// </summary>
        private void UpdatePlotUnit()
        {
            if (this.MagFieldMeasurementPlot != null)
            {
                try
                {
                    var unit = this._settings.GetOr(SettingsItems.MagneticUnit, MagneticUnit.Gauss);
                    this.MagFieldMeasurementPlot.Title = null;
                    this.MagFieldMeasurementPlot.PlotModel.Axes[1].Title =
                        $"{"Field_History".GetLocalized()} [{unit.GetSymbol()}]";
                    // Redraws without updating data, since only the axis title changed.
                    this.MagFieldMeasurementPlot.PlotModel.InvalidatePlot(false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Bound to all four plots in the XAML, so every plot uses the same gestures.
        /// </summary>
        private PlotController InitPlotController()
        {
            var plotController = new PlotController();
            // Drops OxyPlot's default bindings so only the gestures below are active.
            plotController.UnbindAll();

            // Right drag pans, hovering tracks values, left drag zooms to a rectangle, and a left
            // double click resets the view.
            plotController.BindMouseDown(OxyMouseButton.Right, PlotCommands.PanAt);
            plotController.Bind(new OxyMouseEnterGesture(), PlotCommands.HoverTrack);
            plotController.BindMouseDown(OxyMouseButton.Left, PlotCommands.ZoomRectangle);
            plotController.BindMouseDown(OxyMouseButton.Left, OxyModifierKeys.None, 2,
                PlotCommands.ResetAt);

            return plotController;
        }

        /// <summary>
        /// Merges the points of all oriented measurements, drops nulls, keeps timestamps divisible
        /// by factor and sorts by time. With factor 3, timestamps 0, 3, 6 and so on are kept;
        /// factor 1 keeps all points.
        /// </summary>
        private List<Core.Models.Point> GetGraphPoints(int factor = 1)
        {
            return this.Measurement.OrientedMeasurements
                       .SelectMany(p => p.Points)
                       .Where(p => p != null)
                       .Where(p => p.Timestamp % factor == 0)
                       .OrderBy(t => t.Timestamp)
                       .ToList();
        }

        /// <summary>
        /// Example: width 1000 gives 1000 / 2 = 500; timestamp 1200 gives 1200 / 500 = 2.4,
        /// truncated to 2, plus 1, so 3. The added 1 keeps the result at least 1, even at timestamp
        /// 0.
        /// </summary>
        private int ComputeFactor(int timestamp)
        {
            // ActualWidth is zero before layout, so 500 stands in until the control has been
            // measured.
            var width = this.ActualWidth != 0 ? this.ActualWidth : 500;
            return (int)(timestamp / (width / HistoryControl.OverSampling)) + 1;
        }

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skips the notification when the value is unchanged; the property name comes from the
        /// calling member.
        /// </summary>
        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return;
            }

            storage = value;
            this.OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
