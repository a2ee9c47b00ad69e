/*
 * Runs the view model's search when Enter is pressed in the search box, and marks the view model
 * active once the page has loaded.
 */
using System;

using OneOf.ViewModels;

using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace OneOf.Views;

public sealed partial class ParametersPage : Page
{
    public ParametersPage()
    {
        InitializeComponent();
    }

    private void ParametersPage_Loaded(object sender, RoutedEventArgs e)
    {
        searchBox.KeyDown += searchBox_KeyDown;
        ViewModel.IsActive = true;
    }

    private async void searchBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Enter)
        {
            // A two-way bound TextBox pushes its text only on lost focus, so the text is copied
            // here first or Enter would search the old text.
            ViewModel.SearchText = searchBox.Text;
            await ViewModel.Search();
        }
    }
}
