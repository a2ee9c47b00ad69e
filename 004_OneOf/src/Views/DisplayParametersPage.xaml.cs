/*
 * List of the display-parameter (tolerance) sets, with the selected set's editor beside it.
 */
using Windows.UI.Xaml.Controls;

namespace OneOf.Views
{
    public sealed partial class DisplayParametersPage : Page
    {
        public DisplayParametersPage()
        {
            InitializeComponent();
        }
    }
}
