/*
 * Edits the operation tree of one sequence at a time and mirrors it as a flat, depth-first list in
 * Operations for display. Receive loads the chosen sequence after offering to save the previous
 * one. The add, duplicate, loop, delete and move commands change the tree through AddChild,
 * AddSibling and Cut, then either insert the new node into the flat list or rebuild the whole list
 * with RefreshTree. Deleted nodes wait in _pendingDeletions and only leave the database when Save
 * runs, which also updates the sequence, passes it to the native service and broadcasts an update
 * message.
 */
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.UI.Xaml.Controls;

namespace OneOf.ViewModels
{
    /// <summary>
    /// ObservableRecipient registers the IRecipient handler below only while the instance is
    /// active, so Receive runs only after IsActive has been set to true.
    /// </summary>
    public class SequenceDetailsViewModel : ObservableRecipient, IRecipient<PropertyChangedMessage<Sequence>>
    {
        /// <summary>
        /// Services are resolved from the Ioc container when the field initialisers run, so the
        /// container must be configured before this view model is constructed, or
        /// GetRequiredService throws.
        /// </summary>
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();

        /// <summary>
        /// Each list holds every value of its enum and is built once per instance.
        /// </summary>
        public List<AlphaMode> AlphaModes { get; set; } = EnumUtils.Values<AlphaMode>().ToList();
        public List<PosMode> PositionModes { get; set; } = EnumUtils.Values<PosMode>().ToList();
        public List<MovementSpeed> MovementSpeeds { get; set; } = EnumUtils.Values<MovementSpeed>().ToList();
        public List<DevicePosition> DevicePositions { get; set; } = EnumUtils.Values<DevicePosition>().ToList();


        /// <summary>
        /// Operations already cut from the tree by DeleteOperation; they are removed from the
        /// database only in Save, which clears the list after issuing the deletes; Receive clears
        /// it when another sequence is loaded.
        /// </summary>
        private IList<Operation> _pendingDeletions = new List<Operation>();

        public SequenceDetailsViewModel()
        {
            Operations = new ObservableCollection<Operation>();
            SelectedOperations = new ObservableCollection<Operation>();

            // SelectedOperation and ButtonsEnabled are computed from SelectedOperations, so every
            // change to the selection has to raise both for bindings to refresh.
            SelectedOperations.CollectionChanged += (sender, e) =>
            {
                OnPropertyChanged(nameof(SelectedOperation));
                OnPropertyChanged(nameof(ButtonsEnabled));
            };

            _isEditionPaneOpen = WindowSizeHelper.IsWideEnough();
        }

        ~SequenceDetailsViewModel()
        {
        }

        /// <summary>
        /// Acts only on "Selected" changes sent by a SequencesViewModel itself, since the type
        /// comparison is exact. The save prompt appears only if the current sequence still exists
        /// in the database. The new sequence is then loaded in full in a read-only scope.
        /// </summary>
        public async void Receive(PropertyChangedMessage<Sequence> message)
        {
            if (message.Sender.GetType() == typeof(SequencesViewModel) && message.PropertyName == "Selected")
            {
                if (SelectedSequence != null && await IsSelectedSequenceInDatabase())
                {
                    await AskSave();
                }
                using (var scope = _dbContextScopeFactory.CreateReadOnly())
                {
                    if (message.NewValue != null)
                    {
                        // Deletions still queued were discarded with the sequence being left.
                        _pendingDeletions.Clear();
                        var sequence = await _sequenceRepository.GetFullByIdAsync(message.NewValue.Id);
                        SelectedSequence = sequence;
                        // Tracking starts after loading, so IsChanged reflects only edits made
                        // from here on.
                        SelectedSequence.StartTracking();
                    }
                }

                // Runs even when NewValue is null, in which case the tree is rebuilt from the
                // sequence that was already selected.
                RefreshTree();
            }
        }

        /// <summary>
        /// Reads the operation's position in the flat list, so the view must already have moved it
        /// there. Index is treated as 1-based. For example, an operation with Index 2 now at list
        /// slot 4 gives newPos 5; 5 &gt; 2 selects After, so it lands after the node whose Index is
        /// 5.
        /// </summary>
        public async Task MoveOperation(Operation operation)
        {
            var newPos = Operations.IndexOf(operation) + 1;
            var order = newPos > operation.Index ? InsertOrder.Next : InsertOrder.Previous;
            await MoveAt(operation, newPos, order);
            // Moving a group also moves its children in the tree, but the flat list only moved the
            // group row, so the list is rebuilt.
            if (operation is OperationGroup)
                RefreshTree();
        }

