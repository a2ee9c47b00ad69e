/*
 * Shows one row of a timing table and sets visual states that mark accuracy, amplitude and beat
 * error as within or outside their limits. A change to any checked value, the active flag, the
 * orientation, live mode, the device or a parameter set calls UpdateStates. UpdateStates first
 * picks Active or Idle and then runs the three checks. Each check gets its limits through
 * SelectedDisplayParameterSet, which prefers the live device's current measurement, then the row's
 * own DisplayParameterSet, then MeasurementsDisplayParameterSet. InitStates resets every group to
 * Idle and Ok and runs before UpdateStates when the template, data context or display parameter
 * set changes, because a check that returns early keeps whatever state it had before.
 */
using Microsoft.Toolkit.Uwp.UI.Extensions;
using OneOf.Core.Models;
using System;
using System.ComponentModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace OneOf.Components
{
    /// <summary>
    /// A templated row that switches between the Active/Idle, AccuracyOk/AccuracyError,
    /// AmplitudeOk/AmplitudeError and BeatErrorOk/BeatErrorError visual states, so its template is
    /// expected to define those state names.
    /// </summary>
    public sealed class TabularControlRow : Control
    {
        public TabularControlRow()
        {
            DefaultStyleKey = typeof(TabularControlRow);
            Loaded += TabularControlRow_Loaded;
            DataContextChanged += TabularControlRow_DataContextChanged;
        }

        /// <summary>
        /// Copies the column visibility flags and live mode from the enclosing table so the row
        /// follows the table's settings, then resets and recomputes the states. With no
        /// TabularControl ancestor the row keeps its own values and nothing is recomputed here.
        /// </summary>
        private void TabularControlRow_Loaded(object sender, RoutedEventArgs e)
        {
            var parent = FindParentItemsControl(this);
            if(parent != null)
            {
                ForceLiveDisplay = parent.ForceLiveDisplay;
                DisplayPositionHeader = parent.DisplayPositionHeader;
                DisplayAccuracy = parent.DisplayAccuracy;
                DisplayAmplitude = parent.DisplayAmplitude;
                DisplayBeatError = parent.DisplayBeatError;
                DisplayDuration = parent.DisplayDuration;
                InitStates();
                UpdateStates();
            }
        }

        /// <summary>
        /// Walks up the visual tree one parent at a time, by recursion, until it reaches a
        /// TabularControl or runs out of parents. It returns null when the row is not inside such a
        /// table, for example before the row has been placed in the tree.
        /// </summary>
        private TabularControl FindParentItemsControl(DependencyObject dp)
        {
            var parent = Windows.UI.Xaml.Media.VisualTreeHelper.GetParent(dp);
            while(parent != null && parent is not TabularControl)
            {
                return FindParentItemsControl(parent);
            }
            return parent as TabularControl;
        }

        /// <summary>
        /// A new data context can change both SelectedDisplayParameterSet and the
        /// OrientedMeasurement used as a fallback source of limits, so the states are reset before
        /// they are recomputed.
        /// </summary>
        private void TabularControlRow_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            InitStates();
            UpdateStates();
        }

        ~TabularControlRow()
        {
        }

        /// <summary>
        /// Visual states exist only once the template has been applied, so the reset and the
        /// recompute run after the base call.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            InitStates();
            UpdateStates();
        }

        /// <summary>
        /// Column visibility flags all default to true and are overwritten from the parent table on
        /// load. They have no change callback, so changing one does not recompute any state.
        /// </summary>
        public static readonly DependencyProperty DisplayPositionHeaderProperty = DependencyProperty.Register(
            nameof(DisplayPositionHeader), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(true)
        );

        public bool DisplayPositionHeader
        {
            get => (bool)GetValue(DisplayPositionHeaderProperty);
            set => SetValue(DisplayPositionHeaderProperty, value);
        }

        public static readonly DependencyProperty DisplayAccuracyProperty = DependencyProperty.Register(
            nameof(DisplayAccuracy), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(true)
        );

        public bool DisplayAccuracy
        {
            get => (bool)GetValue(DisplayAccuracyProperty);
            set => SetValue(DisplayAccuracyProperty, value);
        }

        public static readonly DependencyProperty DisplayAmplitudeProperty = DependencyProperty.Register(
            nameof(DisplayAmplitude), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(true)
        );

        public bool DisplayAmplitude
        {
            get => (bool)GetValue(DisplayAmplitudeProperty);
            set => SetValue(DisplayAmplitudeProperty, value);
        }

        public static readonly DependencyProperty DisplayBeatErrorProperty = DependencyProperty.Register(
            nameof(DisplayBeatError), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(true)
        );

        public bool DisplayBeatError
        {
            get => (bool)GetValue(DisplayBeatErrorProperty);
            set => SetValue(DisplayBeatErrorProperty, value);
        }

        public static readonly DependencyProperty DisplayDurationProperty = DependencyProperty.Register(
            nameof(DisplayDuration), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(true)
        );

        public bool DisplayDuration
        {
            get => (bool)GetValue(DisplayDurationProperty);
            set => SetValue(DisplayDurationProperty, value);
        }

        /// <summary>
        /// Holds the device whose MySelf notifications trigger a recompute. The change callback
        /// moves the PropertyChanged subscription from the old device to the new one.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register(
            nameof(Device), typeof(AccousticDevice), typeof(TabularControlRow), new PropertyMetadata(null, OnDeviceChanged)
        );

        public AccousticDevice Device
        {
            get => (AccousticDevice)GetValue(DeviceProperty);
            set => SetValue(DeviceProperty, value);
        }

        /// <summary>
        /// In live mode the row takes its limits from the current measurement of the device in its
        /// data context, and a check whose value is null is skipped rather than evaluated.
        /// </summary>
        public static readonly DependencyProperty ForceLiveDisplayProperty = DependencyProperty.Register(
            nameof(ForceLiveDisplay), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(false, OnForceChanged)
        );

        public bool ForceLiveDisplay
        {
            get => (bool)GetValue(ForceLiveDisplayProperty);
            set => SetValue(ForceLiveDisplayProperty, value);
        }

        /// <summary>
        /// Holds the fallback limits, used when neither live mode nor DisplayParameterSet supplies
        /// a set.
        /// </summary>
        public static readonly DependencyProperty MeasurementsDisplayParameterSetProperty = DependencyProperty.Register(
            nameof(MeasurementsDisplayParameterSet), typeof(MeasurementsDisplayParameterSet), typeof(TabularControlRow), new PropertyMetadata(null, OnMeasurementDisplayParameterSetChanged)
        );

        public MeasurementsDisplayParameterSet MeasurementsDisplayParameterSet
        {
            get => (MeasurementsDisplayParameterSet)GetValue(MeasurementsDisplayParameterSetProperty);
            set => SetValue(MeasurementsDisplayParameterSetProperty, value);
        }

        /// <summary>
        /// Holds the limits chosen for the row. When this set is non-null, it wins over
        /// MeasurementsDisplayParameterSet outside live mode.
        /// </summary>
        public static readonly DependencyProperty DisplayParameterSetProperty = DependencyProperty.Register(
            nameof(DisplayParameterSet), typeof(DisplayParameterSet), typeof(TabularControlRow), new PropertyMetadata(null, OnDisplayParameterSetChanged)
        );

        public DisplayParameterSet DisplayParameterSet
        {
            get => (DisplayParameterSet)GetValue(DisplayParameterSetProperty);
            set => SetValue(DisplayParameterSetProperty, value);
        }

        /// <summary>
        /// Resolves the limits used by the three checks in a fixed order. In live mode it first
        /// uses the parameter set of the current measurement of an AccousticDevice data context, or
        /// of the selected device of a DeviceDetailsViewModel data context. Otherwise it uses
        /// DisplayParameterSet if that is set, and after that MeasurementsDisplayParameterSet,
        /// which may itself be null. For example, a live row whose device has no current
        /// measurement and which has no DisplayParameterSet falls through to
        /// MeasurementsDisplayParameterSet.
        /// </summary>
        public IDisplayParameterSetProperties SelectedDisplayParameterSet
        {
            get
            {
                if (DataContext is AccousticDevice d
                    &&
                    ForceLiveDisplay
                    &&
                    d.CurrentMeasurement != null
                )
                {
                    return d.CurrentMeasurement.ParameterSet.DisplayParameterSet;
                }

                if (DataContext is ViewModels.DeviceDetailsViewModel vm
                    && 
                    ForceLiveDisplay 
                    &&
                    vm.SelectedDevice is not null
                    &&
                    vm.SelectedDevice.CurrentMeasurement is not null
                )
                {
                    return vm.SelectedDevice.CurrentMeasurement.ParameterSet.DisplayParameterSet;
                }

                // Whatever ForceLiveDisplay is, this block returns only a non-null
                // DisplayParameterSet; a null one falls through to the measurement set.
                if(DisplayParameterSet is not null || ForceLiveDisplay)
                {
                    if(DisplayParameterSet is not null)
                    {
                        return DisplayParameterSet;
                    }
                }

                return MeasurementsDisplayParameterSet;
            }
        }

        public static readonly DependencyProperty ActiveBackgroundBrushProperty = DependencyProperty.Register(
            nameof(ActiveBackgroundBrush), typeof(Brush), typeof(TabularControlRow), new PropertyMetadata(null)
        );

        public Brush ActiveBackgroundBrush
        {
            get => (Brush)GetValue(ActiveBackgroundBrushProperty);
            set => SetValue(ActiveBackgroundBrushProperty, value);
        }

        /// <summary>
        /// Selects which family of limits the checks use: position ranges for Measurement rows,
        /// average ranges for Average rows, and single upper limits for StandardDeviation and Delta
        /// rows.
        /// </summary>
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register(
            nameof(Type), typeof(RowType), typeof(TabularControlRow), new PropertyMetadata(RowType.Measurement)
        );

        public RowType Type
        {
            get => (RowType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        /// <summary>
        /// Values are stored as object and read back as nullable numbers. A change to any of the
        /// three checked values runs UpdateStates through the shared callback.
        /// </summary>
        public static readonly DependencyProperty AccuracyProperty = DependencyProperty.Register(
            nameof(Accuracy), typeof(object), typeof(TabularControlRow), new PropertyMetadata(null, OnAccuracyChanged));

        public double? Accuracy
        {
            get => (double?)GetValue(AccuracyProperty);
            set => SetValue(AccuracyProperty, value);
        }

        public static readonly DependencyProperty AmplitudeProperty = DependencyProperty.Register(
            nameof(Amplitude), typeof(object), typeof(TabularControlRow), new PropertyMetadata(null, OnAccuracyChanged));

        public double? Amplitude
        {
            get => (double?)GetValue(AmplitudeProperty);
            set => SetValue(AmplitudeProperty, value);
        }

        public static readonly DependencyProperty BeatErrorProperty = DependencyProperty.Register(
            nameof(BeatError), typeof(object), typeof(TabularControlRow), new PropertyMetadata(null, OnAccuracyChanged));

        public double? BeatError
        {
            get => (double?)GetValue(BeatErrorProperty);
            set => SetValue(BeatErrorProperty, value);
        }

        /// <summary>
        /// Duration has no change callback, and no check compares it against a limit.
        /// </summary>
        public static readonly DependencyProperty DurationProperty = DependencyProperty.Register(
            nameof(Duration), typeof(object), typeof(TabularControlRow), new PropertyMetadata(null));

        public int? Duration
        {
            get => (int?)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(TabularControlRow), new PropertyMetadata(null));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// Drives only the Active/Idle group, but its callback runs the whole of UpdateStates, so
        /// all three checks are evaluated again as well.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            nameof(IsActive), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(false, OnIsActiveChanged));

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        /// <summary>
        /// Picks horizontal or vertical limits for Measurement rows, so a change reruns every check
        /// through the shared callback.
        /// </summary>
        public static readonly DependencyProperty IsHorizontalPositionProperty = DependencyProperty.Register(
            nameof(IsHorizontalPosition), typeof(bool), typeof(TabularControlRow), new PropertyMetadata(false, OnAccuracyChanged));

        public bool IsHorizontalPosition
        {
            get => (bool)GetValue(IsHorizontalPositionProperty);
            set => SetValue(IsHorizontalPositionProperty, value);
        }

        private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.UpdateStates();
            }
        }

        /// <summary>
        /// Shared by Accuracy, Amplitude, BeatError and IsHorizontalPosition. It recomputes all
        /// three checks even when only one value changed, so no record is needed of which property
        /// moved.
        /// </summary>
        private static void OnAccuracyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.UpdateStates();
            }
        }
        /// <summary>
        /// The subscription is moved before the recompute, so that later MySelf notifications from
        /// the new device reach this row.
        /// </summary>
        private static void OnDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.RegisterDevice(e);
                item.UpdateStates();
            }
        }

        /// <summary>
        /// Subscribes to the new device and unsubscribes from the old one. Without the unsubscribe,
        /// a replaced device would keep calling back into this row and keep it referenced. A null
        /// old or new value fails the type test and is skipped.
        /// </summary>
        public void RegisterDevice(DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is AccousticDevice newitem)
            {
                newitem.PropertyChanged += Device_PropertyChanged;
            }
            if (e.OldValue is AccousticDevice olditem)
            {
                olditem.PropertyChanged -= Device_PropertyChanged;
            }
        }

        /// <summary>
        /// Only a MySelf notification triggers a recompute; every other device property change is
        /// ignored here.
        /// </summary>
        private void Device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AccousticDevice.MySelf))
            {
                UpdateStates();
            }
        }

        /// <summary>
        /// Resets before recomputing so that results based on the previous set do not survive a
        /// check that returns early.
        /// </summary>
        private static void OnDisplayParameterSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.InitStates();
                item.UpdateStates();
            }
        }

        /// <summary>
        /// Unlike the DisplayParameterSet callback, this one skips InitStates, so a check that
        /// returns early keeps its previous state.
        /// </summary>
        private static void OnMeasurementDisplayParameterSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.UpdateStates();
            }
        }

        /// <summary>
        /// Switching live mode changes both where the limits come from and whether null values are
        /// skipped, so the states are recomputed, without a reset.
        /// </summary>
        private static void OnForceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularControlRow item)
            {
                item.UpdateStates();
            }
        }

        /// <summary>
        /// Each GoToState call targets a separate group. Each check gets the current property value
        /// for its early-return test and reads the property again for its comparison.
        /// </summary>
        public void UpdateStates()
        {
            if (IsActive)
            {
                VisualStateManager.GoToState(this, "Active", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "Idle", false);
            }
            SetAccuracy(Accuracy);
            SetAmplitude(Amplitude);
            SetBeatError(BeatError);
        }

        /// <summary>
        /// Puts every group into its neutral state: Idle and all three Ok. Callers run UpdateStates
        /// right after, so the reset shows only where a check returns early without setting a
        /// state.
        /// </summary>
        public void InitStates()
        {
            VisualStateManager.GoToState(this, "Idle", false);
            VisualStateManager.GoToState(this, "AccuracyOk", false);
            VisualStateManager.GoToState(this, "AmplitudeOk", false);
            VisualStateManager.GoToState(this, "BeatErrorOk", false);
        }

        /// <summary>
        /// Null whenever the data context is anything other than an OrientedMeasurement.
        /// </summary>
        public OrientedMeasurement OrientedMeasurement
        {
            get
            {
                var m = DataContext as OrientedMeasurement;
                return m;
            }
        }

        /// <summary>
        /// Decides whether the accuracy lies inside its limits and sets AccuracyOk or
        /// AccuracyError. Ranges are half-open: with a minimum of -5 and a maximum of 10, a value
        /// of -5 is Ok but 10 is an Error.
        /// </summary>
        private void SetAccuracy(double? value)
        {
            // In live mode a missing reading leaves the accuracy group in the state it already
            // had, so the last result stays shown while there is no reading.
            if (value == null && ForceLiveDisplay)
            {
                return;
            }

            var conditionMet = false;

            // In live mode with no limits to resolve there is nothing to compare against, so the
            // value counts as Ok.
            if (
                SelectedDisplayParameterSet is null
                &&
                ForceLiveDisplay
            )
            {
                conditionMet = true;
            }
            else
            if ( 
                DataContext is null
                &&
                !ForceLiveDisplay
                &&
                Type == RowType.Measurement
            )
            {
                // A Measurement row that is not live and has no data context has no source of
                // limits, so it is shown as Ok.
                conditionMet = true;
            }
            else
            {
                // Rows of other types without a data context, and every row that has one, are
                // checked here by row type.
                switch (Type)
                {
                    case RowType.Measurement:
                        {
                            // A live row reaches this point only with a non-null selected set,
                            // because the first branch caught the null case. This path compares
                            // the row's own Accuracy with that set's limits for the row's
                            // position, and a missing value counts as Ok.
                            if (ForceLiveDisplay || SelectedDisplayParameterSet != null)
                            {
                                if (Accuracy != null)
                                {
                                    var minLimit = IsHorizontalPosition ? SelectedDisplayParameterSet.AccuracyHorizontalLimitMin : SelectedDisplayParameterSet.AccuracyVerticalLimitMin;
                                    var maxLimit = IsHorizontalPosition ? SelectedDisplayParameterSet.AccuracyHorizontalLimitMax : SelectedDisplayParameterSet.AccuracyVerticalLimitMax;
                                    conditionMet = Accuracy.Value >= minLimit && Accuracy.Value < maxLimit;
                                }
                                else
                                {
                                    conditionMet = true;
                                }
                            }
                            else
                            {
                                // Without live mode or a selected set, the limits come from the
                                // data context's measurement, and the value compared is the
                                // measurement's AverageAccuracy rather than the row's Accuracy. A
                                // data context that is not an OrientedMeasurement breaks out with
                                // conditionMet still false, so the row shows AccuracyError.
                                var m = DataContext as OrientedMeasurement;
                                if (m == null)
                                {
                                    break;
                                }
                                // A measurement with no limits, or with no average yet, counts as
                                // Ok.
                                if (m.Measurement.MeasurementsDisplayParameterSet == null || m.AverageAccuracy == null)
                                {
                                    conditionMet = true;
                                }
                                else
                                {
                                    var minLimit = IsHorizontalPosition ?
                                        m.Measurement.MeasurementsDisplayParameterSet.AccuracyHorizontalLimitMin :
                                        m.Measurement.MeasurementsDisplayParameterSet.AccuracyVerticalLimitMin;
                                    var maxLimit = IsHorizontalPosition ?
                                        m.Measurement.MeasurementsDisplayParameterSet.AccuracyHorizontalLimitMax :
                                        m.Measurement.MeasurementsDisplayParameterSet.AccuracyVerticalLimitMax;
                                    conditionMet = m.AverageAccuracy.Value >= minLimit && m.AverageAccuracy.Value < maxLimit;
                                }
                            }
                            break;
                        }

                    // Average rows are tested against a half-open average range and count as Ok
                    // when no set is selected.
                    case RowType.Average:
                        conditionMet = SelectedDisplayParameterSet != null && Accuracy != null ? Accuracy.Value >= SelectedDisplayParameterSet.AccuracyAverageLimitMin && Accuracy.Value < SelectedDisplayParameterSet.AccuracyAverageLimitMax : true;
                        break;

                    // Deviation and delta rows have only an upper bound, also exclusive, so a
                    // value equal to the limit is an Error.
                    case RowType.StandardDeviation:
                        conditionMet = SelectedDisplayParameterSet != null && Accuracy != null ? Accuracy.Value < SelectedDisplayParameterSet.AccuracyDeviationLimit : true;
                        break;

                    case RowType.Delta:
                        conditionMet = SelectedDisplayParameterSet != null && Accuracy != null ? Accuracy.Value < SelectedDisplayParameterSet.AccuracyDeltaLimit : true;
                        break;
                }
            }

            if (conditionMet)
            {
                VisualStateManager.GoToState(this, "AccuracyOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AccuracyError", false);
            }
        }
        /// <summary>
        /// Follows the same order of decisions as SetAccuracy, using amplitude limits and
        /// AverageAmplitude as the fallback value.
        /// </summary>
        private void SetAmplitude(double? value)
        {
            if (value == null && ForceLiveDisplay)
            {
                return;
            }

            var conditionMet = false;

            if (
                SelectedDisplayParameterSet is null
                &&
                ForceLiveDisplay
            )
            {
                conditionMet = true;
            } 
            else
            if( 
                DataContext is null 
                &&
                !ForceLiveDisplay
                &&
                Type == RowType.Measurement
            )
            {
                conditionMet = true;
            }
            else
            {
                switch (Type)
                {
                    case RowType.Measurement:
                        {
                            if (ForceLiveDisplay || SelectedDisplayParameterSet != null)
                            {
                                if (Amplitude != null)
                                {
                                    var minLimit = IsHorizontalPosition ? SelectedDisplayParameterSet.AmplitudeHorizontalLimitMin : SelectedDisplayParameterSet.AmplitudeVerticalLimitMin;
                                    var maxLimit = IsHorizontalPosition ? SelectedDisplayParameterSet.AmplitudeHorizontalLimitMax : SelectedDisplayParameterSet.AmplitudeVerticalLimitMax;
                                    conditionMet = Amplitude.Value >= minLimit && Amplitude.Value < maxLimit;
                                }
                                else
                                {
                                    conditionMet = true;
                                }
                            }
                            else
                            {
                                // As for accuracy, a data context that is not an
                                // OrientedMeasurement leaves conditionMet false and shows
                                // AmplitudeError.
                                var m = DataContext as OrientedMeasurement;
                                if (m == null)
                                {
                                    break;
                                }
                                if (m.Measurement.MeasurementsDisplayParameterSet == null || m.AverageAmplitude == null)
                                {
                                    conditionMet = true;
                                }
                                else
                                {
                                    var minLimit = IsHorizontalPosition ?
                                        m.Measurement.MeasurementsDisplayParameterSet.AmplitudeHorizontalLimitMin :
                                        m.Measurement.MeasurementsDisplayParameterSet.AmplitudeVerticalLimitMin;
                                    var maxLimit = IsHorizontalPosition ?
                                        m.Measurement.MeasurementsDisplayParameterSet.AmplitudeHorizontalLimitMax :
                                        m.Measurement.MeasurementsDisplayParameterSet.AmplitudeVerticalLimitMax;
                                    conditionMet = m.AverageAmplitude.Value >= minLimit && m.AverageAmplitude.Value < maxLimit;
                                }
                            }
                            break;
                        }

                    // For example, with an average range of 250 to 320, an amplitude of 250 is Ok
                    // and 320 is an Error.
                    case RowType.Average:
                        conditionMet = SelectedDisplayParameterSet != null && Amplitude != null ? Amplitude.Value >= SelectedDisplayParameterSet.AmplitudeAverageLimitMin && Amplitude.Value < SelectedDisplayParameterSet.AmplitudeAverageLimitMax : true;
                        break;

                    case RowType.StandardDeviation:
                        conditionMet = SelectedDisplayParameterSet != null && Amplitude != null ? Amplitude.Value < SelectedDisplayParameterSet.AmplitudeDeviationLimit : true;
                        break;

                    case RowType.Delta:
                        conditionMet = SelectedDisplayParameterSet != null && Amplitude != null ? Amplitude.Value < SelectedDisplayParameterSet.AmplitudeDeltaLimit : true;
                        break;
                }
            }

            if (conditionMet)
            {
                VisualStateManager.GoToState(this, "AmplitudeOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AmplitudeError", false);
            }
        }
        /// <summary>
        /// Beat error is checked only against upper limits, never a lower one, in every row type.
        /// Otherwise the order of decisions matches SetAccuracy.
        /// </summary>
        private void SetBeatError(double? value)
        {
            if (value == null && ForceLiveDisplay)
            {
                return;
            }

            var conditionMet = false;

            if (
                SelectedDisplayParameterSet is null 
                &&
                ForceLiveDisplay
            )
            {
                conditionMet = true;
            }
            else
            if( 
                DataContext is null
                &&
                !ForceLiveDisplay
                &&
                Type == RowType.Measurement
            )
            {
                conditionMet = true;
            } 
            else
            {
                switch (Type)
                {
                    case RowType.Measurement:
                        {
                            if (ForceLiveDisplay || SelectedDisplayParameterSet != null)
                            {
                                if (BeatError != null)
                                {
                                    // With a limit of 0.5, a beat error of 0.4 is Ok and 0.5 is an
                                    // Error, because the bound is exclusive.
                                    var max = IsHorizontalPosition ? SelectedDisplayParameterSet.BeatErrorHorizontalLimit : SelectedDisplayParameterSet.BeatErrorVerticalLimit;
                                    conditionMet = BeatError.Value < max;
                                }
                                else
                                {
                                    conditionMet = true;
                                }
                            }
                            else
                            {
                                // The fallback path compares AverageBeatError with the
                                // measurement's own beat error limit for the row's orientation. A
                                // data context that is not an OrientedMeasurement yields
                                // BeatErrorError.
                                var m = DataContext as OrientedMeasurement;
                                if (m == null)
                                {
                                    break;
                                }
                                if (m.Measurement.MeasurementsDisplayParameterSet == null || m.AverageBeatError == null)
                                {
                                    conditionMet = true;
                                }
                                else
                                {
                                    var max = IsHorizontalPosition ?
                                        m.Measurement.MeasurementsDisplayParameterSet.BeatErrorHorizontalLimit :
                                        m.Measurement.MeasurementsDisplayParameterSet.BeatErrorVerticalLimit;

                                    conditionMet = m.AverageBeatError.Value < max;
                                }
                            }
                            break;
                        }

                    case RowType.Average:
                        conditionMet = SelectedDisplayParameterSet != null && BeatError != null ? BeatError.Value < SelectedDisplayParameterSet.BeatErrorAverageLimit : true;
                        break;

                    case RowType.StandardDeviation:
                        conditionMet = SelectedDisplayParameterSet != null && BeatError != null ? BeatError.Value < SelectedDisplayParameterSet.BeatErrorDeviationLimit : true;
                        break;

                    case RowType.Delta:
                        conditionMet = SelectedDisplayParameterSet != null && BeatError != null ? BeatError.Value < SelectedDisplayParameterSet.BeatErrorDeltaLimit : true;
                        break;
                }
            }

            // Unless the method returned early above, every call ends by setting exactly one state
            // of the beat error group.
            if (conditionMet)
            {
                VisualStateManager.GoToState(this, "BeatErrorOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "BeatErrorError", false);
            }
        }
    }
}
