/*
 * Keeps a ParameterSet model and the editor's display preset, sequence and watch selections in
 * step in both directions, while the XAML binds the other fields straight to the model. Setting
 * SelectedParameterSet subscribes to the model's PropertyChanged and copies its three links into
 * the Selected* dependency properties. Later model changes come back through
 * ParameterSet_PropertyChanged, and user selections reach the model through the Selected* change
 * callbacks. The static LocalChange flag is raised around each write from the editor to the model
 * so that the model's notification is not echoed back. FilteredSequences, which depends on the
 * device types in Devices, limits which sequences are offered and accepted.
 */
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using OneOf.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
    public sealed partial class ParameterSetEditor : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public static int count = 0;
        /// <summary>
        /// Changing this runs OnParameterSetChanged, which moves the PropertyChanged subscription
        /// to the new set and reloads the three selections from it.
        /// </summary>
        public static readonly DependencyProperty SelectedParameterSetProperty =
            DependencyProperty.Register("SelectedParameterSet", typeof(ParameterSet), typeof(ParameterSetEditor),
                new PropertyMetadata(null, OnParameterSetChanged));

        public static readonly DependencyProperty DisplayParameterSetsProperty =
            DependencyProperty.Register("DisplayParameterSets", typeof(IList<DisplayParameterSet>), typeof(ParameterSetEditor),
                new PropertyMetadata(new List<DisplayParameterSet>()));

        public static readonly DependencyProperty SequencesProperty =
            DependencyProperty.Register("Sequences", typeof(IList<Sequence>), typeof(ParameterSetEditor),
                new PropertyMetadata(new List<Sequence>()));

        public static readonly DependencyProperty WatchesProperty =
            DependencyProperty.Register("Watches", typeof(IList<Watch>), typeof(ParameterSetEditor),
                new PropertyMetadata(new List<Watch>()));

        /// <summary>
        /// OnDeviceChanged runs only when the whole list is replaced. Adding or removing items in
        /// the current list does not run it, so code that changes the list in place must call
        /// UpdateSequences itself.
        /// </summary>
        public static readonly DependencyProperty DevicesProperty =
            DependencyProperty.Register("Devices", typeof(IList<AccousticDevice>), typeof(ParameterSetEditor),
                new PropertyMetadata(new List<AccousticDevice>(), OnDeviceChanged));

        /// <summary>
        /// Each of the three selection properties has a change callback that writes its new value
        /// into the matching link of SelectedParameterSet.
        /// </summary>
        public static readonly DependencyProperty SelectedDisplayParameterSetProperty =
            DependencyProperty.Register("SelectedDisplayParameterSet", typeof(DisplayParameterSet), typeof(ParameterSetEditor),
                new PropertyMetadata(null, OnSelectedDisplayParameterSetChanged));

        public static readonly DependencyProperty SelectedSequenceProperty =
            DependencyProperty.Register("SelectedSequence", typeof(Sequence), typeof(ParameterSetEditor),
                new PropertyMetadata(null, OnSelectedSequenceChanged));

        public static readonly DependencyProperty SelectedWatchProperty =
            DependencyProperty.Register("SelectedWatch", typeof(Watch), typeof(ParameterSetEditor),
                new PropertyMetadata(null, OnSelectedWatchChanged));

        /// <summary>
        /// Chooses which sequence combo box the XAML shows: true shows FilteredSequences and false
        /// shows the full Sequences list.
        /// </summary>
        public static readonly DependencyProperty NeedFilterProperty =
            DependencyProperty.Register("NeedFilter", typeof(bool), typeof(ParameterSetEditor),
                new PropertyMetadata(false));

        /// <summary>
        /// The command properties below create these on first read and reuse them after that, so
        /// bindings always get the same instance.
        /// </summary>
        private ICommand _clearDisplayParameterSetCommand, _clearSequenceCommand, _clearWatchCommand;



        public ParameterSetEditor()
        {
            Escapements = Enum.GetValues(typeof(CommunicationApi.Enums.EscapementType)).Cast<CommunicationApi.Enums.EscapementType>().ToList();
            FrequencyValues = new List<double> { 2.5, 3, 3.5, 4, 5 };
            IntegrationTimeValues = new List<int> { 2, 4, 6, 8, 10, 20, 30, 60 };
            StabilizationTimeValues = new List<int> { 0, 3, 5, 10, 20, 30, 60 };
            InitializeComponent();

            Loaded += ParameterSetEditor_Loaded;
            Unloaded += ParameterSetEditor_Unloaded;
            Watches = new List<Watch>();
        }


        private void ParameterSetEditor_Loaded(object sender, RoutedEventArgs e)
        {
            if (SelectedParameterSet is not null)
            {
                SelectedParameterSet.PropertyChanged -= ParameterSet_PropertyChanged;
                SelectedParameterSet.PropertyChanged += ParameterSet_PropertyChanged;
                LastParameterSet = SelectedParameterSet;
            }
        }

        /// <summary>
        /// Detaches the handler from the last set seen, so a model that outlives the control no
        /// longer calls into it.
        /// </summary>
        private void ParameterSetEditor_Unloaded(object sender, RoutedEventArgs e)
        {
            if (LastParameterSet is not null)
            {
                LastParameterSet.PropertyChanged -= ParameterSet_PropertyChanged;
            }
            DataContext = null;
        }

        public List<CommunicationApi.Enums.EscapementType>? Escapements { get; set; }

        public List<double> FrequencyValues { get; }

        public List<int> IntegrationTimeValues { get; }

        public List<int> StabilizationTimeValues { get; }

        public List<int> MeasurementTimeValues { get; }

        public ParameterSet SelectedParameterSet
        {
            get => (ParameterSet)GetValue(SelectedParameterSetProperty);
            set => SetValue(SelectedParameterSetProperty, value);
        }

        public IList<DisplayParameterSet> DisplayParameterSets
        {
            get => (IList<DisplayParameterSet>)GetValue(DisplayParameterSetsProperty);
            set => SetValue(DisplayParameterSetsProperty, value);
        }

        public IList<Sequence> Sequences
        {
            get => (IList<Sequence>)GetValue(SequencesProperty);
            set => SetValue(SequencesProperty, value);
        }

        public IList<Watch> Watches
        {
            get => (IList<Watch>)GetValue(WatchesProperty);
            set => SetValue(WatchesProperty, value);
        }

        public IList<AccousticDevice> Devices
        {
            get => (IList<AccousticDevice>)GetValue(DevicesProperty);
            set => SetValue(DevicesProperty, value);
        }

        public DisplayParameterSet SelectedDisplayParameterSet
        {
            get => (DisplayParameterSet)GetValue(SelectedDisplayParameterSetProperty);
            set => SetValue(SelectedDisplayParameterSetProperty, value);
        }

        public Sequence SelectedSequence
        {
            get => (Sequence)GetValue(SelectedSequenceProperty);
            set => SetValue(SelectedSequenceProperty, value);
        }

        public Watch SelectedWatch
        {
            get => (Watch)GetValue(SelectedWatchProperty);
            set => SetValue(SelectedWatchProperty, value);
        }

        public bool NeedFilter
        {
            get { return (bool)GetValue(NeedFilterProperty); }
            set { SetValue(NeedFilterProperty, value); }
        }

        public ICommand ClearDisplayParameterSetCommand =>
            _clearDisplayParameterSetCommand ?? (_clearDisplayParameterSetCommand = new RelayCommand(ClearDisplayParameterSet));

        public ICommand ClearSequenceCommand =>
            _clearSequenceCommand ?? (_clearSequenceCommand = new RelayCommand(ClearSequence));

        public ICommand ClearWatchCommand =>
            _clearWatchCommand ?? (_clearWatchCommand = new RelayCommand(ClearWatch));

        /// <summary>
        /// Each read builds a fresh result, so the OneWay binding sees a change only when
        /// UpdateSequences raises PropertyChanged. With no devices every sequence is offered. With
        /// devices of mixed types none is offered. Otherwise only sequences whose DeviceType equals
        /// the shared device type are offered. For example, two devices of type A yield the A
        /// sequences, while one A and one B yield an empty list.
        /// </summary>
        public IEnumerable<Sequence> FilteredSequences
        {
            get
            {
                if (Devices.Count == 0)
                {
                    return Sequences;
                }

                if (Devices.Count > 1)
                {
                    if (Devices.Any(x => x.Type != Devices.First().Type))
                    {
                        return Enumerable.Empty<Sequence>();
                    }

                }
                var sequences = new List<Sequence>();
                foreach (var i in Sequences)
                {
                    if (i.DeviceType == Devices.First().Type)
                        sequences.Add(i);
                }
                return sequences;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {

            if (Equals(storage, value))
            {
                return;
            }

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the notification only; the filter itself is evaluated again by whatever reads
        /// FilteredSequences next.
        /// </summary>
        public void UpdateSequences()
        {
            OnPropertyChanged(nameof(FilteredSequences));
        }

        private static void OnParameterSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ParameterSetEditor editor)
            {
                // Unsubscribing the old set first stops a set that is no longer edited from
                // pushing its changes into this editor.
                if(e.OldValue is ParameterSet oldSet)
                {
                    oldSet.PropertyChanged -= editor.ParameterSet_PropertyChanged;
                }
                if (e.NewValue is ParameterSet set)
                {
                    set.PropertyChanged += editor.ParameterSet_PropertyChanged;

                    // Each assignment below that changes a value runs the matching selection
                    // callback. That callback at most writes the same value back into the new set
                    // under LocalChange.
                    editor.SelectedDisplayParameterSet = set.DisplayParameterSet;

                    // A null sequence is always taken. A non-null sequence is taken when
                    // FilteredSequences contains it or when no device is attached; otherwise
                    // SelectedSequence keeps its previous value. For example, with one device of
                    // type A and a set whose sequence has type B, the selection is left as it was.
                    if (set.Sequence == null || editor.FilteredSequences.Contains(set.Sequence) || editor.Devices.Count() == 0)
                        editor.SelectedSequence = set.Sequence;
                    editor.SelectedWatch = set.Watch;
                    // Remembered so that Unloaded can detach the handler.
                    editor.LastParameterSet = set;

                }
                else
                {
                    // With no set, the callbacks find SelectedParameterSet null and write nothing,
                    // so only the editor's own selections are cleared.
                    editor.SelectedDisplayParameterSet = null;
                    editor.SelectedSequence = null;
                    editor.SelectedWatch = null;
                }

            }
        }

        private void ParameterSet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is ParameterSet param)
            {
                switch (e.PropertyName)
                {
                    case nameof(ParameterSet.DisplayParameterSet):
                        {
                            // LocalChange is true while an editor is writing this link itself, so
                            // the notification is its own echo and is dropped.
                            if (LocalChange)
                                return;
                            SelectedDisplayParameterSet = param.DisplayParameterSet;
                        }
                        return;
                    case nameof(ParameterSet.Sequence):
                        {
                            // A sequence outside the current filter is ignored and the selection
                            // keeps its old value. A null sequence is accepted and clears the
                            // selection.
                            if (LocalChange || (param.Sequence != null && !FilteredSequences.Contains(param.Sequence)))
                                return;
                            SelectedSequence = param.Sequence;
                        }
                        return;
                    case nameof(ParameterSet.Watch):
                        {
                            if (LocalChange)
                                return;
                            // A watch with a non-default Id that is missing from Watches is
                            // appended first, so the combo box can show it as selected. A watch
                            // whose Id is default is selected without being added.
                            if (param.Watch != null && param.Watch.Id != default && !Watches.Any(x => x.Id == param.Watch.Id))
                            {
                                Watches.Add(param.Watch);
                            }
                            SelectedWatch = param.Watch;
                        }
                        return;
                }
            }
        }

        /// <summary>
        /// Because the flag is static, every editor instance shares it. It is true only for the
        /// span of a synchronous write into the model.
        /// </summary>
        public static bool LocalChange { get; set; } = false;
        public ParameterSet LastParameterSet { get; set; }
        private static void OnSelectedDisplayParameterSetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ParameterSetEditor editor && editor.SelectedParameterSet != null)
            {
                // Any PropertyChanged that this assignment raises synchronously reaches
                // ParameterSet_PropertyChanged while the flag is still true.
                LocalChange = true;
                editor.SelectedParameterSet.DisplayParameterSet = e.NewValue as DisplayParameterSet;
                LocalChange = false;
            }
        }

        private static void OnDeviceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ParameterSetEditor editor)
            {
                // A new device list can change which sequences qualify, so the sequence list is
                // told to re-read.
                editor.UpdateSequences();
            }
        }

        private static void OnSelectedSequenceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Null is written only when ClearSequence has set clearSeq. Any other null arriving
            // through the TwoWay binding leaves the model's sequence as it is.
            if (d is ParameterSetEditor editor && editor.SelectedParameterSet != null && (e.NewValue != null || editor.clearSeq))
            {

                LocalChange = true;
                // A non-null sequence reaches the model only if FilteredSequences contains it,
                // even when NeedFilter is false and the unfiltered list is shown.
                if(e.NewValue == null || editor.FilteredSequences.Contains((e.NewValue as Sequence)))
                    editor.SelectedParameterSet.Sequence = e.NewValue as Sequence;
                LocalChange = false;
            }
        }

        private static void OnSelectedWatchChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ParameterSetEditor editor && editor.SelectedParameterSet != null)
            {
                LocalChange = true;
                var watch = (e.NewValue as Watch);

                // Matching by Id keeps the chosen watch present in the list the combo box shows.
                // Unlike the sequence path, null is written straight through, so clearing needs no
                // flag.
                if (watch != null && !editor.Watches.Any(x => x.Id == watch.Id))
                {
                    editor.Watches.Add(watch);
                }

                editor.SelectedParameterSet.Watch = watch;
                LocalChange = false;
            }
        }

        /// <summary>
        /// The change callback carries this null into the model's DisplayParameterSet.
        /// </summary>
        private void ClearDisplayParameterSet()
        {
            SelectedDisplayParameterSet = null;
        }

        /// <summary>
        /// Lets OnSelectedSequenceChanged tell an explicit clear from other null selections. The
        /// callback runs synchronously inside the assignment, so resetting the flag right after it
        /// is enough.
        /// </summary>
        bool clearSeq = false;
        private void ClearSequence()
        {
            clearSeq = true;
            SelectedSequence = null;
            clearSeq = false;
        }

        /// <summary>
        /// OnSelectedWatchChanged passes this null straight into the model's Watch.
        /// </summary>
        private void ClearWatch()
        {
            SelectedWatch = null;
        }
    }
}
