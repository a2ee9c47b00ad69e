/*
 * Builds the whole device-details screen in code rather than in markup, with every displayed value
 * bound to a path under ViewModel. The constructor stores the view model, loads the XAML part,
 * then calls BuildLayout, which creates each control and wires it through Bind. Bind resolves
 * converters by key through FindConverter, looking in page resources before application resources.
 * The result is a split view whose pane holds the parameter-set picker and whose content stacks
 * the device header, positions, readings, a seven-page flip view and the command bar. The revert
 * hyperlink's clicks are passed on to the parameters bar view model.
 */
using System;
using System.Collections.Generic;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using OneOf.Components;
using OneOf.Core.Models;
using OneOf.ViewModels;

namespace OneOf.Views
{
    /// <summary>
    /// Page de détail d'un appareil.
    /// </summary>
    public sealed partial class DeviceDetailsPage : Page
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced, so every binding built with Source
        /// = this finds the same root object behind the "ViewModel." prefix of its path.
        /// </summary>
        public DeviceDetailsViewModel ViewModel { get; }

        /// <summary>
        /// Used by Frame.Navigate, which needs a constructor without parameters.
        /// </summary>
        public DeviceDetailsPage() : this(new DeviceDetailsViewModel())
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="viewModel">ViewModel de la page.</param>
        public DeviceDetailsPage(DeviceDetailsViewModel viewModel)
        {
            // Must be set before BuildLayout runs, because each SetBinding reads its path at once
            // and a null root would leave every control on its fallback or default value.
            ViewModel = viewModel;
            // Runs before BuildLayout so that resources declared in the page's XAML already exist
            // when FindConverter searches Resources; the later Content assignment replaces any
            // visual content the XAML set.
            InitializeComponent();
            BuildLayout();
        }

        /// <summary>
        /// The accuracy page navigates here with the device and its own view model.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            if (e.Parameter is object[] parameters && parameters.Length >= 2)
            {
                ViewModel.SelectedDevice = parameters[0] as AccousticDevice;
                ViewModel.AccuracyVm = parameters[1] as AccuracyViewModel;
            }
            ViewModel.IsActive = true;
            base.OnNavigatedTo(e);