        /// <summary>
        /// Finds the target node by Index through a depth-first walk. If there is no such node, or
        /// the target is a direct child of the moving operation, the tree is left as it is and the
        /// list is rebuilt, which puts the dragged row back.
        /// </summary>
        private async Task MoveAt(Operation operation, int index, InsertOrder order = InsertOrder.Next)
        {
            _logger.Debug($"Moving op from {operation.Index} -> {index} ({order})");
            var atIndex = SelectedSequence.TraverseDepthFirst().FirstOrDefault(n => n.Index == index); 

            if (atIndex != null && atIndex.Parent != operation) // cannot move into itself
            {
                if (operation != atIndex)
                {
                    operation.Cut();
                    // Dropping "after" a group makes the operation the group's first child. The
                    // early return skips the loop question and the empty-group trimming below.
                    if (order == InsertOrder.Next && atIndex is OperationGroup og)
                    {
                        og.AddChild(operation, InsertPosition.First);
                        return;
                    }
                    else
                    {
                        atIndex.AddSibling(operation, order);
                    }
                }

                // Once the operation is placed, the sibling with the highest Index below it
                // decides the question. If that sibling is a group, the user may move the
                // operation to the end of it. If the operation is instead the last child of a
                // nested group, the user may move it out, after that group.
                var sourceParent = operation.Parent;
                var last = sourceParent!.Children.OrderBy(o => o.Index).LastOrDefault(o => o.Index < operation.Index);

                if (last is OperationGroup lastLoop) // inseting TO
                {
                    if (await AskLoop() == ContentDialogResult.Primary) // inside 
                    {
                        operation.Cut();
                        lastLoop.AddChild(operation, InsertPosition.Last);
                    }
                }
                else
                if (operation.Depth > 1 && sourceParent.Children.OrderBy(o => o.Index).LastOrDefault() == operation) // inserting FROM
                {
                    if (await AskLoop() == ContentDialogResult.Secondary) // outside 
                    {
                        operation.Cut();
                        sourceParent!.AddSibling(operation, InsertOrder.Next);
                    }
                }


                // Only a successful trim triggers a rebuild. Otherwise the flat list keeps the
                // order the view produced.
                if (SelectedSequence.TrimEmptyGroups())
                {
                    RefreshTree();
                }
            }
            else
            {
                RefreshTree();
            }
        }

        #region Properties

        private OneOf.Core.Models.Operation _newOperationSelection;
        private AsyncRelayCommand _duplicateCommand;
        private AsyncRelayCommand _addResetOperationCommand;
        private AsyncRelayCommand _addMM2000DemagOperationCommand;
        private AsyncRelayCommand _addMM2000MagOperationCommand;
        private AsyncRelayCommand _addMM2000MagMeasureOperationCommand;
        private AsyncRelayCommand _addMM2000WatchPlacementOperationCommand;
        private AsyncRelayCommand _addMM2000PauseOperationCommand;

        public Sequence SelectedSequence
        {
            get => _selectedSequence;
            set => SetProperty(ref _selectedSequence, value);
        }

        public ObservableCollection<Operation> Operations
        {
            get => _operations;
            set => SetProperty(ref _operations, value);
        }

        public ObservableCollection<Operation> SelectedOperations
        {
            get => _selectedOperations;
            set => SetProperty(ref _selectedOperations, value);
        }

        /// <summary>
        /// With nothing selected this falls back to the sequence itself, so add commands target the
        /// sequence root. It is null only when no sequence is loaded. The setter fires
        /// CollectionChanged twice, once for Clear and once for Add. _duplicateCommand is created
        /// only when DuplicateCommand is first read; before that, this setter and UpdateButtons
        /// have no command to notify.
        /// </summary>
        public Operation SelectedOperation
        {
            get => SelectedOperations.FirstOrDefault() ?? SelectedSequence;
            set
            {
                SelectedOperations.Clear();
                SelectedOperations.Add(value);
                _duplicateCommand?.NotifyCanExecuteChanged();
            }
        }

        public void UpdateButtons()
        {
            _duplicateCommand?.NotifyCanExecuteChanged();
        }

        /// <summary>
        /// Calls UpdateMySelf on the first selected operation, or on the sequence when the
        /// selection is empty.
        /// </summary>
        public void UpdateSelctedOperation()
        {
            if (SelectedOperation != null)
            {
                SelectedOperation.UpdateMySelf();
            }
        }

        /// <summary>
        /// Set to each newly created node so the view can select it. Nothing here copies it into
        /// SelectedOperations.
        /// </summary>
        public Operation NewOperationSelection
        {
            get => _newOperationSelection;
            set => SetProperty(ref _newOperationSelection, value);
        }

