/*
 * Keeps a table of rows in step with a set of display switches. Once this control has loaded, the
 * ItemsRepeater named itemRepeater is found in the visual tree and gets two handlers. As each row
 * element is prepared, it receives the current switch values and has its states initialised and
 * updated. When the repeater itself loads, every row already realised is set again. The average,
 * deviation and delta rows are looked up by name on every preparation and receive only the
 * live-display switch.
 */
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Microsoft.Toolkit.Uwp.Helpers;
using OneOf.Core.Models;

namespace OneOf.Components
{   
    public sealed class TabularControl : Control
    {
        /// <summary>
        /// Set only when the template holds an ItemsRepeater named itemRepeater; otherwise it stays
        /// null and no row handlers are attached.
        /// </summary>
        private ItemsRepeater itemsRepeater;

        public TabularControl()
        {
            DefaultStyleKey = typeof(TabularControl);
            Loaded += TabularControl_Loaded;
        }

        /// <summary>
        /// Searches the visual tree below this control by exact type and name, so the template must
        /// already be applied when this runs.
        /// </summary>
        private void TabularControl_Loaded(object sender, RoutedEventArgs e)
        {
            itemsRepeater = FindControl<ItemsRepeater>(this, typeof(ItemsRepeater), "itemRepeater");
            if (itemsRepeater != null)
            {
                itemsRepeater.ElementPrepared += ItemsRepeater_ElementPrepared;
                itemsRepeater.Loaded += ItemsRepeater_Loaded;
            }
        }

        /// <summary>
        /// Covers indices 0 to count minus one. TryGetElement returns null for items that are not
        /// realised, so only rows that exist now are updated here; the rest get their values later
        /// in ElementPrepared. Unlike ElementPrepared, this handler calls neither InitStates nor
        /// UpdateStates.
        /// </summary>
        private void ItemsRepeater_Loaded(object sender, RoutedEventArgs e)
        {
            // Recheck whole array properties
            var orList = itemsRepeater.ItemsSource as IEnumerable<OrientedMeasurement>;
            // If ItemsSource is null or not a sequence of OrientedMeasurement, no row is touched.
            if (orList != null)
            {
                for(int i=0; i< orList.Count(); ++i)
                {
                    var target = itemsRepeater.TryGetElement(i) as TabularControlRow;
                    if (target != null)
                    {
                        target.ForceLiveDisplay = ForceLiveDisplay;
                        target.DisplayPositionHeader = DisplayPositionHeader;
                        target.DisplayAccuracy = DisplayAccuracy;
                        target.DisplayAmplitude = DisplayAmplitude;
                        target.DisplayBeatError = DisplayBeatError;
                        target.DisplayDuration = DisplayDuration;
                    }
                }
            }
        }

        ~TabularControl()
        {
        }

        /// <summary>
        /// Only defers to the base class; template parts are located in the loaded handler.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Fires each time the repeater prepares an element for display, including a recycled one.
        /// This means every row shown is given the switch values current at that moment.
        /// </summary>
        private void ItemsRepeater_ElementPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
        {
            var target = args.Element as TabularControlRow;
            if (target != null)
            {
                target.ForceLiveDisplay = ForceLiveDisplay;
                target.DisplayPositionHeader = DisplayPositionHeader;
                target.DisplayAccuracy = DisplayAccuracy;
                target.DisplayAmplitude = DisplayAmplitude;
                target.DisplayBeatError = DisplayBeatError;
                target.DisplayDuration = DisplayDuration;
                // The switches are copied first so that both state calls see the new values.
                target.InitStates();
                target.UpdateStates();
            }

            // The stats rows are searched for again on every preparation, and a missing row is
            // simply skipped. Each receives only ForceLiveDisplay; its column switches are left
            // untouched.
            var avgTarget = FindControl<TabularControlRow>(this, typeof(TabularControlRow), "AverageRow");
            if (avgTarget != null)
            {
                avgTarget.ForceLiveDisplay = ForceLiveDisplay;
                avgTarget.InitStates();
                avgTarget.UpdateStates();
            }
            var deviTarget = FindControl<TabularControlRow>(this, typeof(TabularControlRow), "DeviationRow");
            if (deviTarget != null)
            {
                deviTarget.ForceLiveDisplay = ForceLiveDisplay;
                deviTarget.InitStates();
                deviTarget.UpdateStates();
            }
            var deltaTarget = FindControl<TabularControlRow>(this, typeof(TabularControlRow), "DeltaRow");
            if (deltaTarget != null)
            {
                deltaTarget.ForceLiveDisplay = ForceLiveDisplay;
                deltaTarget.InitStates();
                deltaTarget.UpdateStates();
            }


        }

