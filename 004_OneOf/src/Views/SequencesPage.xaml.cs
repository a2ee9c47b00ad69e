/*
 * Lets the user run the sequence search by pressing Enter in the search box, and switches the view
 * model on once the page has loaded.
 */
using Microsoft.Toolkit.Uwp.UI;
using Microsoft.Toolkit.Uwp.UI.Controls;
using OneOf.ViewModels;
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views
{
    public sealed partial class SequencesPage : Page
    {
        public SequencesPage()
        {
            InitializeComponent();
        }

        private void SequencesPage_Loaded(object sender, RoutedEventArgs e)
        {
            this.searchBox.KeyDown += searchBox_KeyDown;
            // Activate the view model - active only if loaded
            this.ViewModel.IsActive = true;
        }

        private async void searchBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                // The two-way TextBox binding only pushes text on lost focus, so the current text
                // is copied first or the search would use stale text.
                ViewModel.SearchText = searchBox.Text;
                await ViewModel.Search();
            }
        }
    }
}