            // The parameter bar lists the sets, then edits the one of this device, as the accuracy page
            // does for its selection.
            await ViewModel.ParametersBarViewModel.LoadData();
            ViewModel.ParametersBarViewModel.SelectedDevices = new List<AccousticDevice> { ViewModel.SelectedDevice };
            ViewModel.UpdateButtons();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            ViewModel.IsActive = false;
            ViewModel.Cleanup();
            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Construit les contrôles de la page et leurs liaisons au ViewModel.
        /// </summary>
        private void BuildLayout()
        {
            // Panneau des paramètres
            var parameterSetsComboBox = new ComboBox { DisplayMemberPath = "Name" };
            Bind(parameterSetsComboBox, ItemsControl.ItemsSourceProperty, "ViewModel.ParametersBarViewModel.ParameterSets");
            // TwoWay, so a choice made in the combo box is written back to SelectedParameterSet,
            // and changes made by the view model show up in the box.
            Bind(parameterSetsComboBox, Selector.SelectedItemProperty, "ViewModel.ParametersBarViewModel.SelectedParameterSet", BindingMode.TwoWay);

            // A Hyperlink is an inline element, so it is shown only by being placed in the Inlines
            // of a TextBlock; its Click goes to OnRevertClick.
            var revertLink = new Hyperlink();
            revertLink.Click += OnRevertClick;
            var revertText = new TextBlock();
            revertText.Inlines.Add(revertLink);

            var copyButton = new Button { Content = "Copy" };
            Bind(copyButton, ButtonBase.CommandProperty, "ViewModel.CreateParameterCopyCommand", BindingMode.OneTime);

            // The device's settings, as the accuracy page's parameter bar edits them
            var parameterSetEditor = new ParameterSetEditor();
            Bind(parameterSetEditor, ParameterSetEditor.SelectedParameterSetProperty, "ViewModel.ParametersBarViewModel.SelectedParameterSet");
            Bind(parameterSetEditor, ParameterSetEditor.DisplayParameterSetsProperty, "ViewModel.ParametersBarViewModel.DisplayParameterSets");
            Bind(parameterSetEditor, ParameterSetEditor.SequencesProperty, "ViewModel.ParametersBarViewModel.Sequences");
            Bind(parameterSetEditor, ParameterSetEditor.WatchesProperty, "ViewModel.ParametersBarViewModel.Watches");
            Bind(parameterSetEditor, ParameterSetEditor.DevicesProperty, "ViewModel.ParametersBarViewModel.SelectedDevices");
            // Locked by the administrator, as on the accuracy page
            BindingOperations.SetBinding(parameterSetEditor, Control.IsEnabledProperty, new Binding
            {
                Source = AdminRightManager.AdminRightManager.Instance,
                Path = new PropertyPath(nameof(AdminRightManager.AdminRightManager.IsLocked)),
                Converter = FindConverter("BoolInverterConverter")
            });

            var parametersPane = new StackPanel();
            parametersPane.Children.Add(parameterSetsComboBox);
            parametersPane.Children.Add(copyButton);
            parametersPane.Children.Add(revertText);
            parametersPane.Children.Add(parameterSetEditor);

            // En-tête de l'appareil
            var deviceNameText = new TextBlock();
            Bind(deviceNameText, TextBlock.TextProperty, "ViewModel.SelectedDevice.Name");

            var serialNumberText = new TextBlock();
            Bind(serialNumberText, TextBlock.TextProperty, "ViewModel.SelectedDevice.SerialNumber");

            var parameterSetNameText = new TextBlock();
            Bind(parameterSetNameText, TextBlock.TextProperty, "ViewModel.SelectedDevice.CurrentParameterSet.Name");

            var autoSaveGrid = new Grid();
            // The Collapsed fallback hides the auto-save grid whenever the path cannot be
            // resolved, for instance while SelectedDevice or CurrentParameterSet is null, instead
            // of leaving the element's default Visible.
            Bind(autoSaveGrid, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.CurrentParameterSet.AutoSave", converterKey: "BoolToVisibilityConverter", fallbackValue: Visibility.Collapsed);

            var savedIcon = new FontIcon();
            Bind(savedIcon, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.HasSaved", converterKey: "BoolInvertToVisibilityConverter", fallbackValue: Visibility.Collapsed);

            var initializationRing = new Microsoft.UI.Xaml.Controls.ProgressRing();
            Bind(initializationRing, Microsoft.UI.Xaml.Controls.ProgressRing.ValueProperty, "ViewModel.SelectedDevice.PercentInitialized");

            var headerPanel = new StackPanel();
            headerPanel.Children.Add(deviceNameText);
            headerPanel.Children.Add(serialNumberText);
            headerPanel.Children.Add(parameterSetNameText);
            headerPanel.Children.Add(autoSaveGrid);
            headerPanel.Children.Add(savedIcon);
            headerPanel.Children.Add(initializationRing);

            var statusBorder = new Border { Child = headerPanel };
            // Binding to MySelf hands the whole device object to the converter, but the background
            // only refreshes when the device raises a change for MySelf itself, not for the fields
            // the converter reads.
            Bind(statusBorder, Border.BackgroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "StatusToColorConverter");

            // Positions
            var positionBar = new PositionBar();
            Bind(positionBar, PositionBar.DevicesProperty, "ViewModel.Devices");
            positionBar.PositionClick += async (sender, e) => await ViewModel.MoveTo(e.Position);

            var doneButton = new Button();
            // OneTime reads the command object once, when the binding is created; if the view
            // model later swapped in a new ChangePositionCommand instance, this button would keep
            // invoking the old one.
            Bind(doneButton, ButtonBase.CommandProperty, "ViewModel.ChangePositionCommand", BindingMode.OneTime);
            Bind(doneButton, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.RequiresUserValidation", converterKey: "BoolToVisibilityConverter");
            // IsEnabled is bound separately from the command, and a button with a Command is also
            // disabled while that command's CanExecute returns false, so both conditions have to
            // allow it.
            Bind(doneButton, Control.IsEnabledProperty, "ViewModel.IsDoneButtonEnable");

            var frequencyText = new TextBlock();
            // The same RequiresUserValidation flag drives the done button and move-to text through
            // one converter key, and the frequency and process-state texts through the inverted
            // key, so all four re-evaluate together when the flag changes.
            Bind(frequencyText, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.RequiresUserValidation", converterKey: "BoolInvertToVisibilityConverter");
            Bind(frequencyText, TextBlock.TextProperty, "ViewModel.SelectedDevice.Frequency", converterKey: "FrequencyToAlternanceString");

            var moveToText = new TextBlock();
            Bind(moveToText, TextBlock.TextProperty, "ViewModel.SelectedDevice.MoveToText");
            Bind(moveToText, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.RequiresUserValidation", converterKey: "BoolToVisibilityConverter");

            var processStateText = new TextBlock();
            Bind(processStateText, TextBlock.TextProperty, "ViewModel.SelectedDevice.ProcessState", converterKey: "ProcessStateConverter");
            Bind(processStateText, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.RequiresUserValidation", converterKey: "BoolInvertToVisibilityConverter");

            var positionPanel = new StackPanel();
            positionPanel.Children.Add(doneButton);
            positionPanel.Children.Add(frequencyText);
            positionPanel.Children.Add(moveToText);
            positionPanel.Children.Add(processStateText);

            var positionBorder = new Border { Child = positionPanel };
            Bind(positionBorder, Border.BackgroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "StatusToColorConverter");

            // Mesures
            var magnetizationRun = new TextBlock();
            // The parameter is a .NET composite format string; formatted that way, 12.345 becomes
            // "12.3". The surrounding panel's visibility follows the same MagnetizationField value
            // through the null converter.
            Bind(magnetizationRun, TextBlock.TextProperty, "ViewModel.SelectedDevice.MagnetizationField", converterKey: "NullableStringFormatConverter", converterParameter: "{0:0.0}");
            var magnetizationText = new StackPanel();
            magnetizationText.Children.Add(magnetizationRun);
            var magnetizationPanel = new StackPanel();
            magnetizationPanel.Children.Add(magnetizationText);
            Bind(magnetizationPanel, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.MagnetizationField", converterKey: "NullToVisibilityConverter");

            var beatErrorRun = new TextBlock();
            Bind(beatErrorRun, TextBlock.TextProperty, "ViewModel.SelectedDevice.BeatError", converterKey: "NullableStringFormatConverter", converterParameter: "{0:0.0}");
            // The parameter "Beat" tells the shared converter which reading to colour. The value
            // run and its unit run carry the same parameter, so the number and its unit stay the
            // same colour.
            Bind(beatErrorRun, TextBlock.ForegroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "LastValueToForegroundConverter", converterParameter: "Beat");

            var beatErrorUnitRun = new TextBlock();
            Bind(beatErrorUnitRun, TextBlock.ForegroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "LastValueToForegroundConverter", converterParameter: "Beat");

            var amplitudeRun = new TextBlock();
            // With the "{0:0°}" format the amplitude is rounded to a whole number and given a
            // degree sign, so 271.6 shows as "272°".
            Bind(amplitudeRun, TextBlock.TextProperty, "ViewModel.SelectedDevice.Amplitude", converterKey: "NullableStringFormatConverter", converterParameter: "{0:0°}");
            Bind(amplitudeRun, TextBlock.ForegroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "LastValueToForegroundConverter", converterParameter: "Amplitude");

            var accuracyRun = new TextBlock();
            Bind(accuracyRun, TextBlock.TextProperty, "ViewModel.SelectedDevice.Accuracy", converterKey: "NullableStringFormatConverter", converterParameter: "{0:0.0}");
            // Accuracy uses the same pattern as beat error: a value run plus a unit run, both
            // coloured from MySelf with the "Accuracy" parameter.
            Bind(accuracyRun, TextBlock.ForegroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "LastValueToForegroundConverter", converterParameter: "Accuracy");

            var accuracyUnitRun = new TextBlock();
            Bind(accuracyUnitRun, TextBlock.ForegroundProperty, "ViewModel.SelectedDevice.MySelf", converterKey: "LastValueToForegroundConverter", converterParameter: "Accuracy");

            var measuresText = new StackPanel { Orientation = Orientation.Horizontal };
            measuresText.Children.Add(beatErrorRun);
            measuresText.Children.Add(beatErrorUnitRun);
            measuresText.Children.Add(amplitudeRun);
            measuresText.Children.Add(accuracyRun);
            measuresText.Children.Add(accuracyUnitRun);

            // Pages
            var isochronismItems = new ItemsControl();
            Bind(isochronismItems, ItemsControl.ItemsSourceProperty, "ViewModel.IsochronismViewModels");

            var sequenceNameText = new TextBlock();
            Bind(sequenceNameText, TextBlock.TextProperty, "ViewModel.SelectedDevice.CurrentSequence.Name");

            var operationsList = new ListView();
            Bind(operationsList, ItemsControl.ItemsSourceProperty, "ViewModel.SelectedDevice.CurrentSequence.FullChildren");
            // OneWay only: clicking an operation in the list does not change CurrentIndex, and the
            // next CurrentIndex change from the device moves the selection back.
            Bind(operationsList, Selector.SelectedIndexProperty, "ViewModel.SelectedDevice.CurrentIndex");
            // Each step drawn with the page's template of its kind
            operationsList.ItemTemplateSelector = new Helpers.OperationTemplateSelector
            {
                StaticOperationDataTemplate = StaticOperationTemplate,
                ContinuousRotationOperationDataTemplate = ContinuousOperationTemplate,
                DemagDataTemplate = DemagOperationTemplate,
                ResetMeasurementDataTemplate = ResetMeasurementOperationTemplate,
                MM2000MagDataTemplate = magnetizationTemplate,
                MM2000DemagDataTemplate = demagTemplate,
                MM2000WatchPlacementDataTemplate = watchPlacementTemplate,
                MM2000MagMeasureDataTemplate = MM2000MagnetizedMeasureTemplate,
                MM2000PauseDataTemplate = MM2000PauseTemplate
            };

            var sequencePanel = new DockPanel();
            sequencePanel.Children.Add(sequenceNameText);
            sequencePanel.Children.Add(operationsList);
            // The sequence panel and the no-sequence text are bound to the same CurrentSequence
            // value through opposite null converters, so they switch together when a sequence is
            // set or cleared.
            Bind(sequencePanel, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.CurrentSequence", converterKey: "NullToVisibilityConverter");

            var noSequenceText = new TextBlock();
            Bind(noSequenceText, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.CurrentSequence", converterKey: "NullInvertToVisibilityConverter");

            var measurementsItems = new ItemsControl();
            Bind(measurementsItems, ItemsControl.ItemsSourceProperty, "ViewModel.SelectedDevice.SequenceMeasurements");

            var sequencePage = new StackPanel();
            sequencePage.Children.Add(sequencePanel);
            sequencePage.Children.Add(noSequenceText);
            sequencePage.Children.Add(measurementsItems);

            var radarChart = new RadarChartView();
            // The radar chart, the table and the history page all read CurrentMeasurement, while
            // the tic-tac and scope graphs take the whole SelectedDevice.
            Bind(radarChart, RadarChartView.MeasurementProperty, "ViewModel.SelectedDevice.CurrentMeasurement");

            var tabular = new TabularControl();
            Bind(tabular, TabularControl.MeasurementProperty, "ViewModel.SelectedDevice.CurrentMeasurement");

            var ticTacGraph = new TicTacGraph();
            Bind(ticTacGraph, TicTacGraph.DeviceProperty, "ViewModel.SelectedDevice");

            var history = new HistoryControl();
            Bind(history, HistoryControl.MeasurementProperty, "ViewModel.SelectedDevice.CurrentMeasurement");

            var scopeGraph = new ScopeGraph();
            Bind(scopeGraph, ScopeGraph.DeviceProperty, "ViewModel.SelectedDevice");
            Bind(scopeGraph, ScopeGraph.DataProperty, "ViewModel.SelectedDevice.Scope");

            // The order of the Items.Add calls fixes the indexes 0 to 6 of the pages.
            var pagesFlipView = new FlipView();
            pagesFlipView.Items.Add(isochronismItems);
            pagesFlipView.Items.Add(sequencePage);
            pagesFlipView.Items.Add(radarChart);
            pagesFlipView.Items.Add(tabular);
            pagesFlipView.Items.Add(ticTacGraph);
            pagesFlipView.Items.Add(history);
            pagesFlipView.Items.Add(scopeGraph);
            // The integers from EnumToIntConverter are indexes into the Items list above, so
            // reordering those calls changes which page each SelectedPageIndex value opens. TwoWay
            // writes a swipe back through ConvertBack.
            Bind(pagesFlipView, Selector.SelectedIndexProperty, "ViewModel.SelectedPageIndex", BindingMode.TwoWay, "EnumToIntConverter");

            // Barre de commandes
            var commandBar = new CommandBar();

            var startButton = new AppBarButton();
            Bind(startButton, ButtonBase.CommandProperty, "ViewModel.StartSequenceCommand", BindingMode.OneTime);
            Bind(startButton, Control.IsEnabledProperty, "ViewModel.IsSequenceStartable");
            commandBar.PrimaryCommands.Add(startButton);

            var stopButton = new AppBarButton();
            Bind(stopButton, ButtonBase.CommandProperty, "ViewModel.StopSequenceCommand", BindingMode.OneTime);
            Bind(stopButton, Control.IsEnabledProperty, "ViewModel.IsSequenceStoppable");
            commandBar.PrimaryCommands.Add(stopButton);

            foreach (var page in new[] { DeviceDetailsSelectedPage.Scope, DeviceDetailsSelectedPage.History, DeviceDetailsSelectedPage.TicTac, DeviceDetailsSelectedPage.Radar, DeviceDetailsSelectedPage.Sequence })
            {
                var pageButton = new AppBarToggleButton { CommandParameter = page };
                Bind(pageButton, ButtonBase.CommandProperty, "ViewModel.ChangePageCommand", BindingMode.OneTime);
                Bind(pageButton, ToggleButton.IsCheckedProperty, "ViewModel.SelectedPageIndex", converterKey: "EnumToBooleanConverter", converterParameter: page.ToString());
                commandBar.PrimaryCommands.Add(pageButton);
            }

            var ticTocButton = new AppBarToggleButton();
            // IsChecked is written back TwoWay to the device's flag, and the same click also runs
            // ToggleTicTocCommand with the selected device as its parameter.
            Bind(ticTocButton, ToggleButton.IsCheckedProperty, "ViewModel.SelectedDevice.IsTicTocEnabled", BindingMode.TwoWay);
            // Unlike the other command bindings this one is OneWay, so the button follows a
            // replaced AccuracyVm or command instance.
            Bind(ticTocButton, ButtonBase.CommandProperty, "ViewModel.AccuracyVm.ToggleTicTocCommand");
            Bind(ticTocButton, ButtonBase.CommandParameterProperty, "ViewModel.SelectedDevice");
            commandBar.PrimaryCommands.Add(ticTocButton);

            var parametersButton = new AppBarToggleButton();
            // This toggle and the split view's IsPaneOpen are both TwoWay on IsParametersPaneOpen.
            // When the pane is light-dismissed, false flows back through the view model and
            // unchecks the toggle.
            Bind(parametersButton, ToggleButton.IsCheckedProperty, "ViewModel.IsParametersPaneOpen", BindingMode.TwoWay);
            commandBar.PrimaryCommands.Add(parametersButton);

            var closeButton = new AppBarButton();
            Bind(closeButton, ButtonBase.CommandProperty, "ViewModel.CloseDetailsCommand", BindingMode.OneTime);
            commandBar.PrimaryCommands.Add(closeButton);

            var demagButton = new AppBarButton();
            Bind(demagButton, ButtonBase.CommandProperty, "ViewModel.DemagCommand", BindingMode.OneTime);
            // The inverter converter turns IsRunning into IsEnabled, so the button stays disabled
            // while a demagnetization is in progress and a second run cannot be started from it.
            Bind(demagButton, Control.IsEnabledProperty, "ViewModel.DemagCommand.IsRunning", converterKey: "BoolInverterConverter");
            // The button and its separator share the same binding, with "Present" as the enum
            // member name passed to the converter, so they appear and disappear together.
            Bind(demagButton, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.DemagCapability", converterKey: "EnumToVisibilityConverter", converterParameter: "Present");
            commandBar.PrimaryCommands.Add(demagButton);

            var demagSeparator = new AppBarSeparator();
            Bind(demagSeparator, UIElement.VisibilityProperty, "ViewModel.SelectedDevice.DemagCapability", converterKey: "EnumToVisibilityConverter", converterParameter: "Present");
            commandBar.PrimaryCommands.Add(demagSeparator);

            // Assemblage
            var contentPanel = new StackPanel();
            // The StackPanel stacks vertically by default, so the order of these Add calls is the
            // top-to-bottom order on screen.
            contentPanel.Children.Add(statusBorder);
            contentPanel.Children.Add(positionBar);
            contentPanel.Children.Add(positionBorder);
            contentPanel.Children.Add(magnetizationPanel);
            contentPanel.Children.Add(measuresText);
            contentPanel.Children.Add(pagesFlipView);
            contentPanel.Children.Add(commandBar);

            var parametersSplitView = new SplitView
            {
                Pane = parametersPane,
                Content = contentPanel
            };
            Bind(parametersSplitView, SplitView.IsPaneOpenProperty, "ViewModel.IsParametersPaneOpen", BindingMode.TwoWay);

            // Replaces the page's whole visual tree with the split view.
            Content = parametersSplitView;
        }

        /// <summary>
        /// Lie une propriété d'un contrôle à un chemin du ViewModel.
        /// </summary>
        private void Bind(DependencyObject target, DependencyProperty property, string path, BindingMode mode = BindingMode.OneWay, string converterKey = null, object converterParameter = null, object fallbackValue = null)
        {
            // The source is the page itself, not its DataContext, so setting DataContext has no
            // effect on these bindings and every path must start at a property of the page.
            var binding = new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = mode
            };
            // The converter parameter is applied only together with a converter; a parameter
            // passed without a key is dropped.
            if (converterKey != null)
            {
                binding.Converter = FindConverter(converterKey);
                binding.ConverterParameter = converterParameter;
            }
            // FallbackValue is set only when one is given, so a null fallback cannot be expressed
            // and the binding keeps its default otherwise.
            if (fallbackValue != null)
            {
                binding.FallbackValue = fallbackValue;
            }
            // BindingOperations is used instead of FrameworkElement.SetBinding because some
            // targets, such as Run, are not FrameworkElements.
            BindingOperations.SetBinding(target, property, binding);
        }

        /// <summary>
        /// Recherche un convertisseur dans les ressources de la page puis de l'application.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            // Page resources are checked first, so a converter declared on the page under the same
            // key takes precedence over the application-wide one.
            if (Resources.TryGetValue(key, out object converter))
            {
                // The cast throws if the resource found under the key is not an IValueConverter.
                return (IValueConverter)converter;
            }
            // The indexer throws when the key is absent from the application resources too. Since
            // this runs inside BuildLayout, a missing converter key stops the page from being
            // constructed.
            return (IValueConverter)Application.Current.Resources[key];
        }

        /// <summary>
        /// The signature matches Hyperlink.Click, and the sender and arguments are passed on
        /// unchanged to the parameters bar view model.
        /// </summary>
        private void OnRevertClick(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            ViewModel.ParametersBarViewModel.RevertClick(sender, args);
        }
    }
}
