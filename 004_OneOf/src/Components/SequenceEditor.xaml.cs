/*
 * Stores the edited sequence in the Operation dependency property; the markup's TextBox binds
 * two-way to that sequence's Name, so edits in the box rewrite the name on the sequence object
 * itself.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using OneOf.Core.Models;

namespace OneOf.Components
{
    public sealed partial class SequenceEditor: UserControl
    {
        public SequenceEditor()
        {
            InitializeComponent();
        }

        ~SequenceEditor()
        {
        }
        private void SequenceEditor_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void SequenceEditor_Unloaded(object sender, RoutedEventArgs e)
        {
            // Only the data context is cleared; the Operation property keeps its sequence.
            this.DataContext = null;
        }

        public Sequence Operation
        {
            get => (Sequence)GetValue(OperationProperty);
            
            set => SetValue(OperationProperty, value);
        }

        /// <summary>
        /// The default is null, so Operation has no sequence until a caller assigns one.
        /// </summary>
        public static readonly DependencyProperty OperationProperty =
            DependencyProperty.Register("Operation",
                typeof(Sequence),
                typeof(SequenceEditor),
                new PropertyMetadata(null));
    }
}
