/*
 * Connects the device overview's code-created elements to this control's own properties through
 * bindings built in code rather than markup. InitializeBindings goes through each element and
 * calls Bind, which uses the control itself as the binding source, so every path such as
 * "Device.Name" starts at a property of this control. The four MeasurementValuesView groups get
 * the same set of bindings through BindMeasurementValues. Converters are looked up by resource key
 * when each binding is created, so the resources must be available before InitializeBindings runs.
 */
#pragma warning disable CS0105 // using directive appeared previously in this namespace

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using OneOf.Controls;
using OneOf.Core.Models;
using OneOf.Views;

using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Windows;

using System;

using Windows.Foundation.Collections;
using Windows.Media.Playback;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using CommunicationApi.Enums;
using Windows.UI.Xaml.Data;
using OneOf.ViewModels;

using OneOf.Services;
using NLog;
using Windows.UI.Xaml.Markup;

#pragma warning restore CS0105 // using directive appeared previously in this namespace

namespace OneOf.Components
{
    public sealed partial class DeviceOverviewControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Group of elements that shows the magnetization, beat error, amplitude and accuracy of a device.
        /// </summary>
        private sealed class MeasurementValuesView
        {
            /// <summary>
            /// Bound to the same source as MagnetizationPanel, but through the inverted null
            /// converter, so the two panels use opposite visibility rules for a missing
            /// magnetization value.
            /// </summary>
            public readonly StackPanel MissingMagnetizationPanel = new StackPanel();
            public readonly StackPanel MagnetizationPanel = new StackPanel();
            public readonly TextBlock MagnetizationRun = new TextBlock();
            public readonly TextBlock BeatErrorRun = new TextBlock();
            public readonly Run BeatErrorUnitRun = new Run();
            public readonly TextBlock AmplitudeRun = new TextBlock();
            public readonly TextBlock AccuracyRun = new TextBlock();
            public readonly Run AccuracyUnitRun = new Run();
        }

        /// <summary>
        /// Every element is created in a field initializer and never replaced, so the bindings set
        /// once in InitializeBindings stay attached to these instances for the control's lifetime.
        /// </summary>
        private readonly TextBox deviceNameBox = new TextBox();
        private readonly ProgressBar statusProgressBar = new ProgressBar();
        private readonly Border statusBorder = new Border();
        private readonly Border secondStatusBorder = new Border();
        private readonly Button changePositionButton = new Button();
        private readonly Grid frequencyGrid = new Grid();
        private readonly TextBlock frequencyText = new TextBlock();
        private readonly TextBlock moveToText = new TextBlock();
        private readonly TextBlock processStateText = new TextBlock();
        private readonly Microsoft.Toolkit.Uwp.UI.Controls.DockPanel sequencePanel = new Microsoft.Toolkit.Uwp.UI.Controls.DockPanel();
        private readonly TextBlock noSequenceText = new TextBlock();
        private readonly TextBlock sequenceNameText = new TextBlock();
        private readonly ListView sequenceOperationsList = new ListView();
        private readonly RadarChartView radarChart = new RadarChartView();
        /// <summary>
        /// Four groups of the same type each get their own elements, and BindMeasurementValues
        /// gives them identical bindings, so all of them show the same device values.
        /// </summary>
        private readonly MeasurementValuesView radarValues = new MeasurementValuesView();
        private readonly MeasurementValuesView historyValues = new MeasurementValuesView();
        private readonly HistoryControl historyControl = new HistoryControl();
        private readonly MeasurementValuesView scopeValues = new MeasurementValuesView();
        private readonly ScopeGraph scopeGraph = new ScopeGraph();
        private readonly MeasurementValuesView tabularValues = new MeasurementValuesView();
        private readonly TabularControl tabularControl = new TabularControl();
        private readonly ToggleButton ticTocToggle = new ToggleButton();
        private readonly TextBlock serialNumberText = new TextBlock();
        private readonly TextBlock parameterSetNameText = new TextBlock();

