/*
 * Dialog whose text box and number box are bound two-way to SequenceName and Duration. Both
 * properties raise PropertyChanged, so values set from code appear in the controls, and the Cancel
 * button simply hides the dialog.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
	public sealed partial class SequenceDurationDialog : ContentDialog, INotifyPropertyChanged
    {
        int _duration;
        string _sequenceName;

        public SequenceDurationDialog()
        {
            InitializeComponent();
        }

        public int Duration { get => _duration; set => Set(ref _duration, value); }
        public string SequenceName { get => _sequenceName; set => Set(ref _sequenceName, value); }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values are ignored, so no notification fires and a two-way binding writing
            // back the same value does not loop.
            if (Equals(storage, value))
            {
                return;
            }

            storage = value;
            OnPropertyChanged(propertyName);
        }


        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }
    }
}
