/*
 * Couples the view model's lifetime to the control: it is activated on load, and on unload it asks
 * to save before being deactivated and detached.
 */
using System;

using OneOf.Core.Models;
using OneOf.ViewModels;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Views;

public sealed partial class ParametersDetailControl : UserControl
{
    public ParametersDetailViewModel ViewModel
    {
        get;
    }
    public ParametersDetailControl()
    {
        ViewModel = new ParametersDetailViewModel();
        InitializeComponent();
    }

    ~ParametersDetailControl()
    {
    }
    private void ParametersDetailControl_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel.IsActive = true;

        // The details template is built for the first set selected, after the list broadcast it,
        // so that set is taken from the template's DataContext.
        if (ViewModel.SelectedParameterSet == null && DataContext is ParameterSet set)
        {
            ViewModel.SelectedParameterSet = set;
            set.StartTracking();
        }
    }

    private async void ParametersDetailControl_Unloaded(object sender, RoutedEventArgs e)
    {
        // Awaited first, so the view model stays active while the save prompt runs.
        await ViewModel.AskSave();
        ViewModel.IsActive = false;
        DataContext = null;
        GC.Collect();
    }
}
