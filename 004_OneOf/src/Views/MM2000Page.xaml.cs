/*
 * Code-behind for the magnetizer page: it builds the XAML tree, registers the markup-declared view
 * model, and toggles two help popups centred on the page.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Views
{
    public sealed partial class MM2000Page : Page
    {
        public MM2000Page()
        {
            InitializeComponent();
            // ViewModel is created by InitializeComponent from the page's DataContext markup, so
            // Register must come after it.
            ViewModel.Register();
        }

        private void SlopeInfo_Click(object sender, RoutedEventArgs e)
        {
            slopeStylePopup.IsOpen = !slopeStylePopup.IsOpen;
            // This centres the popup using the border's fixed size: a page 1000 wide with a
            // 500-wide border gives an offset of 250.
            slopeStylePopup.HorizontalOffset = ActualWidth / 2 - insider.Width / 2;
            slopeStylePopup.VerticalOffset = ActualHeight / 2 - insider.Height / 2;
        }

        private void TypeInfo_Click(object sender, RoutedEventArgs e)
        {
            typesPopup.IsOpen = !typesPopup.IsOpen;
            typesPopup.HorizontalOffset = ActualWidth / 2 - insiderTypes.Width / 2;
            typesPopup.VerticalOffset = ActualHeight / 2 - insiderTypes.Height / 2;
        }
    }
}
