/*
 * A templated control that shows one table row of accuracy, amplitude and beat-error values and
 * switches its template into visual states marking each value as inside or outside the limits in a
 * DisplayParameterSet. Changing IsActive, Type, IsHorizontalPosition, the parameter set or any of
 * the three values calls back into UpdateStates, which also runs when the template is applied.
 * UpdateStates picks Active or Idle, then runs the three checks in a fixed order. Each check
 * leaves its own state group untouched when its value is null. Title, Duration and
 * ActiveBackgroundBrush trigger no state update here.
 */
using OneOf.Core.Models;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Components
{
    /// <summary>
    /// The control template must define the states Active, Idle, AccuracyOk, AccuracyError,
    /// AmplitudeOk, AmplitudeError, BeatErrorOk and BeatErrorError for the checks below to have a
    /// visible effect.
    /// </summary>
    public sealed class TabularPrintingRow : Control
    {
        public TabularPrintingRow()
        {
            // Ties the control to the default style keyed by its own type, which supplies the
            // template holding the visual states.
            this.DefaultStyleKey = typeof(TabularPrintingRow);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Property callbacks can fire before a template exists, so the states are worked out
            // again once the template's parts and state groups are in place.
            UpdateStates();
        }

        public DisplayParameterSet DisplayParameterSet
        {
            get => (DisplayParameterSet)GetValue(DisplayParameterSetProperty);
            set => SetValue(DisplayParameterSetProperty, value);
        }

        public Brush ActiveBackgroundBrush
        {
            get => (Brush)GetValue(ActiveBackgroundBrushProperty);
            set => SetValue(ActiveBackgroundBrushProperty, value);
        }

        public RowType Type
        {
            get => (RowType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public double? Accuracy
        {
            get => (double?)GetValue(AccuracyProperty);
            set => SetValue(AccuracyProperty, value);
        }

        public double? Amplitude
        {
            get => (double?)GetValue(AmplitudeProperty);
            set => SetValue(AmplitudeProperty, value);
        }

        public double? BeatError
        {
            get => (double?)GetValue(BeatErrorProperty);
            set => SetValue(BeatErrorProperty, value);
        }

        public int? Duration
        {
            get => (int?)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public bool IsHorizontalPosition
        {
            get => (bool)GetValue(IsHorizontalPositionProperty);
            set => SetValue(IsHorizontalPositionProperty, value);
        }

        /// <summary>
        /// The limits come from this set, so replacing it re-evaluates all three values against the
        /// new limits.
        /// </summary>
        public static readonly DependencyProperty DisplayParameterSetProperty =
            DependencyProperty.Register("DisplayParameterSet", typeof(DisplayParameterSet), typeof(TabularPrintingRow), new PropertyMetadata(default(DisplayParameterSet), OnDisplayParameterSetChanged));

        public static readonly DependencyProperty ActiveBackgroundBrushProperty =
            DependencyProperty.Register("ActiveBackgroundBrush", typeof(Brush), typeof(TabularPrintingRow), new PropertyMetadata(default(Brush)));

        /// <summary>
        /// Defaults to Measurement. A change re-runs the checks because the row type selects which
        /// limits apply.
        /// </summary>
        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register("Type", typeof(RowType), typeof(TabularPrintingRow), new PropertyMetadata(RowType.Measurement, OnAccuracyChanged));

        /// <summary>
        /// Registered as object so the property can hold null. The getter's cast to double? also
        /// accepts a boxed double.
        /// </summary>
        public static readonly DependencyProperty AccuracyProperty =
            DependencyProperty.Register("Accuracy", typeof(object), typeof(TabularPrintingRow), new PropertyMetadata(default(object), OnAccuracyChanged));

        public static readonly DependencyProperty AmplitudeProperty =
            DependencyProperty.Register("Amplitude", typeof(object), typeof(TabularPrintingRow), new PropertyMetadata(default(object), OnAccuracyChanged));

        public static readonly DependencyProperty BeatErrorProperty =
            DependencyProperty.Register("BeatError", typeof(object), typeof(TabularPrintingRow), new PropertyMetadata(default(object), OnAccuracyChanged));

        /// <summary>
        /// Duration has no change callback and takes no part in any check.
        /// </summary>
        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(object), typeof(TabularPrintingRow), new PropertyMetadata(default(object)));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(TabularPrintingRow), new PropertyMetadata(default(string)));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(TabularPrintingRow), new PropertyMetadata(false, OnIsActiveChanged));

        /// <summary>
        /// Only Measurement rows read this flag, choosing horizontal or vertical limits. A change
        /// still re-runs every check.
        /// </summary>
        public static readonly DependencyProperty IsHorizontalPositionProperty =
            DependencyProperty.Register("IsHorizontalPosition", typeof(bool), typeof(TabularPrintingRow), new PropertyMetadata(false, OnAccuracyChanged));

        private static void OnIsActiveChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The type test guards the cast. Every callback here does the same full refresh rather
            // than updating just one state group.
            if (d is TabularPrintingRow printingRow)
            {
                printingRow.UpdateStates();
            }
        }

        private static void OnAccuracyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularPrintingRow printingRow)
            {
                printingRow.UpdateStates();
            }
        }

        private static void OnDisplayParameterSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TabularPrintingRow printingRow)
            {
                printingRow.UpdateStates();
            }
        }

        /// <summary>
        /// Runs all four state groups on every call, so any single property change leaves the whole
        /// row consistent.
        /// </summary>
        private void UpdateStates()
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

        private void SetAccuracy(double? value)
        {
            // A null value returns before any GoToState call, so the row keeps whatever accuracy
            // state it last had.
            if (!value.HasValue)
            {
                return;
            }

            bool isOk = false;

            // Without a parameter set there are no limits, so any value is shown as OK.
            if (DisplayParameterSet is null)
            {
                isOk = true;
            }
            else
            {
                // isOk starts false, so a Type outside these four cases falls through to
                // AccuracyError.
                switch (Type)
                {
                    case RowType.Measurement:
                        double minAccuracy = IsHorizontalPosition ? DisplayParameterSet.AccuracyHorizontalLimitMin : DisplayParameterSet.AccuracyVerticalLimitMin;
                        double maxAccuracy = IsHorizontalPosition ? DisplayParameterSet.AccuracyHorizontalLimitMax : DisplayParameterSet.AccuracyVerticalLimitMax;
                        // The lower limit is inclusive and the upper exclusive. With limits -5 and
                        // 10, a value of -5 is OK while 10 is an error.
                        isOk = Accuracy.Value >= minAccuracy && Accuracy.Value < maxAccuracy;
                        break;
                    case RowType.Average:
                        isOk = Accuracy.Value >= DisplayParameterSet.AccuracyAverageLimitMin && Accuracy.Value < DisplayParameterSet.AccuracyAverageLimitMax;
                        break;
                    case RowType.StandardDeviation:
                        // Deviation and delta rows are tested against an upper limit only, so any
                        // value below it, including a negative one, passes.
                        isOk = Accuracy.Value < DisplayParameterSet.AccuracyDeviationLimit;
                        break;
                    case RowType.Delta:
                        isOk = Accuracy.Value < DisplayParameterSet.AccuracyDeltaLimit;
                        break;
                }
            }

            if (isOk)
            {
                // Transitions are off (false), so the state changes at once without animation.
                VisualStateManager.GoToState(this, "AccuracyOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AccuracyError", false);
            }
        }

        private void SetAmplitude(double? value)
        {
            if (!value.HasValue)
            {
                // As with accuracy, a null amplitude leaves the previous amplitude state in place.
                return;
            }

            bool isOk = false;

            if (DisplayParameterSet is null)
            {
                // No parameter set means no limits, so the amplitude shows OK.
                isOk = true;
            }
            else
            {
                // Same layout as the accuracy check. An unmatched Type leaves isOk false and leads
                // to AmplitudeError.
                switch (Type)
                {
                    case RowType.Measurement:
                        // Amplitude limits are integers and are widened to double in the
                        // comparison. A value of 249.9 against a maximum of 250 is OK, while
                        // exactly 250 is an error.
                        int minAmplitude = IsHorizontalPosition ? DisplayParameterSet.AmplitudeHorizontalLimitMin : DisplayParameterSet.AmplitudeVerticalLimitMin;
                        int maxAmplitude = IsHorizontalPosition ? DisplayParameterSet.AmplitudeHorizontalLimitMax : DisplayParameterSet.AmplitudeVerticalLimitMax;
                        isOk = Amplitude.Value >= minAmplitude && Amplitude.Value < maxAmplitude;
                        break;
                    case RowType.Average:
                        isOk = Amplitude.Value >= DisplayParameterSet.AmplitudeAverageLimitMin && Amplitude.Value < DisplayParameterSet.AmplitudeAverageLimitMax;
                        break;
                    case RowType.StandardDeviation:
                        // Only an upper bound applies here, which is the same for delta rows
                        // below.
                        isOk = Amplitude.Value < DisplayParameterSet.AmplitudeDeviationLimit;
                        break;
                    case RowType.Delta:
                        isOk = Amplitude.Value < DisplayParameterSet.AmplitudeDeltaLimit;
                        break;
                }
            }

            if (isOk)
            {
                VisualStateManager.GoToState(this, "AmplitudeOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "AmplitudeError", false);
            }
        }

        private void SetBeatError(double? value)
        {
            if (!value.HasValue)
            {
                // A null beat error skips the update, so the last beat-error state stays shown.
                return;
            }

            bool isOk = false;

            if (DisplayParameterSet is null)
            {
                isOk = true;
            }
            else
            {
                switch (Type)
                {
                    case RowType.Measurement:
                        // Beat error has a single upper limit per position and no lower bound.
                        // With a limit of 0.5, a value of 0.49 is OK and 0.5 is an error.
                        double maxBeatError = IsHorizontalPosition ? DisplayParameterSet.BeatErrorHorizontalLimit : DisplayParameterSet.BeatErrorVerticalLimit;
                        isOk = BeatError.Value < maxBeatError;
                        break;
                    case RowType.Average:
                        // Average, deviation and delta rows each use their own single upper limit,
                        // with no lower bound.
                        isOk = BeatError.Value < DisplayParameterSet.BeatErrorAverageLimit;
                        break;
                    case RowType.StandardDeviation:
                        isOk = BeatError.Value < DisplayParameterSet.BeatErrorDeviationLimit;
                        break;
                    case RowType.Delta:
                        isOk = BeatError.Value < DisplayParameterSet.BeatErrorDeltaLimit;
                        break;
                }
            }

            if (isOk)
            {
                // The Ok and Error state names must match the template exactly, since GoToState
                // looks states up by name.
                VisualStateManager.GoToState(this, "BeatErrorOk", false);
            }
            else
            {
                VisualStateManager.GoToState(this, "BeatErrorError", false);
            }
        }
    }
}