        /// <summary>
        /// Depth-first search in child order that returns the first match at any depth, or null.
        /// The type test is exact, so a subclass of targetType does not match. The name is read
        /// only after the type test, so the cast to T holds whenever targetType is T or derives
        /// from it. For example, typeof(TabularControlRow) with "DeltaRow" returns the first
        /// TabularControlRow named DeltaRow.
        /// </summary>
        public static T FindControl<T>(UIElement parent, Type targetType, string ControlName)
        where T : FrameworkElement
        {
            if (parent == null)
                return null;

            if (parent.GetType() == targetType && ((T)parent).Name == ControlName)
            {
                return (T)parent;
            }
            T result = null;
            int count = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < count; i++)
            {
                var child = (UIElement)VisualTreeHelper.GetChild(parent, i);

                // On a hit, the child's subtree is searched a second time to take the result, and
                // the loop stops at the first child that contains a match.
                if (FindControl<T>(child, targetType, ControlName) != null)
                {
                    result = FindControl<T>(child, targetType, ControlName);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Defaults to null and has no change callback; no method of this class reads it.
        /// </summary>
        public static readonly DependencyProperty MeasurementProperty =
            DependencyProperty.Register(nameof(Measurement), typeof(Measurement), typeof(TabularControl), new PropertyMetadata(null));

        public Measurement Measurement
        {
            get => (Measurement)GetValue(MeasurementProperty);
            set => SetValue(MeasurementProperty, value);
        }

        /// <summary>
        /// There is no change callback, so a new value reaches rows only at their next preparation
        /// or at the repeater's Loaded event.
        /// </summary>
        public static readonly DependencyProperty ForceLiveDisplayProperty =
            DependencyProperty.Register(nameof(ForceLiveDisplay), typeof(bool), typeof(TabularControl), new PropertyMetadata(false));

        public bool ForceLiveDisplay
        {
            get => (bool)GetValue(ForceLiveDisplayProperty);
            set => SetValue(ForceLiveDisplayProperty, value);
        }

        /// <summary>
        /// Not read by any method of this class.
        /// </summary>
        public static readonly DependencyProperty FullDisplayProperty =
            DependencyProperty.Register(nameof(FullDisplay), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool FullDisplay
        {
            get => (bool)GetValue(FullDisplayProperty);
            set => SetValue(FullDisplayProperty, value);
        }

        /// <summary>
        /// Not read by any method of this class.
        /// </summary>
        public static readonly DependencyProperty DisplayStatsProperty =
            DependencyProperty.Register(nameof(DisplayStats), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayStats
        {
            get => (bool)GetValue(DisplayStatsProperty);
            set => SetValue(DisplayStatsProperty, value);
        }

        /// <summary>
        /// The five column switches all default to true, so every column shows unless turned off.
        /// Like ForceLiveDisplay, they are pushed only to item rows, never to the stats rows.
        /// </summary>
        public static readonly DependencyProperty DisplayPositionHeaderProperty =
            DependencyProperty.Register(nameof(DisplayPositionHeader), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayPositionHeader
        {
            get => (bool)GetValue(DisplayPositionHeaderProperty);
            set => SetValue(DisplayPositionHeaderProperty, value);
        }

        public static readonly DependencyProperty DisplayAccuracyProperty =
            DependencyProperty.Register(nameof(DisplayAccuracy), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayAccuracy
        {
            get => (bool)GetValue(DisplayAccuracyProperty);
            set => SetValue(DisplayAccuracyProperty, value);
        }

        public static readonly DependencyProperty DisplayAmplitudeProperty =
            DependencyProperty.Register(nameof(DisplayAmplitude), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayAmplitude
        {
            get => (bool)GetValue(DisplayAmplitudeProperty);
            set => SetValue(DisplayAmplitudeProperty, value);
        }

        public static readonly DependencyProperty DisplayBeatErrorProperty =
            DependencyProperty.Register(nameof(DisplayBeatError), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayBeatError
        {
            get => (bool)GetValue(DisplayBeatErrorProperty);
            set => SetValue(DisplayBeatErrorProperty, value);
        }

        public static readonly DependencyProperty DisplayDurationProperty =
             DependencyProperty.Register(nameof(DisplayDuration), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayDuration
        {
            get => (bool)GetValue(DisplayDurationProperty);
            set => SetValue(DisplayDurationProperty, value);
        }

        /// <summary>
        /// Not read by any method of this class and not passed to any row.
        /// </summary>
        public static readonly DependencyProperty DisplayHeaderProperty =
           DependencyProperty.Register(nameof(DisplayHeader), typeof(bool), typeof(TabularControl), new PropertyMetadata(true));

        public bool DisplayHeader
        {
            get => (bool)GetValue(DisplayHeaderProperty);
            set => SetValue(DisplayHeaderProperty, value);
        }
    }
}
