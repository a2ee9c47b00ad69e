/*
 * Lets the Enter key in the search box run the view model's search. The handler is attached when
 * the page loads, and it copies the box's text into SearchText before awaiting Search.
 */
using System.Diagnostics.Contracts;
using OneOf.ViewModels;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.System;

namespace OneOf.Views
{
    public sealed partial class WatchesPage : Page
    {
        
        public WatchesPage()
        {
            InitializeComponent();
        }

        #region Destructor

        ~WatchesPage()
        {
        }
        #endregion
        
        #region Event Handlers
        private void WatchesPage_Loaded(object sender, RoutedEventArgs e)
        {
            searchBox.KeyDown += searchBox_KeyDown;
        }
        private async void searchBox_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if(e.Key == VirtualKey.Enter)
            {
                // A TwoWay x:Bind on TextBox.Text updates the source only when focus leaves the
                // box, so without this copy the search would use the text from before the latest
                // typing.
                ViewModel.SearchText = this.searchBox.Text;
                await ViewModel.Search();
            }
        }
        #endregion
    }
}