        private void InitializeBindings()
        {
            // TwoWay lets edits flow back into Device.Name. For TextBox.Text the default trigger
            // in this framework pushes the value when the box loses focus, not on each keystroke.
            Bind(deviceNameBox, TextBox.TextProperty, "Device.Name", BindingMode.TwoWay);

            // The path points at the device object itself, so the converter receives the whole
            // device. These targets refresh only when a change notification for MySelf is raised,
            // not when an individual field changes.
            Bind(statusProgressBar, Control.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "StatusToColorConverter");
            Bind(statusBorder, Border.BackgroundProperty, "Device.MySelf", BindingMode.OneWay, "StatusToColorConverter");
            Bind(secondStatusBorder, Border.BackgroundProperty, "Device.MySelf", BindingMode.OneWay, "StatusToColorConverter");

            // OneTime reads the command once when the binding is set, so assigning a new
            // ChangePositionCommand later does not reach the button.
            Bind(changePositionButton, ButtonBase.CommandProperty, "ChangePositionCommand", BindingMode.OneTime);
            Bind(changePositionButton, UIElement.VisibilityProperty, "DisplayUserValidation", BindingMode.TwoWay, "BoolToVisibilityConverter");
            Bind(changePositionButton, Control.IsEnabledProperty, "IsDoneButtonEnable");

            Bind(frequencyGrid, UIElement.VisibilityProperty, "Device.ProcessState", BindingMode.OneWay, "ProcessStateToFrequencyVisibilityConverter");

            Bind(frequencyText, TextBlock.TextProperty, "Device.Frequency", BindingMode.OneWay, "FrequencyToAlternanceString");
            Bind(frequencyText, UIElement.VisibilityProperty, "DisplayState", BindingMode.TwoWay, "BoolToVisibilityConverter");

            Bind(moveToText, TextBlock.TextProperty, "Device.MoveToText");
            Bind(moveToText, UIElement.VisibilityProperty, "DisplayAskMove", BindingMode.TwoWay, "BoolToVisibilityConverter");

            Bind(processStateText, TextBlock.TextProperty, "Device.ProcessState", BindingMode.OneWay, "ProcessStateConverter");
            Bind(processStateText, UIElement.VisibilityProperty, "DisplayState", BindingMode.TwoWay, "BoolToVisibilityConverter");

            // sequencePanel and noSequenceText use the same source with opposite null converters,
            // so they show opposite states depending on whether a sequence is present.
            Bind(sequencePanel, UIElement.VisibilityProperty, "Device.CurrentSequence", BindingMode.OneWay, "NullToVisibilityConverter");
            Bind(noSequenceText, UIElement.VisibilityProperty, "Device.CurrentSequence", BindingMode.OneWay, "NullInvertToVisibilityConverter");
            // Nested paths go through CurrentSequence; while it is null, these paths cannot
            // resolve and the targets get no value from the sequence.
            Bind(sequenceNameText, TextBlock.TextProperty, "Device.CurrentSequence.Name");
            Bind(sequenceOperationsList, ItemsControl.ItemsSourceProperty, "Device.CurrentSequence.FullChildren");
            // OneWay means a selection made by the user in the list is not written back to
            // Device.CurrentIndex.
            Bind(sequenceOperationsList, Selector.SelectedIndexProperty, "Device.CurrentIndex");

            Bind(radarChart, RadarChartView.MeasurementProperty, "Device.CurrentMeasurement");
            BindMeasurementValues(radarValues);

            BindMeasurementValues(historyValues);
            Bind(historyControl, HistoryControl.MeasurementProperty, "Device.CurrentMeasurement");

            BindMeasurementValues(scopeValues);
            Bind(scopeGraph, ScopeGraph.DataProperty, "Device.Scope");

            BindMeasurementValues(tabularValues);
            Bind(tabularControl, TabularControl.MeasurementProperty, "Device.CurrentMeasurement");
            // The same target is bound on several different properties. A second binding on the
            // same property would replace the first one.
            Bind(tabularControl, UIElement.VisibilityProperty, "Device.CurrentMeasurement", BindingMode.OneWay, "NullToVisibilityConverter");
            Bind(tabularControl, TabularControl.FullDisplayProperty, "Device.FullDisplay");

            // IsChecked writes the toggle state back to the device, and the command binding on the
            // next line is set separately on the same button.
            Bind(ticTocToggle, ToggleButton.IsCheckedProperty, "Device.IsTicTocEnabled", BindingMode.TwoWay);
            Bind(ticTocToggle, ButtonBase.CommandProperty, "AccuracyVm.ToggleTicTocCommand");

            Bind(serialNumberText, TextBlock.TextProperty, "Device.SerialNumber");
            Bind(parameterSetNameText, TextBlock.TextProperty, "Device.CurrentParameterSet.Name");
        }

