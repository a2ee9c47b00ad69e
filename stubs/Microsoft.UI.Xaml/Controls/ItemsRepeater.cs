// Stand-in for WinUI 2 (Microsoft.UI.Xaml): ItemsRepeater as TabularControl uses it (ItemsSource,
// TryGetElement, ElementPrepared). It lays nothing out and realises no element.
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Microsoft.UI.Xaml.Controls
{
    public class ItemsRepeater : Panel
    {
        public object ItemsSource { get; set; }

        public event TypedEventHandler<ItemsRepeater, ItemsRepeaterElementPreparedEventArgs> ElementPrepared;

        /// <summary>
        /// No element is ever realised here, so there is none to return.
        /// </summary>
        public UIElement TryGetElement(int index)
        {
            return null;
        }
    }

    public sealed class ItemsRepeaterElementPreparedEventArgs
    {
        public UIElement Element { get; }
    }
}