        /// <summary>
        /// Counts only explicit selections. The fallback to the sequence in SelectedOperation does
        /// not enable the buttons.
        /// </summary>
        public bool ButtonsEnabled => SelectedOperations.Count > 0;

        private bool _isEditionPaneOpen;
        private ObservableCollection<Operation> _selectedOperations;
        private ObservableCollection<Operation> _operations;



        public bool IsEditionPaneOpen
        {
            get => _isEditionPaneOpen;
            set
            {
                SetProperty(ref _isEditionPaneOpen, value);
            }
        }


        private AsyncRelayCommand _addContinuousOperationCommand;
        private AsyncRelayCommand _addStaticOperationCommand;
        private AsyncRelayCommand _saveCommand;
        private AsyncRelayCommand _addDemagOperationCommand;
        private RelayCommand _addLoopCommand;
        private RelayCommand _deleteOperationCommand;
        private RelayCommand _toggleEditionPane;
        private Sequence _selectedSequence;

        /// <summary>
        /// Each command is created on first read through ??= and reused afterwards. Every Add
        /// command runs AddOperationAfter with its own operation type.
        /// </summary>
        public IAsyncRelayCommand AddContinuousOperationCommand => _addContinuousOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<ContinuousOperation>);

        public IAsyncRelayCommand AddStaticOperationCommand => _addStaticOperationCommand ??=
            new AsyncRelayCommand(AddOperationAfter<StaticOperation>);