        /// <summary>
        /// The method applies the identical bindings to whatever group it receives. Any change here
        /// affects the radar, history, scope and tabular groups together.
        /// </summary>
        private void BindMeasurementValues(MeasurementValuesView view)
        {
            Bind(view.MissingMagnetizationPanel, UIElement.VisibilityProperty, "Device.MagnetizationField", BindingMode.OneWay, "NullInvertToVisibilityConverter");
            Bind(view.MagnetizationPanel, UIElement.VisibilityProperty, "Device.MagnetizationField", BindingMode.OneWay, "NullToVisibilityConverter");
            // The converter parameter is a composite format string. With standard .NET formatting,
            // "{0:0.0}" renders 1.26 as "1.3", and the "{0:0°}" used for amplitude below renders
            // 287.6 as "288°".
            Bind(view.MagnetizationRun, TextBlock.TextProperty, "Device.MagnetizationField", BindingMode.OneWay, "NullableStringFormatConverter", "{0:0.0}");

            Bind(view.BeatErrorRun, TextBlock.TextProperty, "Device.BeatError", BindingMode.OneWay, "NullableStringFormatConverter", "{0:0.0}");
            // The parameter "Beat", "Amplitude" or "Accuracy" is passed with the whole device, so
            // one converter can choose the colour for each value. Each unit Run gets the same
            // parameter as its value so both are coloured alike.
            Bind(view.BeatErrorRun, TextBlock.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "LastValueToForegroundConverter", "Beat");
            Bind(view.BeatErrorUnitRun, TextElement.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "LastValueToForegroundConverter", "Beat");

            Bind(view.AmplitudeRun, TextBlock.TextProperty, "Device.Amplitude", BindingMode.OneWay, "NullableStringFormatConverter", "{0:0°}");
            Bind(view.AmplitudeRun, TextBlock.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "LastValueToForegroundConverter", "Amplitude");

            Bind(view.AccuracyRun, TextBlock.TextProperty, "Device.Accuracy", BindingMode.OneWay, "NullableStringFormatConverter", "{0:0.0}");
            Bind(view.AccuracyRun, TextBlock.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "LastValueToForegroundConverter", "Accuracy");
            Bind(view.AccuracyUnitRun, TextElement.ForegroundProperty, "Device.MySelf", BindingMode.OneWay, "LastValueToForegroundConverter", "Accuracy");
        }

        /// <summary>
        /// The binding source is always this control, and the mode defaults to OneWay. The
        /// converter parameter is applied only when a converter key is given; otherwise it is
        /// ignored.
        /// </summary>
        private void Bind(DependencyObject target, DependencyProperty property, string path, BindingMode mode = BindingMode.OneWay, string converterKey = null, object converterParameter = null)
        {
            var binding = new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = mode
            };

            if (converterKey != null)
            {
                // The converter is resolved once, here, when the binding is built. If the resource
                // is replaced later, this binding keeps the instance found now.
                binding.Converter = LookupConverter(converterKey);
                binding.ConverterParameter = converterParameter;
            }

            // SetBinding attaches the binding to the chosen dependency property on the target.
            // Calling it again for the same target and property replaces the earlier binding.
            BindingOperations.SetBinding(target, property, binding);
        }

        private IValueConverter LookupConverter(string key)
        {
            // The control's own resources are checked first, so a converter defined there takes
            // precedence over an application-wide converter with the same key.
            if (Resources.TryGetValue(key, out object converter))
            {
                // The cast throws InvalidCastException if the resource under this key is not an
                // IValueConverter.
                return (IValueConverter)converter;
            }

            // This is the fallback to the application-wide resource dictionary when the control's
            // own resources do not contain the key.
            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
