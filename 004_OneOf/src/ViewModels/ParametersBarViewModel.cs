/*
 * Tracks which acoustic devices are selected, works out whether they share one parameter set, and
 * pushes the chosen set to them through the native service. Setting SelectedDevices computes the
 * common set, flags differing sets or differing unsaved changes, then assigns SelectedParameterSet
 * while _deviceSelectionChange is raised. The selected set is change-tracked: each tracked change
 * may restart a measurement for an inverted criteria orientation and fires a debounced update that
 * runs on the UI thread. LoadData fills ParameterSets, and Cleanup detaches tracking and the
 * debouncer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using CommunityToolkit.Mvvm.Messaging;

namespace OneOf.ViewModels
{
    public class ParametersBarViewModel : ParameterGenericViewModel
    {
        #region private objects
        /// <summary>
        /// Both services are resolved from the default Ioc container when the instance is built;
        /// GetRequiredService throws if either is not registered.
        /// </summary>
        private readonly IParameterRepository _parametersRepository = Ioc.Default.GetRequiredService<IParameterRepository>();
        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();

        private ObservableCollection<ParameterSet> _parameterSets;
        /// <summary>
        /// Cleanup sets this to null, after which tracked changes invoke nothing because of the
        /// null-conditional call; OnTrackedPropertyChanged replaces it after each update.
        /// </summary>
        private Action _debouncedEvent;
        private List<AccousticDevice> _selectedDevices;
        private bool _hasDifferentSelectedSets;
        /// <summary>
        /// True only while the SelectedDevices setter runs, so the SelectedParameterSet setter can
        /// tell a selection-driven assignment from a user pick.
        /// </summary>
        private bool _deviceSelectionChange;
        #endregion

        #region constructors
        public ParametersBarViewModel()
            : base()
        {
            ParameterSets = new ObservableCollection<ParameterSet>();
            // Assigning through the setter runs the common-set logic on an empty list, which sets
            // HasDifferentSelectedSets to false and leaves SelectedParameterSet null.
            SelectedDevices = new List<AccousticDevice>();

            CreateDebouncer();
        }

        ~ParametersBarViewModel()
        {
        }
        #endregion

        #region public properties
        public bool ShowEditor
            => SelectedDevices.Count > 0;

        public ObservableCollection<ParameterSet> ParameterSets
        {
            get => _parameterSets;
            set
            {
                SetProperty(ref _parameterSets, value);
            }
        }

        public List<AccousticDevice> SelectedDevices
        {
            get => _selectedDevices;
            set
            {
                _deviceSelectionChange = true;

                SetProperty(ref _selectedDevices, value);

                OnPropertyChanged(nameof(ShowEditor));

                // FindCommonParameterSets reads _selectedDevices, so it must run after SetProperty
                // has stored the new list; SetToDifferentWithChanges only acts when the sets
                // matched, so it must run after that.
                var selectedParameterSet = FindCommonParameterSets(value);
                SetToDifferentWithChanges(value);

                SelectedParameterSet = selectedParameterSet;

                _deviceSelectionChange = false;
            }
        }

        public override ParameterSet SelectedParameterSet
        {
            get => _selectedParameterSet;
            set
            {
                // Reassigning the current value returns early, so tracking is not detached and
                // re-attached and nothing is sent to the devices.
                if (_selectedParameterSet == value)
                    return;

                if (_selectedParameterSet != null)
                {
                    // Detaching first stops edits made to the outgoing set from triggering further
                    // device updates.
                    _selectedParameterSet.StopTracking();
                    _selectedParameterSet.TrackedPropertyChanged -= SelectedParameterSet_TrackedPropertyChanged;
                }

                // Switching from one set to a different one pushes the new set to every selected
                // device with the flag false.
                if (_selectedParameterSet != null
                    && value != null
                    && !_selectedParameterSet.Equals(value))
                    _nativeService.UpdateParameterSet(SelectedDevices, value, false);

                // Going from no set to a set pushes it only when several devices are selected and
                // the user made the pick; for example, two devices with different sets yield null,
                // and choosing a set afterwards sends it to both.
                if (_selectedParameterSet == null
                    && value != null
                    && SelectedDevices.Count > 1
                    && !_deviceSelectionChange)
                    _nativeService.UpdateParameterSet(SelectedDevices, value, false);

                // The comparer decides whether SetProperty sees a change; if it judges the values
                // equal, the field keeps the old instance.
                if (UseMultiSelectionComparer)
                {
                    SetProperty(ref _selectedParameterSet, value, new MultiSelectionParameterSetEqualityComparer());
                }
                else
                {
                    SetProperty(ref _selectedParameterSet, value);
                }

                // The condition holds when Equals and reference equality disagree, such as an
                // equal but distinct instance; nothing in this class sets the flag back to false.
                if (_selectedParameterSet != null
                    && value != null
                    && (_selectedParameterSet.Equals(value) != (_selectedParameterSet == value)))
                {
                    UseMultiSelectionComparer = true;
                }

                // Tracking is attached to whatever instance the field holds after SetProperty,
                // which may be the old one if the comparer rejected the change.
                if (_selectedParameterSet != null)
                {
                    _selectedParameterSet.TrackedPropertyChanged += SelectedParameterSet_TrackedPropertyChanged;
                    _selectedParameterSet.StartTracking();
                }
            }
        }

        public bool UseMultiSelectionComparer { get; set; }

        public bool HasDifferentSelectedSets
        {
            get => _hasDifferentSelectedSets;
            set
            {
                SetProperty(ref _hasDifferentSelectedSets, value);
                OnPropertyChanged(nameof(ShowEditor));
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// The built-in set always ends up first: the stored default if it is built in, otherwise a
        /// freshly created one, followed by each set returned without copies.
        /// </summary>
        public async Task LoadData()
        {
            using (var ctx = _dbContextScopeFactory.CreateReadOnly())
            {
                await LoadEditorData();

                _parameterSets.Clear();

                var sets = await _parametersRepository.GetWithoutCopiesAsync();

                if (await _parametersRepository.GetDefault() is ParameterSet parameterSet
                    && parameterSet.IsBuiltIn)
                    _parameterSets.Add(parameterSet);
                else
                    _parameterSets.Add(ParameterSet.CreateBuiltIn());

                foreach (var set in sets)
                {
                    if (set.Sequence != null)
                    {
                        // The set's sequence reference is replaced by a full load by id so the
                        // editor sees its complete contents.
                        set.Sequence = await _sequenceRepository.GetFullByIdAsync(set.Sequence.Id);
                    }

                    _parameterSets.Add(set);
                }
            }
        }

        /// <summary>
        /// Call when the view goes away; after this no tracked change reaches the devices.
        /// </summary>
        public void Cleanup()
        {
            if (_selectedParameterSet != null)
            {
                _selectedParameterSet.StopTracking();
                _selectedParameterSet.TrackedPropertyChanged -= SelectedParameterSet_TrackedPropertyChanged;
            }

            _debouncedEvent = null;
        }

        /// <summary>
        /// Only the stored names are folded: listed lowercase accented letters become plain ones
        /// and the result is upper-cased, so the caller must pass an uppercase unaccented name; a
        /// set named "Défaut" matches "DEFAUT" but not "defaut".
        /// </summary>
        public void TryLoadParameterSet(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                return;
            }

            ParameterSet parameterSet = ParameterSets.FirstOrDefault(
                    x => x.Name.Replace("à", "a")
                               .Replace("â", "a")
                               .Replace("ä", "a")
                               .Replace("é", "e")
                               .Replace("è", "e")
                               .Replace("ê", "e")
                               .Replace("î", "i")
                               .Replace("ï", "i")
                               .Replace("ö", "o")
                               .Replace("ü", "u")
                               .Replace("ç", "c").ToUpperInvariant() == parameterName);

            // A match with devices selected loads the set and reports success; with no devices the
            // warning is sent whether or not a set matched; otherwise an error names the unmatched
            // input.
            if (parameterSet != null && SelectedDevices.Count > 0)
            {
                SelectedParameterSet = parameterSet;

                var message = String.Format(ResourceExtensions.GetLocalized("InfoBar_ParameterSetLoaded_Message"), parameterSet.Name, string.Join(", ", SelectedDevices.Select(d => d.Name)));

                var msg = new InfoBarMessage(
                  ResourceExtensions.GetLocalized("InfoBar_Success"),
                  message,
                  InfoBarSeverity.Success);

                Messenger.Send(msg);
            }
            else if (SelectedDevices.Count == 0)
            {
                var msg = new InfoBarMessage(
                 ResourceExtensions.GetLocalized("InfoBar_Warning"),
                 ResourceExtensions.GetLocalized("InfoBar_No_Device_Selected_Message"),
                 InfoBarSeverity.Warning);

                Messenger.Send(msg);
            }
            else
            {
                string message = String.Format(ResourceExtensions.GetLocalized("InfoBar_No_Matching_parameter_Set_Message"), parameterName);

                var msg = new InfoBarMessage(
                               ResourceExtensions.GetLocalized("InfoBar_Warning"),
                               message,
                               InfoBarSeverity.Error);

                Messenger.Send(msg);
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Groups the stored _selectedDevices, not the argument, by their current set under
        /// ParameterSetEqualityComparer; one group returns its key, more than one flags difference
        /// and returns null, and null devices fall into a null-keyed group.
        /// </summary>
        private ParameterSet FindCommonParameterSets(IList<AccousticDevice> devices)
        {
            if (devices != null && devices.Count > 0)
            {
                var sets = _selectedDevices.GroupBy(d => d?.CurrentParameterSet, new ParameterSetEqualityComparer()).ToList();

                HasDifferentSelectedSets = !(sets.Count == 1);

                if (!HasDifferentSelectedSets)
                {
                    return sets.First().Key;
                }
            }
            else
                HasDifferentSelectedSets = false;

            return null;
        }

        /// <summary>
        /// Even when all devices share one set, they count as different if their unsaved changes
        /// differ; the first device's changes form a name-to-value map that every other device must
        /// match in count, names and values.
        /// </summary>
        private void SetToDifferentWithChanges(IList<AccousticDevice> selectedDevices)
        {
            if (!HasDifferentSelectedSets
                && selectedDevices != null
                && selectedDevices.Count > 1)
            {
                // If no device has changes there is nothing to compare and the flag stays false.
                if (selectedDevices.All(x => !x.CurrentParameterSet.IsChanged))
                    return;

                var changes = new Dictionary<string, object>();

                foreach (var change in selectedDevices[0].CurrentParameterSet.GetChanges())
                {
                    changes.Add(change.PropertyName, change.NewValue);
                }

                for (int i = 1; i < selectedDevices.Count; i++)
                {
                    var newChanges = selectedDevices[i].CurrentParameterSet.GetChanges();

                    // Example: device A changed one property and device B changed two, so the
                    // counts 1 and 2 differ and the flag is set without further checks.
                    if (changes.Count != newChanges.Count())
                    {
                        HasDifferentSelectedSets = true;
                        return;
                    }

                    foreach (var change in newChanges)
                    {
                        if (!changes.ContainsKey(change.PropertyName))
                        {
                            HasDifferentSelectedSets = true;
                            return;
                        }

                        if (!Equals(changes[change.PropertyName], (object)change.NewValue))
                        {
                            HasDifferentSelectedSets = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a set onto its list entry: a built-in set becomes the list's built-in, adding one
        /// if absent; a copy becomes the entry whose Id equals its OriginalId, or null; any other
        /// set is returned as is.
        /// </summary>
        private ParameterSet FindParameterSetInList(ParameterSet parameterSet)
        {
            if (parameterSet == null)
                return null;

            if (parameterSet.IsBuiltIn)
            {
                var builtIn = ParameterSets.FirstOrDefault(p => p.IsBuiltIn);

                if (builtIn == null)
                {
                    builtIn = ParameterSet.CreateBuiltIn();
                    ParameterSets.Add(builtIn);
                }

                return builtIn;
            }
            else if (parameterSet.IsCopy)
            {
                return ParameterSets.FirstOrDefault(p => p.Id == parameterSet.OriginalId);
            }
            else
            {
                return parameterSet;
            }
        }

        private async void SelectedParameterSet_TrackedPropertyChanged(object sender, TrackedChange e)
        {
            if (e.PropertyName == nameof(ParameterSet.DisplayParameterSet))
                await CheckInvertedCriteria(sender as ParameterSet, e);

            // Every tracked change, including display-set changes after the orientation check,
            // goes through the debounced action.
            _debouncedEvent?.Invoke();
        }

        private async Task CheckInvertedCriteria(ParameterSet parameterSet, TrackedChange e)
        {
            // Acts only with exactly one selected device that is working and whose current set has
            // a different criteria orientation from the new display set; otherwise nothing is sent
            // or restarted.
            if (SelectedDevices.Count == 1 && SelectedDevices.Any(device => device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(e.NewValue as DisplayParameterSet)))
            {
                var msg = new InfoBarMessage(
                   ResourceExtensions.GetLocalized("InfoBar_Inverted_Position_Detected_Title"),
                   ResourceExtensions.GetLocalized("InfoBar_Inverted_Position_Detected_Auto_Restart_Message"),
                   InfoBarSeverity.Warning);

                Messenger.Send(msg);
            }
            else
                return;

            // With the single-device condition above, this loop restarts at most that one device,
            // each inside its own writable database scope.
            foreach (var device in SelectedDevices)
            {
                if (device.IsWorking && !device.CurrentParameterSet.HasSameCriteriaOrientation(e.NewValue as DisplayParameterSet))
                {
                    using (var ctx = _dbContextScopeFactory.Create())
                    {
                        await _nativeService.SendMeasurementRestart(device, true);
                    }
                }
            }
        }

        private void CreateDebouncer()
        {
            Action eventToDebounce = async () =>
            {
                await OneOfUtils.DispatchToUIAsync(async () =>
                {
                    await OnTrackedPropertyChanged();
                });
            };
            // The action is wrapped by DebounceHelper.Debounce with 100, and the inner call is
            // dispatched to the UI thread before updating devices.
            _debouncedEvent = DebounceHelper.Debounce(eventToDebounce, 100);
        }

        private async Task OnTrackedPropertyChanged()
        {
            // Tracked edits are sent with the flag true, unlike explicit selections and reverts,
            // which send false.
            await _nativeService.UpdateParameterSet(SelectedDevices, _selectedParameterSet, true);

            CreateDebouncer();
        }

        /// <summary>
        /// Discards the selected set's tracked edits, then resends that set so the devices match
        /// the reverted values.
        /// </summary>
        public async void RevertClick(object sender, RoutedEventArgs e)
        {
            _selectedParameterSet.RejectChanges();

            await _nativeService.UpdateParameterSet(SelectedDevices, SelectedParameterSet, false);
        }
        #endregion
    }
}
