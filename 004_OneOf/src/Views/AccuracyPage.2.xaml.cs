/*
 * Keeps three item templates on the accuracy page in step with their data. One template passes an
 * AccuracyViewModel into an MM2000OverviewControl. A second passes an AccousticDevice's position
 * and validation flags, the view model and its NavigateToDetailsCommand into a
 * DeviceOverviewControl, and copies that control's edits back into the device. A third copies a
 * Watch's Name into a TextBlock. Each bindings class gets its elements through Connect and its
 * item through SetDataRoot or DataContextChangedHandler, then pushes values on Update, with a
 * phase bit mask choosing which setters run; a nested tracking object holds the PropertyChanged
 * subscriptions and reaches its owner only through a weak reference.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using OneOf.Views;
using System;

namespace OneOf.Views
{
    public sealed partial class AccuracyPage : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        /// <summary>
        /// AccuracyPage_obj10_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class AccuracyPage_obj10_Bindings : global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2, global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector, global::OneOf.Views.AccuracyPage.IAccuracyPage_Bindings
        {
            /// <summary>
            /// Item given to SetDataRoot; Update_ receives it, but only the view model in obj2
            /// reaches the control, so a new item matters here only as the trigger for Update.
            /// </summary>
            private global::OneOf.Core.Models.MM2000.MM2000Module dataRoot;
            /// <summary>
            /// Set true by Update and false by StopTracking; Initialize reads it so a second
            /// Initialize does not push again.
            /// </summary>
            private bool initialized;
            /// <summary>
            /// Bit 31, which is int.MinValue as a signed int; Update passes it to mean a full
            /// refresh, and every setter's mask includes it.
            /// </summary>
            private const int NOT_PHASED = 1 << 31;
            /// <summary>
            /// Bit 30, passed as the phase when a PropertyChanged notification refreshes a single
            /// property.
            /// </summary>
            private const int DATA_CHANGED = 1 << 30;
            private bool removedDataContextHandler;
            /// <summary>
            /// Connection id to weak references of child scopes that asked to be handed that
            /// element; weak so a registration does not keep a child template alive.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.WeakReference>> dependentBindings =
                new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.WeakReference>>();
            /// <summary>
            /// Elements this scope connected itself, by id, so a scope that registers later can be
            /// handed the element at once.
            /// </summary>
            private global::System.Collections.Generic.Dictionary<int, global::System.WeakReference> elementWeakRefs =
                new global::System.Collections.Generic.Dictionary<int, global::System.WeakReference>();
            // Fields for each control that has bindings.
            private global::System.WeakReference obj10;
            /// <summary>
            /// View model from connection 2, held strongly, unlike the control in obj10, which is
            /// held through a weak reference.
            /// </summary>
            private global::OneOf.ViewModels.AccuracyViewModel obj2;
            private AccuracyPage_obj10_BindingsTracking bindingsTracking;
            public global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> RootWeakReference { get; set; }

            /// <summary>
            /// The tracking object keeps only a weak reference back, so it does not keep this
            /// bindings object alive.
            /// </summary>
            public AccuracyPage_obj10_Bindings()
            {
                this.bindingsTracking = new AccuracyPage_obj10_BindingsTracking(this);
            }

            // Connect()
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 2:
                        {
                            // Connection 2 must be an AccuracyViewModel; any other type throws
                            // InvalidCastException here.
                            this.obj2 = (global::OneOf.ViewModels.AccuracyViewModel)target;
                            // Recorded before notifying so that NotifyDependentScope, which reads
                            // elementWeakRefs, finds the element.
                            elementWeakRefs[connectionId] = new WeakReference(target);
                            // Child scopes that registered for id 2 before this Connect get the
                            // element now; later registrants get it in
                            // RegisterForElementConnection.
                            NotifyDependentScopes(connectionId);
                        }
                        break;
                    case 10:
                        {
                            // Held weakly so this object does not keep the control alive;
                            // Update_ViewModel checks the target is still a live control before
                            // setting it.
                            this.obj10 = new global::System.WeakReference((global::OneOf.Components.MM2000OverviewControl)target);
                        }
                        break;
                 }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No connection id has a nested connector here, so callers always get null.
                global::Windows.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // Parent
            public global::System.WeakReference Parent
            {
                get
                {
                    return _parent;
                }
                set
                {
                    // WeakReference has no value equality, so only a different reference object
                    // starts a new walk; assigning the same one again does nothing.
                    if (_parent != value)
                    {
                        _parent = value;
                        RegisterDependenciesOnParents();
                    }
                }
            }

            private global::System.WeakReference _parent;

            // ContainsElement
            public bool ContainsElement(int connectionId)
            {
                // This scope offers no elements to deeper scopes, so a child's parent walk passes
                // over it.
                return false;
            }

            // RegisterForElementConnection
            public void RegisterForElementConnection(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                // The list for an id is created on its first registration.
                if (!dependentBindings.TryGetValue(connectionId, out var list))
                {
                    list = new global::System.Collections.Generic.List<global::System.WeakReference>();
                    this.dependentBindings.Add(connectionId, list);

                }
                // Stored weakly so a child scope can be collected while still listed; dead entries
                // are skipped in NotifyDependentScopes but stay in the list.
                list.Add(new global::System.WeakReference(connector));
                // Makes the order of parent Connect and child registration irrelevant: if id 2 is
                // already connected, the child is connected now; if not, the later Connect(2)
                // replays it through NotifyDependentScopes.
                NotifyDependentScope(connectionId, connector);
            }

            // Notifies other BindingScope classes for scoped element's connection.
            private void NotifyDependentScopes(int connectionId)
            {
                if (dependentBindings.ContainsKey(connectionId))
                {
                    foreach (global::System.WeakReference scopeWeakRef in dependentBindings[connectionId])
                    {
                        if (scopeWeakRef.IsAlive)
                        {
                            NotifyDependentScope(connectionId, (global::Windows.UI.Xaml.Markup.IComponentConnector)scopeWeakRef.Target);
                        }
                    }
                }
            }

            // Notifies scope pointed by weak reference for scoped element's connection.
            private void NotifyDependentScope(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                // Some elements call back to Connect() synchronously at CreateTree() time.  
                // If UpdateScopeConnection() is called on this scope before the element is fully
                // initialized then we end up breaking binding connections.
                if (elementWeakRefs.ContainsKey(connectionId) && elementWeakRefs[connectionId].IsAlive)
                {
                    // Passes the stored element to the child's Connect, which for id 2 fills the
                    // child's obj2.
                    connector.Connect(connectionId, elementWeakRefs[connectionId].Target);
                }
            }

            private void RegisterDependenciesOnParents()
            {
                // Walks up the parent chain until every pending id has a provider or the chain
                // ends. Example: pending [2]; the first parent's ContainsElement(2) is false, so
                // the walk moves to its Parent; the next returns true, so this scope registers
                // there, 2 is removed, and the loop stops with Count 0.
                global::System.WeakReference parentElement = _parent;
                var pendingRegistration = new global::System.Collections.Generic.List<int>();
                pendingRegistration.Add(2);
                // If the chain ends or a parent is collected before any provider of id 2 is found,
                // obj2 stays null and Update pushes a null view model.
                while ((pendingRegistration.Count > 0) && (parentElement != null) && (parentElement.IsAlive))
                {
                    // Throws InvalidCastException if a parent target is not a scope connector of
                    // this page.
                    global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector parent = (global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector)parentElement.Target;
                    // Iterates backwards so RemoveAt does not shift entries that have not been
                    // visited yet.
                    for (int iter = pendingRegistration.Count - 1; iter >= 0; iter--)
                    {
                        int connectionId = pendingRegistration[iter];
                        if (parent.ContainsElement(connectionId))
                        {
                            parent.RegisterForElementConnection(connectionId, this);
                            pendingRegistration.RemoveAt(iter);
                            continue;
                        }
                    }
                    // Moving up happens even after a match; the while condition then ends the loop
                    // once nothing is pending.
                    parentElement = parent.Parent;
                }
            }

            // IDataTemplateComponent

            // ProcessBindings(item, itemIndex, phase, out nextPhase)
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Passes the container event's item, index and phase to the four-argument
                // ProcessBindings; nextPhase starts at -1 and is returned as that call leaves it.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Only releases listeners; dataRoot and initialized keep their values.
                Recycle();
            }

            // DataContextChanged
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null new context makes SetDataRoot return false, so no Update runs, yet
                // SetDataRoot has already released the listeners, so the control keeps its old
                // values without tracking changes.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            // Recycle()
            public void Recycle()
            {
                // Here that means unsubscribing from the current view model.
                bindingsTracking.ReleaseAllListeners();
            }

            // IComponentConnector

            // Initialize()
            public void Initialize()
            {
                // Pushes only on the first call after construction or after StopTracking.
                if (!initialized)
                {
                    Update();
                }
            }

            // Update()
            public void Update()
            {
                // NOT_PHASED passes every setter's mask, so this is a full push; initialized is
                // set only after it returns.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            // StopTracking()
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Cleared so the next Initialize pushes again.
                initialized = false;
            }

            // DisconnectUnloadedObject()
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every id throws, since this template has no elements that can be unloaded.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            // SetDataRoot()
            public bool SetDataRoot(object newDataRoot)
            {
                // Released before the null check, so even a null new root drops the old
                // subscriptions.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A context that is not an MM2000Module throws InvalidCastException.
                    this.dataRoot = (global::OneOf.Core.Models.MM2000.MM2000Module)newDataRoot;
                    return true;
                }
                return false;
            }

            // Update_ (for the DataTemplate root node)
            private void Update_(global::OneOf.Core.Models.MM2000.MM2000Module obj, int phase)
            {
                AccuracyPage_obj10_Bindings nameScope = this;

                // The only bound value in this template is the view model, taken from obj2 and not
                // from the item.
                Update_ViewModel(this.obj2, phase);
            }

            // Update_ (ViewModel, phase: -1)
            private void Update_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj, int phase)
            {
                // Subscribes to the view model before pushing, so notifications raised after this
                // point reach PropertyChanged_ViewModel.
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                // Mask test, for example: Update's phase 0x80000000 ANDed with the mask is
                // nonzero, so the setter runs; phase 1 runs via bit 0; phase 0 or 2 gives zero and
                // skips. The is test also skips when the control has been collected.
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj10.Target is global::OneOf.Components.MM2000OverviewControl))
                {
                    // The view model can be null here when no parent scope supplied connection 2.
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_MM2000OverviewControl_AccuracyVm((this.obj10.Target as global::OneOf.Components.MM2000OverviewControl), obj, null);
                }
            }

            /// <summary>
            /// AccuracyPage_obj10_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class AccuracyPage_obj10_BindingsTracking
            {
                /// <summary>
                /// Weak so the tracking object and its event handlers do not keep the bindings
                /// object alive.
                /// </summary>
                private global::System.WeakReference<AccuracyPage_obj10_Bindings> weakRefToBindingObj;

                // cached fields for bound object eventhandlers
                global::OneOf.ViewModels.AccuracyViewModel cache_ViewModel = null;

                public AccuracyPage_obj10_BindingsTracking(AccuracyPage_obj10_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj10_Bindings>(obj);
                }

                public AccuracyPage_obj10_Bindings TryGetBindingObject()
                {
                    // Returns null once the owner has been collected.
                    AccuracyPage_obj10_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // Nulled before ReleaseAllListeners, so any nested TryGetBindingObject
                            // call returns null at once instead of recursing.
                            weakRefToBindingObj = null;
                            // Removes the event subscriptions of an owner that no longer exists,
                            // so the source objects stop calling into this tracker.
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                public void ReleaseAllListeners()
                {
                    // Passing null unsubscribes from the cached view model and clears the cache.
                    UpdateChildListeners_ViewModel(null);
                }

                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // No property of the view model is bound in this template, so a notification
                    // pushes nothing; the call only releases listeners once the owner is gone.
                    TryGetBindingObject();
                }

                public void UpdateChildListeners_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj)
                {
                    // The same instance is not subscribed again, so repeated Update calls add no
                    // duplicate handlers.
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            (cache_ViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            // Cached before subscribing so the next call can find and remove this
                            // handler.
                            cache_ViewModel = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AccuracyPage_obj12_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class AccuracyPage_obj12_Bindings : global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2, global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector, global::OneOf.Views.AccuracyPage.IAccuracyPage_Bindings
        {
            /// <summary>
            /// AccousticDevice item; it is both the source of the four control properties and the
            /// target of the two-way write-backs.
            /// </summary>
            private global::OneOf.Core.Models.AccousticDevice dataRoot;
            private bool initialized;
            private const int NOT_PHASED = 1 << 31;
            private const int DATA_CHANGED = 1 << 30;
            private bool removedDataContextHandler;
            private global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.WeakReference>> dependentBindings =
                new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.WeakReference>>();
            private global::System.Collections.Generic.Dictionary<int, global::System.WeakReference> elementWeakRefs =
                new global::System.Collections.Generic.Dictionary<int, global::System.WeakReference>();
            // Fields for each control that has bindings.
            private global::System.WeakReference obj12;
            /// <summary>
            /// View model from connection 2, supplied by an enclosing scope through the Parent
            /// walk.
            /// </summary>
            private global::OneOf.ViewModels.AccuracyViewModel obj2;
            private AccuracyPage_obj12_BindingsTracking bindingsTracking;
            public global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> RootWeakReference { get; set; }

            public AccuracyPage_obj12_Bindings()
            {
                this.bindingsTracking = new AccuracyPage_obj12_BindingsTracking(this);
            }

            // Connect()
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 2:
                        {
                            // Any type other than AccuracyViewModel throws InvalidCastException.
                            this.obj2 = (global::OneOf.ViewModels.AccuracyViewModel)target;
                            // Recorded before notifying so NotifyDependentScope can hand it on.
                            elementWeakRefs[connectionId] = new WeakReference(target);
                            NotifyDependentScopes(connectionId);
                        }
                        break;
                    case 12:
                        {
                            // A target that is not a DeviceOverviewControl throws
                            // InvalidCastException here.
                            this.obj12 = new global::System.WeakReference((global::OneOf.Components.DeviceOverviewControl)target);
                            // Two-way callbacks are attached as soon as the control connects,
                            // before any data is pushed; UpdateTwoWay methods ignore them until
                            // initialized is true.
                            bindingsTracking.RegisterTwoWayListener_12(this.obj12.Target as global::OneOf.Components.DeviceOverviewControl);
                        }
                        break;
                 }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No connection id has a nested connector, so callers always get null.
                global::Windows.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }

            // Parent
            public global::System.WeakReference Parent
            {
                get
                {
                    return _parent;
                }
                set
                {
                    // Only a different WeakReference object starts a new parent walk.
                    if (_parent != value)
                    {
                        _parent = value;
                        RegisterDependenciesOnParents();
                    }
                }
            }

            private global::System.WeakReference _parent;

            // ContainsElement
            public bool ContainsElement(int connectionId)
            {
                // Returning false makes children's parent walks pass over this scope.
                return false;
            }

            // RegisterForElementConnection
            public void RegisterForElementConnection(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                if (!dependentBindings.TryGetValue(connectionId, out var list))
                {
                    list = new global::System.Collections.Generic.List<global::System.WeakReference>();
                    this.dependentBindings.Add(connectionId, list);

                }
                // Weak so a listed child can be collected; dead entries are skipped when
                // notifying.
                list.Add(new global::System.WeakReference(connector));
                // Connects the child at once if id 2 is already connected; otherwise Connect(2)
                // replays it later.
                NotifyDependentScope(connectionId, connector);
            }

            // Notifies other BindingScope classes for scoped element's connection.
            private void NotifyDependentScopes(int connectionId)
            {
                if (dependentBindings.ContainsKey(connectionId))
                {
                    foreach (global::System.WeakReference scopeWeakRef in dependentBindings[connectionId])
                    {
                        if (scopeWeakRef.IsAlive)
                        {
                            NotifyDependentScope(connectionId, (global::Windows.UI.Xaml.Markup.IComponentConnector)scopeWeakRef.Target);
                        }
                    }
                }
            }

            // Notifies scope pointed by weak reference for scoped element's connection.
            private void NotifyDependentScope(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                // Some elements call back to Connect() synchronously at CreateTree() time.  
                // If UpdateScopeConnection() is called on this scope before the element is fully
                // initialized then we end up breaking binding connections.
                if (elementWeakRefs.ContainsKey(connectionId) && elementWeakRefs[connectionId].IsAlive)
                {
                    connector.Connect(connectionId, elementWeakRefs[connectionId].Target);
                }
            }

            private void RegisterDependenciesOnParents()
            {
                global::System.WeakReference parentElement = _parent;
                var pendingRegistration = new global::System.Collections.Generic.List<int>();
                pendingRegistration.Add(2);
                // If no ancestor provides id 2, obj2 stays null and every view-model setter
                // receives null.
                while ((pendingRegistration.Count > 0) && (parentElement != null) && (parentElement.IsAlive))
                {
                    global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector parent = (global::OneOf.Views.AccuracyPage.IAccuracyPage_BindingsScopeConnector)parentElement.Target;
                    // Backwards so RemoveAt keeps unvisited indices valid.
                    for (int iter = pendingRegistration.Count - 1; iter >= 0; iter--)
                    {
                        int connectionId = pendingRegistration[iter];
                        if (parent.ContainsElement(connectionId))
                        {
                            parent.RegisterForElementConnection(connectionId, this);
                            pendingRegistration.RemoveAt(iter);
                            continue;
                        }
                    }
                    parentElement = parent.Parent;
                }
            }

            // IDataTemplateComponent

            // ProcessBindings(item, itemIndex, phase, out nextPhase)
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Item, index and phase go to the four-argument ProcessBindings; its nextPhase is
                // returned.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            // DataContextChanged
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null context releases listeners in SetDataRoot but skips Update, leaving the
                // control's values stale.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            // Recycle()
            public void Recycle()
            {
                // Drops both the device and the view model subscriptions.
                bindingsTracking.ReleaseAllListeners();
            }

            // IComponentConnector

            // Initialize()
            public void Initialize()
            {
                // Skips pushing when already initialized.
                if (!initialized)
                {
                    Update();
                }
            }

            // Update()
            public void Update()
            {
                // initialized becomes true only after the full push, so control changes caused by
                // that first push are not written back.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            // StopTracking()
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Also turns off the two-way write-backs, which check initialized.
                initialized = false;
            }

            // DisconnectUnloadedObject()
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Throws for every id; there are no unloadable elements.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            // SetDataRoot()
            public bool SetDataRoot(object newDataRoot)
            {
                // Unsubscribes from the old device before dataRoot is replaced.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A context that is not an AccousticDevice throws InvalidCastException.
                    this.dataRoot = (global::OneOf.Core.Models.AccousticDevice)newDataRoot;
                    return true;
                }
                return false;
            }

            // Update_ (for the DataTemplate root node)
            private void Update_(global::OneOf.Core.Models.AccousticDevice obj, int phase)
            {
                AccuracyPage_obj12_Bindings nameScope = this;

                // Subscribes to the device before its values are read, so later changes trigger
                // PropertyChanged_.
                this.bindingsTracking.UpdateChildListeners_(obj);
                // With a null device the four device setters are skipped and the control keeps its
                // previous values.
                if ((obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                Update_RequiredPosition(obj.RequiredPosition, phase);
                Update_RequiresPositionChange(obj.RequiresPositionChange, phase);
                Update_RequiresUserValidation(obj.RequiresUserValidation, phase);
                Update_RequiresDemag(obj.RequiresDemag, phase);
                }
                // The view model is pushed after the device values, whether or not the device is
                // null.
                Update_ViewModel(this.obj2, phase);
            }

            // Update_ (ViewModel, phase: -1)
            private void Update_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                // The command is read only from a non-null view model; with a null one the command
                // setter is skipped.
                if ((obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                Update_ViewModel_NavigateToDetailsCommand(obj.NavigateToDetailsCommand, phase);
                }
                // Unlike the command, AccuracyVm is set even when the view model is null, so the
                // control can be cleared.
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_AccuracyVm((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj, null);
                }
            }

            // Update_ (ViewModel.NavigateToDetailsCommand, phase: -1)
            private void Update_ViewModel_NavigateToDetailsCommand(global::System.Windows.Input.ICommand obj, int phase)
            {
                // Runs for Update's full push and for DATA_CHANGED from a view model notification.
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_Command((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj, null);
                }
            }

            // Update_ (RequiredPosition, phase: -1, isRecyclable: False)
            private void Update_RequiredPosition(global::CommunicationApi.Enums.DevicePosition obj, int phase)
            {
                // The is test skips the setter once the weakly held control is gone.
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiredPosition((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj);
                }
            }

            // Update_ (RequiresPositionChange, phase: -1, isRecyclable: False)
            private void Update_RequiresPositionChange(bool obj, int phase)
            {
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresPositionChange((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj);
                }
            }

            // Update_ (RequiresUserValidation, phase: -1, isRecyclable: False)
            private void Update_RequiresUserValidation(bool obj, int phase)
            {
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresUserValidation((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj);
                }
            }

            // Update_ (RequiresDemag, phase: -1, isRecyclable: False)
            private void Update_RequiresDemag(bool obj, int phase)
            {
                if (((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0) && (this.obj12.Target is global::OneOf.Components.DeviceOverviewControl))
                {
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresDemag((this.obj12.Target as global::OneOf.Components.DeviceOverviewControl), obj);
                }
            }

            // Update_
            private void UpdateTwoWay_12_RequiresDemag()
            {
                // Write-back needs a completed Update and a device; before the first Update, after
                // StopTracking or with a null root, changes stay in the control.
                if (initialized && (dataRoot != null))
                {
                    // Copies the control's current value into the device; the device may then
                    // raise PropertyChanged and Update_RequiresDemag pushes the same value back.
                    this.dataRoot.RequiresDemag = (this.obj12.Target as global::OneOf.Components.DeviceOverviewControl).RequiresDemag;
                }
            }

            // Update_
            private void UpdateTwoWay_12_RequiresPositionChange()
            {
                if (initialized && (dataRoot != null))
                {
                    // Same rule as the other write-backs: only after initialization and with a
                    // device present.
                    this.dataRoot.RequiresPositionChange = (this.obj12.Target as global::OneOf.Components.DeviceOverviewControl).RequiresPositionChange;
                }
            }

            // Update_
            private void UpdateTwoWay_12_RequiresUserValidation()
            {
                if (initialized && (dataRoot != null))
                {
                    // Reads the control's current value rather than the callback's arguments.
                    this.dataRoot.RequiresUserValidation = (this.obj12.Target as global::OneOf.Components.DeviceOverviewControl).RequiresUserValidation;
                }
            }

            // Update_
            private void UpdateTwoWay_12_RequiredPosition()
            {
                if (initialized && (dataRoot != null))
                {
                    // RequiredPosition is a DevicePosition enum and is copied straight across.
                    this.dataRoot.RequiredPosition = (this.obj12.Target as global::OneOf.Components.DeviceOverviewControl).RequiredPosition;
                }
            }

            /// <summary>
            /// AccuracyPage_obj12_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class AccuracyPage_obj12_BindingsTracking
            {
                private global::System.WeakReference<AccuracyPage_obj12_Bindings> weakRefToBindingObj;
                public AccuracyPage_obj12_BindingsTracking(AccuracyPage_obj12_Bindings obj)
                {
                    // Weak back reference, so neither event handlers nor control callbacks keep
                    // the bindings object alive.
                    weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj12_Bindings>(obj);
                }

                public AccuracyPage_obj12_Bindings TryGetBindingObject()
                {
                    AccuracyPage_obj12_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // Cleared first so the ReleaseAllListeners below, which calls
                            // TryGetBindingObject again through UpdateChildListeners_, returns
                            // null at once.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                public void ReleaseAllListeners()
                {
                    // Unsubscribes from the device first, then from the view model.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_ViewModel(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A notification arriving after the owner is collected does nothing except
                    // release listeners.
                    if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // The sender is used, not the field; a sender that is not an
                        // AccousticDevice produces no updates.
                        global::OneOf.Core.Models.AccousticDevice dataRoot = sender as global::OneOf.Core.Models.AccousticDevice;
                        // A null or empty name means all properties may have changed, so all four
                        // are refreshed.
                        if (String.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                // DATA_CHANGED (bit 30) passes each setter's mask, so the control
                                // is updated.
                                bindings.Update_RequiredPosition(dataRoot.RequiredPosition, DATA_CHANGED);
                                bindings.Update_RequiresPositionChange(dataRoot.RequiresPositionChange, DATA_CHANGED);
                                bindings.Update_RequiresUserValidation(dataRoot.RequiresUserValidation, DATA_CHANGED);
                                bindings.Update_RequiresDemag(dataRoot.RequiresDemag, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Names outside these four are ignored.
                            switch (propName)
                            {
                                case "RequiredPosition":
                                    if (dataRoot != null) bindings.Update_RequiredPosition(dataRoot.RequiredPosition, DATA_CHANGED);
                                    break;
                                case "RequiresPositionChange":
                                    if (dataRoot != null) bindings.Update_RequiresPositionChange(dataRoot.RequiresPositionChange, DATA_CHANGED);
                                    break;
                                case "RequiresUserValidation":
                                    if (dataRoot != null) bindings.Update_RequiresUserValidation(dataRoot.RequiresUserValidation, DATA_CHANGED);
                                    break;
                                case "RequiresDemag":
                                    if (dataRoot != null) bindings.Update_RequiresDemag(dataRoot.RequiresDemag, DATA_CHANGED);
                                    break;
                            }
                        }
                    }
                }

                /// <summary>
                /// Unlike the view model path this keeps no cache: it removes the handler from the
                /// owner's current dataRoot, then for a non-null obj stores it and subscribes.
                /// Since SetDataRoot already stored the new item, Update does -= then += on that
                /// same item, which leaves exactly one handler; null only unsubscribes and leaves
                /// dataRoot in place.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.AccousticDevice obj)
                {
                    if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
                    {
                        // Removing a handler that is not attached changes nothing, so this is
                        // harmless on the first call.
                        if (bindings.dataRoot != null)
                        {
                            (bindings.dataRoot as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Stored before subscribing so the next call removes the handler from
                            // this same item.
                            bindings.dataRoot = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not an AccuracyViewModel produces no update.
                        global::OneOf.ViewModels.AccuracyViewModel dataRoot = sender as global::OneOf.ViewModels.AccuracyViewModel;
                        // A null or empty name refreshes the one bound view-model property, the
                        // command.
                        if (String.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                bindings.Update_ViewModel_NavigateToDetailsCommand(dataRoot.NavigateToDetailsCommand, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Only NavigateToDetailsCommand is bound; other names are ignored.
                            switch (propName)
                            {
                                case "NavigateToDetailsCommand":
                                    if (dataRoot != null) bindings.Update_ViewModel_NavigateToDetailsCommand(dataRoot.NavigateToDetailsCommand, DATA_CHANGED);
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj)
                {
                    // An unchanged instance keeps its existing subscription, so there are no
                    // duplicates.
                    if (obj != cache_ViewModel)
                    {
                        if (cache_ViewModel != null)
                        {
                            (cache_ViewModel as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged -= PropertyChanged_ViewModel;
                            cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            // Cached before subscribing so the next change or release can
                            // unsubscribe it.
                            cache_ViewModel = obj;
                            (obj as global::System.ComponentModel.INotifyPropertyChanged).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }

                // cached fields for bound object eventhandlers
                global::OneOf.ViewModels.AccuracyViewModel cache_ViewModel = null;

                /// <summary>
                /// Attaches one callback per two-way property; the tokens returned are not kept, so
                /// the callbacks stay on the control, and the weak owner check makes them do
                /// nothing once the bindings object is gone.
                /// </summary>
                public void RegisterTwoWayListener_12(global::OneOf.Components.DeviceOverviewControl sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiredPositionProperty, (sender, prop) => 
					{
						// Each callback resolves the owner afresh and copies the control's value
						// into the device through the matching UpdateTwoWay method.
						if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
						{
						    bindings.UpdateTwoWay_12_RequiredPosition();
						}
					} );
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresPositionChangeProperty, (sender, prop) => 
					{
						if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
						{
						    bindings.UpdateTwoWay_12_RequiresPositionChange();
						}
					} );
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresUserValidationProperty, (sender, prop) => 
					{
						if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
						{
						    bindings.UpdateTwoWay_12_RequiresUserValidation();
						}
					} );
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresDemagProperty, (sender, prop) => 
					{
						if (TryGetBindingObject() is AccuracyPage_obj12_Bindings bindings)
						{
						    bindings.UpdateTwoWay_12_RequiresDemag();
						}
					} );
                }

            }
        }

        /// <summary>
        /// AccuracyPage_obj34_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class AccuracyPage_obj34_Bindings : global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, global::OneOf.Views.AccuracyPage.IAccuracyPage_Bindings
        {
            /// <summary>
            /// Watch item whose Name is shown; this template has no parent scope or two-way
            /// bindings.
            /// </summary>
            private global::OneOf.Core.Models.Watch dataRoot;
            private bool initialized;
            private const int NOT_PHASED = 1 << 31;
            private const int DATA_CHANGED = 1 << 30;
            private bool removedDataContextHandler;
            // Fields for each control that has bindings.
            private global::System.WeakReference obj34;
            /// <summary>
            /// Held strongly, unlike the StackPanel in obj34, so Update_Name calls the setter with
            /// no liveness check.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj35;
            private AccuracyPage_obj34_BindingsTracking bindingsTracking;
            public AccuracyPage_obj34_Bindings()
            {
                // The tracking object holds only a weak reference back.
                this.bindingsTracking = new AccuracyPage_obj34_BindingsTracking(this);
            }

            // Connect()
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 34:
                        {
                            // The StackPanel is only recorded; no setter here uses it.
                            this.obj34 = new global::System.WeakReference((global::Windows.UI.Xaml.Controls.StackPanel)target);
                        }
                        break;
                    case 35:
                        {
                            // A target that is not a TextBlock throws InvalidCastException.
                            this.obj35 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                 }
            }

            // IDataTemplateComponent

            // ProcessBindings(item, itemIndex, phase, out nextPhase)
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Forwards the item, index and phase to the four-argument ProcessBindings and
                // returns its nextPhase.
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Releases listeners only; dataRoot and initialized are kept.
                Recycle();
            }

            // DataContextChanged
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                // A null context skips Update, so the TextBlock keeps its old text.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            // Recycle()
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            // IComponentConnector

            // Initialize()
            public void Initialize()
            {
                // Pushes only when not yet initialized.
                if (!initialized)
                {
                    Update();
                }
            }

            // Update()
            public void Update()
            {
                // NOT_PHASED makes Update_Name's mask pass.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            // StopTracking()
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // Cleared so the next Initialize pushes again.
                initialized = false;
            }

            // DisconnectUnloadedObject()
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Throws for every id; no element here can be unloaded.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            // SetDataRoot()
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners go before the new root is checked, even when it is null.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A context that is not a Watch throws InvalidCastException.
                    this.dataRoot = (global::OneOf.Core.Models.Watch)newDataRoot;
                    return true;
                }
                return false;
            }

            // Update_ (for the DataTemplate root node)
            private void Update_(global::OneOf.Core.Models.Watch obj, int phase)
            {

                // The item goes to the tracker before its Name is read.
                this.bindingsTracking.UpdateChildListeners_(obj);
                // A null watch leaves the text unchanged.
                if ((obj != null) && ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0))
                {
                Update_Name(obj.Name, phase);
                }
            }

            // Update_ (Name, phase: -1, isRecyclable: False)
            private void Update_Name(string obj, int phase)
            {
                // Full pushes (bit 31), data changes (bit 30) and phase 1 (bit 0) pass; phase 0 or
                // 2 skips.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // A null Name is passed through to the setter as is.
                    OneOf.Views.AccuracyPage.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj35, obj, null);
                }
            }

            /// <summary>
            /// AccuracyPage_obj34_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class AccuracyPage_obj34_BindingsTracking
            {
                private global::System.WeakReference<AccuracyPage_obj34_Bindings> weakRefToBindingObj;
                public AccuracyPage_obj34_BindingsTracking(AccuracyPage_obj34_Bindings obj)
                {
                    // Weak so the tracker does not keep this bindings object alive.
                    weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj34_Bindings>(obj);
                }

            }
        }
    }
}