        public IAsyncRelayCommand AddDemagOperationCommand => _addDemagOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<DemagOperation>);

        public IAsyncRelayCommand SaveCommand => _saveCommand ??= new AsyncRelayCommand(Save);

        public ICommand AddLoopCommand => _addLoopCommand ??= new RelayCommand(AddLoopOperation);

        public ICommand DeleteOperationCommand => _deleteOperationCommand ??= new RelayCommand(DeleteOperation);
        

        public ICommand ToggleEditionPane => _toggleEditionPane ??= new RelayCommand(() => IsEditionPaneOpen = !IsEditionPaneOpen);


        /// <summary>
        /// Because SelectedOperation falls back to the sequence, this can execute whenever a
        /// sequence is loaded.
        /// </summary>
        public IAsyncRelayCommand DuplicateCommand => _duplicateCommand ??=
            new AsyncRelayCommand(Duplicate, () => SelectedOperation != null);

        public IAsyncRelayCommand AddResetOperationCommand => _addResetOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<ResetMeasurementOperation>);

        public IAsyncRelayCommand AddMM2000DemagOperationCommand => _addMM2000DemagOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<MM2000Demag>);

        public IAsyncRelayCommand AddMM2000MagOperationCommand => _addMM2000MagOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<MM2000Magnetization>);

        public IAsyncRelayCommand AddMM2000MagMeasureOperationCommand => _addMM2000MagMeasureOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<MM2000MagnetizedMeasure>);

        public IAsyncRelayCommand AddMM2000WatchPlacementOperationCommand => _addMM2000WatchPlacementOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<MM2000WatchPlacement>);

        public IAsyncRelayCommand AddMM2000PauseOperationCommand => _addMM2000PauseOperationCommand ??= 
            new AsyncRelayCommand(AddOperationAfter<MM2000Pause>);

        #endregion

        /// <summary>
        /// Prompts only when tracked changes exist. Discard, or closing the dialog, saves nothing
        /// and leaves the edits in memory.
        /// </summary>
        public async Task AskSave()
        {
            if (SelectedSequence?.IsChanged ?? false)
            {
                var result = await new ContentDialog()
                {
                    Title = "Dialog_Save_Changes_Titles".GetLocalized(),
                    Content = "Dialog_Save_Changes_Content".GetLocalized(),
                    PrimaryButtonText = "Save".GetLocalized(),
                    CloseButtonText = "Discard".GetLocalized(),
                    RequestedTheme = ThemeSelectorService.Theme,
                }.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    await Save();
                }
            }
        }

        /// <summary>
        /// T needs a public parameterless constructor, or Activator throws. A selected sequence, or
        /// a loop when the user answers Inside, receives the step as its last child. Any other
        /// selection, including a loop answered with Outside or a closed dialog, gets the step as
        /// its next sibling.
        /// </summary>
        private async Task AddOperationAfter<T>() where T : Operation
        {
            var op = (Operation)Activator.CreateInstance(typeof(T));

            var addInside = false;

            if (SelectedOperation is Loop)
            {
                var result = await AskLoop();
                addInside = result == ContentDialogResult.Primary;
            }
           
            // add inside a sequence, or inside a loop when asked to
            if (SelectedOperation is Sequence || SelectedOperation is Loop && addInside)
            {
                ((OperationGroup)SelectedOperation).AddChild(op, InsertPosition.Last);
            }
            else
            {
                SelectedOperation.AddSibling(op, InsertOrder.Next);
            }

            // Treats the renumbered Index as the 1-based depth-first position. For example, a
            // selection with Index 3 gives the new sibling Index 4, and it is inserted at slot 3,
            // right below the selection.
            Operations.Insert(op.Index - 1, op);

            NewOperationSelection = op;
        }

        /// <summary>
        /// Follows the same placement rules as AddOperationAfter, but for a copy of the current
        /// selection.
        /// </summary>
        private async Task Duplicate()
        {
            var op = SelectedOperation.Copy() as Operation;

            var addInside = false;

            if (SelectedOperation is Loop)
            {
                var result = await AskLoop();
                addInside = result == ContentDialogResult.Primary;
            }

            if (SelectedOperation is Sequence || SelectedOperation is Loop && addInside) // inside
            {
                ((OperationGroup)SelectedOperation).AddChild(op, InsertPosition.Last); 
            }
            else
            {
                SelectedOperation.AddSibling(op, InsertOrder.Next);
            }

            Operations.Insert(op.Index - 1, op);


            // A copied loop brings its children into the tree, yet only the loop row was inserted
            // into the list, so the list is rebuilt.
            if (op is Loop)
                RefreshTree();

            NewOperationSelection = op;
        }


        /// <summary>
        /// The new loop is placed after the first selected operation, and the remaining selection
        /// is then moved into it.
        /// </summary>
        private void AddLoopOperation()
        {
            var op = new Loop();

            SelectedOperation.AddSibling(op, InsertOrder.Next);


            // Collects selected operations that have an ancestor loop which is also selected. They
            // travel with that loop, and moving them separately would tear them out of it. The
            // upward walk stops at the Sequence, so every selected operation must have a Sequence
            // ancestor.
            var idList = new List<Operation>();

            // check if some selected operations are in some other selected operation
            // if so, we need to remove the child operations from selection, they will be included in the cut
            foreach (Operation o in SelectedOperations.OrderByDescending(o => o.Index))
            {
                var parent = o.Parent;

                while (parent is not Sequence)
                {
                    if (parent is Loop && SelectedOperations.Contains(parent))
                    {
                        idList.Add(o);
                        break;
                    }
                    else
                        parent = parent.Parent;
                }
            }

            foreach (var id in idList) // selected -> used in cut operation
                SelectedOperations.Remove(id);


            // Processing in descending Index order and inserting each operation first keeps the
            // original order inside the loop. For example, Indices 7, 5 and 2 are added in that
            // order and end up as 2, 5, 7.
            foreach (var o in SelectedOperations.OrderByDescending(o => o.Index))
            {
                o.Parent.RemoveChild(o);
                op.AddChild(o, InsertPosition.First);
            }
            
            RefreshTree();

            NewOperationSelection = op;
        }

        /// <summary>
        /// RelayCommand calls this as async void. A single selected loop triggers the
        /// delete-or-ungroup question.
        /// </summary>
        private async void DeleteOperation()
        {
            if (SelectedOperations.Count == 1 && SelectedOperations.First() is Loop loop)
            {
                // Ungrouping inserts each child at the first position of the loop's parent, then
                // cuts the empty loop. Any other answer falls through to plain deletion of the
                // loop.
                if (await AskDeleteOrUngroupLoop() == ContentDialogResult.Secondary)
                {
                    // Descending Index order keeps the children's order, as in AddLoopOperation.
                    foreach (var op in loop.Children.OrderByDescending(o => o.Index).ToList())
                    {
                        var parent = loop.Parent;
                        loop.RemoveChild(op);
                        parent.AddChild(op, InsertPosition.First);
                    }
                    loop.Cut();
                    _pendingDeletions.Add(loop);
                    SelectedSequence.RecomputeIndices();
                    SelectedSequence.RecomputeDuration();
                    RefreshTree();
                    return;
                }    
            }

            
            // The deepest operations go first, so the check against one-child loops sees earlier
            // cuts. For example, if both children of a loop are selected, the first cut leaves one
            // child, and the second climbs up and cuts the whole loop instead. The climb passes
            // only through loops, so it stops at the Sequence.
            foreach (Operation o in SelectedOperations.OrderByDescending(o => o.Depth))
            {
                var current = o;
                var parent = current.Parent;
                
                while (parent is Loop {Children: {Count: 1}} l)
                {
                    current = l;
                    parent = l.Parent;
                    _logger.Debug($"Parent will be empty after deletion, include it");
                }
                
                current.Cut();
                _pendingDeletions.Add(current);
                
            }

            // Indices must be recomputed before RefreshTree, because the rebuilt list is ordered
            // by Index.
            SelectedSequence.RecomputeIndices();
            SelectedSequence.RecomputeDuration();
            RefreshTree();
        }


        /// <summary>
        /// Rebuilds the flat list from scratch, which requires a loaded sequence. It raises
        /// SelectedOperation because selected items may no longer be in the tree.
        /// </summary>
        private void RefreshTree()
        {
            Operations.Clear();
            RefreshTree(SelectedSequence, 0);
            OnPropertyChanged(nameof(SelectedOperation));
        }

        /// <summary>
        /// The sequence has depth 0 and its children depth 1. Groups at depth 1 to 3 are expanded,
        /// so rows of depth 1 to 4 are listed. A group at depth 4 returns at once, and its children
        /// are not shown. Children are ordered by Index.
        /// </summary>
        private void RefreshTree(OperationGroup node, int depth)
        {
            if (depth >= 4)
                return;

            // Assigns the current depth to the node, then raises the value by one for its
            // children.
            node.Depth = depth++;

            foreach (var op in node.Children.OrderBy(o => o.Index))
            {
                op.Depth = depth;
                Operations.Add(op);

                if (op is OperationGroup g)
                {
                    RefreshTree(g, depth);
                }
            }
        }

        private async Task Save()
        {
            // Without tracked changes nothing is written, and queued deletions also wait.
            if (!SelectedSequence.IsChanged)
                return;

            new ShouldRefreshSequenceMessage(SelectedSequence);

            // The update commits first, so operations moved out of a cut loop are stored under
            // their new parent before the loop's row goes; Operations.ParentId cascades on delete.
            using (var scope = _dbContextScopeFactory.Create())
            {
                await _sequenceRepository.UpdateAsync(SelectedSequence, true);
                await scope.SaveChangesAsync();
            }

            // Deletions follow in a second write scope. Operations with Id 0 are filtered out,
            // since EF Core leaves unsaved integer keys at 0.
            using (var scope = _dbContextScopeFactory.Create())
            {
                foreach (var op in _pendingDeletions)
                {
                    await _sequenceRepository.DeleteOperations(op.GetDeletableOperations().Where(o => o.Id != 0));
                }


                // The queue is cleared before the commit, so a failure in SaveChangesAsync loses
                // the queued deletions.
                _pendingDeletions.Clear();

                await scope.SaveChangesAsync();
            }

            // The native service receives the sequence only after the database commit. Other
            // recipients are then notified through the Messenger.
            await _nativeService.UpdateSequence(SelectedSequence);

            Messenger.Send(new EntityUpdateMessage<Sequence>(SelectedSequence));
            OnPropertyChanged(nameof(SelectedSequence));
            SelectedSequence?.RecomputeDuration();
        }

        #region Dialogs

        /// <summary>
        /// Primary means Inside and Secondary means Outside. Closing the dialog returns None, which
        /// callers treat as neither choice when they test for the other button.
        /// </summary>
        private async Task<ContentDialogResult> AskLoop()
        {
            var result = await new ContentDialog
            {
                Title = "SequenceAskLoop_Title".GetLocalized(),
                Content = "SequenceAskLoop".GetLocalized(),
                PrimaryButtonText = "Inside".GetLocalized(),
                SecondaryButtonText = "Outside".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            }.ShowAsync();
            return result;
        }

        /// <summary>
        /// Primary means Delete and Secondary means Ungroup. DeleteOperation treats every result
        /// except Secondary as a delete.
        /// </summary>
        private async Task<ContentDialogResult> AskDeleteOrUngroupLoop()
        {
            var result = await new ContentDialog
            {
                Title = "SequenceAskDeleteOrUngroupLoop_Title".GetLocalized(),
                Content = "SequenceAskDeleteOrUngroupLoop".GetLocalized(),
                PrimaryButtonText = "Delete".GetLocalized(),
                SecondaryButtonText = "Ungroup".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            }.ShowAsync();
            return result;
        }

        /// <summary>
        /// Receive uses this check to skip the save prompt for a sequence whose row no longer
        /// exists.
        /// </summary>
        private async Task<bool> IsSelectedSequenceInDatabase()
        {
            using (var scope = _dbContextScopeFactory.CreateReadOnly())
            {
                var dbOp = await _sequenceRepository.GetByIdAsync(SelectedSequence.Id);
                return dbOp != null;
            }

        }
        #endregion
    }
}
