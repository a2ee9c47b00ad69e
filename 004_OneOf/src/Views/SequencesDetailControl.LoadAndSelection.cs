using System.Linq;
using CommunityToolkit.Mvvm.Messaging.Messages;
using OneOf.Core.Models;
using OneOf.ViewModels;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl : UserControl
    {
        public Operation SelectedOperation
        {
            get { return (Operation)GetValue(SelectedOperationProperty); }
            set { SetValue(SelectedOperationProperty, value); }
        }

        public Sequence Sequence { get; set; }



        // Using a DependencyProperty as the backing store for SelectedOperation.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SelectedOperationProperty =
            DependencyProperty.Register("SelectedOperation", typeof(Operation), typeof(SequencesDetailControl), new PropertyMetadata(null, HandlePropertyChanged));

        public SequenceDetailsViewModel ViewModel { get; }

        public SequencesDetailControl()
        {
            ViewModel = new SequenceDetailsViewModel();
            InitializeComponent();
            SetUpBindings();
            
        }

        private void SequencesDetailControl_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.IsActive = true;

            // The details template is built for the first sequence selected, after the list
            // broadcast it, so that selection is passed on from the list found above.
            if (ViewModel.SelectedSequence == null && DataContext is Sequence sequence)
            {
                for (var parent = VisualTreeHelper.GetParent(this); parent != null; parent = VisualTreeHelper.GetParent(parent))
                {
                    if (parent is FrameworkElement { DataContext: SequencesViewModel list })
                    {
                        ViewModel.Receive(new PropertyChangedMessage<Sequence>(list, nameof(list.Selected), null, sequence));
                        break;
                    }
                }
            }
        }

        private void SequencesDetailControl_Unloaded(object sender, RoutedEventArgs e)
        {
            ViewModel.IsActive = false;
        }

        /// <summary>
        /// The view model acts on the operations selected in the list.
        /// </summary>
        private void ListView_Operations_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var operation in e.RemovedItems.OfType<Operation>())
            {
                ViewModel.SelectedOperations.Remove(operation);
            }
            foreach (var operation in e.AddedItems.OfType<Operation>())
            {
                ViewModel.SelectedOperations.Add(operation);
            }
        }

        private static void HandlePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
