using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
    /// <summary>
    /// Tile of one operation of a sequence: its index, title and duration, indented by its depth in the
    /// sequence tree, with the operation's description as content. Its template is in Themes/Generic.xaml.
    /// </summary>
    public sealed class OperationControl : ContentControl
    {
        public OperationControl()
        {
            DefaultStyleKey = typeof(OperationControl);
        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(OperationControl), new PropertyMetadata(null));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public static readonly DependencyProperty DepthProperty =
            DependencyProperty.Register(nameof(Depth), typeof(int), typeof(OperationControl), new PropertyMetadata(0, OnDepthChanged));

        public int Depth
        {
            get => (int)GetValue(DepthProperty);
            set => SetValue(DepthProperty, value);
        }

        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.Register(nameof(Index), typeof(int), typeof(OperationControl), new PropertyMetadata(0));

        public int Index
        {
            get => (int)GetValue(IndexProperty);
            set => SetValue(IndexProperty, value);
        }

        public static readonly DependencyProperty IsInfiniteProperty =
            DependencyProperty.Register(nameof(IsInfinite), typeof(bool), typeof(OperationControl), new PropertyMetadata(false));

        public bool IsInfinite
        {
            get => (bool)GetValue(IsInfiniteProperty);
            set => SetValue(IsInfiniteProperty, value);
        }

        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register(nameof(Duration), typeof(int), typeof(OperationControl), new PropertyMetadata(0));

        public int Duration
        {
            get => (int)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public static readonly DependencyProperty NodeMarginProperty =
            DependencyProperty.Register(nameof(NodeMargin), typeof(Thickness), typeof(OperationControl), new PropertyMetadata(new Thickness(0)));

        /// <summary>
        /// Indentation of the tile, one step per level of the tree.
        /// </summary>
        public Thickness NodeMargin
        {
            get => (Thickness)GetValue(NodeMarginProperty);
            set => SetValue(NodeMarginProperty, value);
        }

        private static void OnDepthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OperationControl)d).NodeMargin = new Thickness((int)e.NewValue * 24, 0, 0, 0);
        }
    }
}
