/*
 * Code-behind for the parameter-set editor panel, sharing one view model instance from
 * ViewModelSingleton so every copy of the panel edits the same state. On load it wires the "all
 * positions" toggle and six of the range selectors, then activates the view model. While a
 * range-selector thumb is dragged, vertical scrolling is switched off and then restored. On unload
 * it offers a restart dialog.
 */
using System;
using System.Runtime.CompilerServices;
using OneOf.Controls;
using OneOf.AdminRightManager;
using OneOf.ViewModels;
using Microsoft.Toolkit.Uwp.Notifications;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using Microsoft.Toolkit.Uwp.UI.Controls;

namespace OneOf.Views
{
    public sealed partial class DisplayParametersDetailControl : UserControl
    {
        public DisplayParametersDetailViewModel ViewModel { get; } = ViewModelSingleton.DisplayParametersDetailViewModel;
        
        public DisplayParametersDetailControl()
        {
            InitializeComponent();
        }

        ~DisplayParametersDetailControl()
        {
        }
        
        private void DisplayParametersDetailControl_Loaded(object sender, RoutedEventArgs e)
        {
            ToggleButtonAll.Click += ToggleButton_Click;
            AccuracyHorizontalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AccuracyHorizontalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AccuracyVerticalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AccuracyVerticalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AccuracyAverageRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AccuracyAverageRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AmplitudeHorizontalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AmplitudeHorizontalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AmplitudeVerticalRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AmplitudeVerticalRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            AmplitudeAverageRangeSelector.ThumbDragStarted += RangeSelector_ThumbDragStarted;
            AmplitudeAverageRangeSelector.ThumbDragCompleted += RangeSelector_ThumbDragCompleted;
            // Set only after all handlers are attached, so the view model becomes active once the
            // panel's event wiring is in place.
            ViewModel.IsActive = true;
        }

        private async void DisplayParametersDetailControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Choosing Restart calls App.Exit; choosing Cancel runs an empty action and leaves the
            // app running.
            await new DialogEx(Strings.Resources.RestartApplicationToAppliedChanges, Strings.Resources.Restart, Strings.Resources.Cancel, (App.Current as App).Exit, () => { }).ShowAsync();
        }

        private void RangeSelector_ThumbDragStarted(object sender, Windows.UI.Xaml.Controls.Primitives.DragStartedEventArgs e)
        {
            // Stops the ScrollViewer from panning while a thumb is dragged, so vertical pointer
            // movement stays with the range selector.
            ForegroundElement.VerticalScrollMode = ScrollMode.Disabled;
        }
        
        private void RangeSelector_ThumbDragCompleted(object sender, Windows.UI.Xaml.Controls.Primitives.DragCompletedEventArgs e)
        {
            ForegroundElement.VerticalScrollMode = ScrollMode.Enabled;
        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            // ShowAll is bound OneWay, so this click handler is the only path for the toggle's new
            // state to reach the view model. A null IsChecked becomes false.
            ViewModel.UpdateAllOrientations(((ToggleButton)sender).IsChecked.GetValueOrDefault());
        }
    }
}
