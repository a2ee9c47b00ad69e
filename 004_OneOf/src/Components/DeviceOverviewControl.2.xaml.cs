/*
 * Copies values from operation models into an OperationControl and a TextBlock in
 * DeviceOverviewControl's templates, and keeps them current as the models change. Each binding
 * class holds one root (a StaticOperation, ContinuousOperation or Loop) and writes its MySelf,
 * Depth, Index, IsInfinite and Duration through the XamlBindingSetters, turning MySelf into text
 * with two converters. Connect supplies the controls, SetDataRoot or a data-context change
 * supplies the root, and Update writes every value. The tracking classes subscribe to
 * PropertyChanged on the root and on MySelf, and they send later changes back into the matching
 * Update method.
 */
#pragma warning disable 1591

namespace OneOf.Components
{
    using Microsoft.Graphics.Canvas.Effects;
    using Microsoft.Graphics.Canvas.UI.Xaml;
    using OneOf.Core.Models;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using Windows.Foundation;
    using Windows.UI.Core;
    using Windows.UI.Input;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Documents;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Markup;

    public sealed partial class DeviceOverviewControl : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2, INotifyPropertyChanged
    {
        private partial class DeviceOverviewControl_obj21_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            private partial class DeviceOverviewControl_obj21_BindingsTracking
            {
                /// <summary>
                /// Moves the MySelf subscription from the cached Operation to obj. Passing null
                /// only unsubscribes, so ReleaseAllListeners can use this method to tear down.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    // When both are the same instance, or both are null, nothing happens. Without
                    // this check, repeated updates with an unchanged MySelf would add the handler
                    // again, and each change would then reach PropertyChanged_MySelf more than
                    // once.
                    if (obj != cache_MySelf)
                    {
                        // Unsubscribes from the old Operation before replacing it, so that object
                        // stops calling into this tracker.
                        if (cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MySelf).PropertyChanged -= PropertyChanged_MySelf;
                            // The cache is cleared first, so a null obj leaves it empty rather
                            // than pointing at an object it no longer listens to.
                            cache_MySelf = null;
                        }
                        // A non-null obj becomes the cached Operation and is subscribed. It is
                        // later unsubscribed the next time a different value or null arrives.
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        private partial class DeviceOverviewControl_obj24_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            /// <summary>
            /// The StaticOperation that supplies every bound value. SetDataRoot assigns it, and
            /// UpdateChildListeners_ assigns it again when it subscribes. Releasing the listeners
            /// unsubscribes from it but leaves the field set.
            /// </summary>
            private global::OneOf.Core.Models.StaticOperation dataRoot;
            /// <summary>
            /// Lets Initialize run Update only once. Update sets it to true, and StopTracking sets
            /// it back to false so the next Initialize writes every value again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The top bit of an int (1 &lt;&lt; 31, which equals int.MinValue). Update passes it
            /// for a full refresh. Every update method tests the phase against NOT_PHASED |
            /// DATA_CHANGED, so either flag lets the setters run.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// The next bit down (1 &lt;&lt; 30). The property-change handlers pass it when they
            /// refresh one value after the model reports a change.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
    
            // Resources (for ElementName source lookup)
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Set by SetConverterLookupRoot. LookupConverter reads it once to fetch the element's
            /// Resources, then sets it to null.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
    
            private bool removedDataContextHandler = false;
    
            // Fields for each control that has bindings.
            private global::System.WeakReference obj24;
            /// <summary>
            /// The TextBlock is held by a plain reference, while obj24 is a WeakReference. As a
            /// result, the text setter is called without the liveness check the OperationControl
            /// setters use.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj25;
    
            /// <summary>
            /// Owns every PropertyChanged subscription this object makes. It is created in the
            /// constructor and lives as long as this object.
            /// </summary>
            private DeviceOverviewControl_obj24_BindingsTracking bindingsTracking;
    
            /// <summary>
            /// The tracking object keeps only a weak reference back to this object. The handlers
            /// stored in the models' events therefore do not keep the binding object alive.
            /// </summary>
            public DeviceOverviewControl_obj24_Bindings()
            {
                bindingsTracking = new DeviceOverviewControl_obj24_BindingsTracking(this);
            }
    
            // IComponentConnector
    
            public void Connect(int connectionId, object target)
            {
                // Id 24 is the OperationControl, kept weakly, and id 25 is the TextBlock. Any
                // other id is ignored. A target of the wrong type makes the cast throw
                // InvalidCastException.
                switch(connectionId)
                {
                    case 24:
                    {
                        this.obj24 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                    }
                    break;
                    case 25:
                    {
                        this.obj25 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    default:
                        break;
                }
            }
    
            /// <summary>
            /// A null new DataContext makes SetDataRoot return false, so Update is skipped.
            /// SetDataRoot has already released the listeners, though, so the controls keep their
            /// last values and stop following the old model.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender,
                global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // IDataTemplateComponent
    
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Passes the container's item, its index and its phase (converted to int) to the
                // other ProcessBindings overload, then returns the next phase that overload
                // reports through its out parameter.
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
    
            /// <summary>
            /// A template reset does the same as Recycle.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
    
            /// <summary>
            /// Only the event subscriptions are dropped. dataRoot, the connected controls and the
            /// initialized flag stay as they are, so a later Update writes the old root's values
            /// again unless a new root has been set.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
    
            // IDeviceOverviewControl_Bindings
    
            public void Initialize()
            {
                // Does nothing once Update has run, until StopTracking clears the flag.
                if(!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every phase check, so all five values are written. Update_
                // also subscribes to the root again, which a previous release may have removed.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
    
            public void StopTracking()
            {
                // Unsubscribes from the root and from MySelf, then clears the flag so the next
                // Initialize does a full Update.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
    
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This binding has no unloadable elements, so any id is rejected with an
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
    
            public bool SetDataRoot(object newDataRoot)
            {
                // The listeners are released before the null check, so the old root and its MySelf
                // are unsubscribed even when the new value is null and false is returned.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A value that is not a StaticOperation makes this cast throw
                    // InvalidCastException. No listener is attached here; Update_ does that when
                    // Update runs.
                    this.dataRoot = (global::OneOf.Core.Models.StaticOperation)newDataRoot;
                    return true;
                }
                return false;
            }
            
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                // A weak reference, so the binding object does not keep the element alive before
                // its first converter lookup.
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
    
            /// <summary>
            /// On the first call, this reads the lookup root's Resources, caches the dictionary and
            /// drops the weak reference. Later calls reuse the cache. For example,
            /// "OperationDisplayNameConverter" comes from the cached dictionary if that dictionary
            /// holds the key, and otherwise from Application.Current.Resources. A resource that is
            /// not an IValueConverter makes the cast throw.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement root = null;
                    this.converterLookupRoot.TryGetTarget(out root);
                    localResources = root.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::OneOf.Core.Models.StaticOperation obj, int phase)
            {
                // Runs before the null and phase checks: it unsubscribes from the current dataRoot
                // and subscribes to obj, so a null obj leaves no root listener. Unsubscribing
                // first stops repeated Updates on the same root from stacking handlers.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // Always true when called from Update, because NOT_PHASED is passed. A phase
                    // without either flag would change only the subscription.
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // MySelf goes first because Update_MySelf also moves the MySelf
                        // subscription. The other four values are cast with (int) or (bool) to
                        // match the setter parameters.
                        this.Update_MySelf(obj.MySelf, phase);
                        this.Update_Depth((int) obj.Depth, phase);
                        this.Update_Index((int) obj.Index, phase);
                        this.Update_IsInfinite((bool) obj.IsInfinite, phase);
                        this.Update_Duration((int) obj.Duration, phase);
                    }
                }
            }
            /// <summary>
            /// Re-subscribes to the given Operation, then converts that same object twice.
            /// OperationDisplayNameConverter produces the control's Title and
            /// OperationDescriptionConverter produces the TextBlock text. Both ask for a string and
            /// pass null for the parameter and language.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // If the OperationControl has been collected, Target is null and the test
                    // fails, so the Title is skipped. The TextBlock text is still written.
                    if (this.obj24.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((this.obj24.Target as global::OneOf.Components.OperationControl), (global::System.String)this.LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
    
                    // The converter's result is cast to string, so the converter must return a
                    // string or null.
                    global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj25, (global::System.String)this.LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            /// <summary>
            /// Writes the converted Depth into the OperationControl, but only while that control is
            /// still alive.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj24.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((this.obj24.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Same pattern for Index: the value is passed through unchanged when a phase flag is
            /// set and the weakly held control still exists.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj24.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index((this.obj24.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Writes IsInfinite to the control. A collected control makes the call a no-op.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj24.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite((this.obj24.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Writes Duration to the control. The property-change handler calls this method when
            /// the model reports "Duration".
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj24.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration((this.obj24.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
    
            /// <summary>
            /// Holds the event subscriptions for the binding object and forwards change
            /// notifications to it. It keeps only a weak link back, so a collected binding object
            /// makes each notification a cue to unsubscribe.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            private class DeviceOverviewControl_obj24_BindingsTracking
            {
                private global::System.WeakReference<global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The Operation whose PropertyChanged is hooked, or null when none is hooked.
                /// </summary>
                private global::OneOf.Core.Models.Operation cache_MySelf = null;
    
                public DeviceOverviewControl_obj24_BindingsTracking(global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns the live binding object, or null. The first time the target is found
                /// collected, it clears the reference and releases all listeners. The nested
                /// UpdateChildListeners_ call then sees a null reference and returns null, so there
                /// is no recursion. Only the MySelf subscription is dropped on that path.
                /// </summary>
                public global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings TryGetBindingObject()
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
    
                /// <summary>
                /// Root first, then MySelf. Both methods accept null as "unsubscribe only".
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_MySelf(null);
                }
    
                /// <summary>
                /// Receives change notifications from the root. A sender that is not a
                /// StaticOperation gives null data, and nothing is written. Each refresh passes
                /// DATA_CHANGED, so the setters' phase checks succeed.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::OneOf.Core.Models.StaticOperation data = sender as global::OneOf.Core.Models.StaticOperation;
                        // A null or empty property name means every property may have changed, so
                        // all five values are written again, with MySelf first.
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_MySelf(data.MySelf, DATA_CHANGED);
                                bindings.Update_Depth((int) data.Depth, DATA_CHANGED);
                                bindings.Update_Index((int) data.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite((bool) data.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration((int) data.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A single named property refreshes only its own binding. For example,
                            // "Depth" calls Update_Depth with (int)data.Depth and DATA_CHANGED,
                            // and nothing else.
                            switch(propName)
                            {
                                case "MySelf":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_MySelf(data.MySelf, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Depth":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Depth((int) data.Depth, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Index":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Index((int) data.Index, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsInfinite":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_IsInfinite((bool) data.IsInfinite, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Duration":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Duration((int) data.Duration, DATA_CHANGED);
                                    }
                                }
                                break;
                                // Names other than the five bound properties are ignored.
                                default:
                                break;
                            }
                        }
                    }
                }
    
                /// <summary>
                /// Unsubscribes from the current dataRoot before subscribing to obj. If obj is the
                /// same object, that leaves exactly one handler. A null obj unsubscribes and leaves
                /// dataRoot unchanged. A collected binding object makes the whole call a no-op.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.StaticOperation obj)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
    
                        if (obj != null)
                        {
                            bindings.dataRoot = (global::OneOf.Core.Models.StaticOperation) obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
    
                /// <summary>
                /// No property of MySelf is bound, so this handler only checks that the binding
                /// object is alive. That check may release every listener once the binding object
                /// has been collected.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj24_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // no properties to update.
                    }
                }
    
                /// <summary>
                /// The same swap as the method above: it unsubscribes the cached Operation when obj
                /// differs, then subscribes obj if it is non-null.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MySelf).PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        private partial class DeviceOverviewControl_obj27_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            /// <summary>
            /// The ContinuousOperation whose values fill this template's controls. It is assigned
            /// by SetDataRoot and again by UpdateChildListeners_.
            /// </summary>
            private global::OneOf.Core.Models.ContinuousOperation dataRoot;
            /// <summary>
            /// True once Update has run. StopTracking clears it so Initialize writes the values
            /// again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Top bit (1 &lt;&lt; 31): marks the full refresh that Update performs.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30: marks a refresh triggered by a property change.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
    
            // Resources (for ElementName source lookup)
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Consumed and nulled on the first LookupConverter call, after its Resources are
            /// cached.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
    
            private bool removedDataContextHandler = false;
    
            // Fields for each control that has bindings.
            private global::System.WeakReference obj27;
            /// <summary>
            /// Held directly, unlike obj27, so its setter runs without a liveness test.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj28;
    
            private DeviceOverviewControl_obj27_BindingsTracking bindingsTracking;
    
            public DeviceOverviewControl_obj27_Bindings()
            {
                // Creates the tracker with a weak link back, so the model events do not keep this
                // object alive.
                bindingsTracking = new DeviceOverviewControl_obj27_BindingsTracking(this);
            }
    
            // IComponentConnector
    
            public void Connect(int connectionId, object target)
            {
                // Id 27 is the OperationControl, stored weakly, and id 28 is the TextBlock. Other
                // ids fall through to the default case. A mismatched target type fails the cast.
                switch(connectionId)
                {
                    case 27:
                    {
                        this.obj27 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                    }
                    break;
                    case 28:
                    {
                        this.obj28 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    default:
                        break;
                }
            }
    
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender,
                global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Only a non-null DataContext leads to Update. A null one still unsubscribes
                // everything, because SetDataRoot releases the listeners first.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // IDataTemplateComponent
    
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Forwards the item, its index and its phase (as int) to the other overload, and
                // hands back the phase it reports.
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
    
            public void ResetTemplate()
            {
                // Resetting the template only releases listeners, through Recycle.
                Recycle();
            }
    
            public void Recycle()
            {
                // Unsubscribes from the root and MySelf but keeps dataRoot and the controls.
                bindingsTracking.ReleaseAllListeners();
            }
    
            // IDeviceOverviewControl_Bindings
    
            public void Initialize()
            {
                // Repeated calls do nothing until StopTracking resets the flag.
                if(!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // Writes all five values with NOT_PHASED and subscribes to the current root again.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
    
            public void StopTracking()
            {
                // Drops both subscriptions, and the flag reset makes the next Initialize do a full
                // Update.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
    
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Any connection id is rejected, since nothing here can be unloaded.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
    
            public bool SetDataRoot(object newDataRoot)
            {
                // Releasing first means a null argument still detaches the old root, even though
                // the result is false.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // Throws InvalidCastException if the new DataContext is not a
                    // ContinuousOperation.
                    this.dataRoot = (global::OneOf.Core.Models.ContinuousOperation)newDataRoot;
                    return true;
                }
                return false;
            }
            
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                // Keeps the element weakly until the first converter lookup needs its Resources.
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
    
            /// <summary>
            /// Caches the lookup root's Resources on the first call. It looks up each key there
            /// first, then in the application's resources, and casts the result to IValueConverter.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement root = null;
                    this.converterLookupRoot.TryGetTarget(out root);
                    localResources = root.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::OneOf.Core.Models.ContinuousOperation obj, int phase)
            {
                // The root subscription is updated before anything else, and even when obj is
                // null, in which case it is only removed.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // Update always passes this check. A phase value without either flag would
                    // skip every setter.
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Update_MySelf first moves the MySelf subscription. The (int) and (bool)
                        // casts convert each model value to the setter's parameter type.
                        this.Update_MySelf(obj.MySelf, phase);
                        this.Update_Depth((int) obj.Depth, phase);
                        this.Update_Index((int) obj.Index, phase);
                        this.Update_IsInfinite((bool) obj.IsInfinite, phase);
                        this.Update_Duration((int) obj.Duration, phase);
                    }
                }
            }
            /// <summary>
            /// Converts the Operation into the Title and into the TextBlock text, using the two
            /// converters found by LookupConverter. It re-subscribes to that Operation first.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // A collected OperationControl leaves Target null, so the Title write is
                    // skipped while the TextBlock is still updated.
                    if (this.obj27.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((this.obj27.Target as global::OneOf.Components.OperationControl), (global::System.String)this.LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
    
                    global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj28, (global::System.String)this.LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            /// <summary>
            /// Writes Depth only while the weakly held control is alive.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj27.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((this.obj27.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Passes Index to the control's setter under the same phase and liveness checks.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj27.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index((this.obj27.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Writes IsInfinite. A collected control turns the call into a no-op.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj27.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite((this.obj27.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Writes Duration, reached from Update_ or from a "Duration" change notification.
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj27.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration((this.obj27.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
    
            /// <summary>
            /// Holds the subscriptions for the ContinuousOperation binding and routes its change
            /// events back through a weak reference.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            private class DeviceOverviewControl_obj27_BindingsTracking
            {
                private global::System.WeakReference<global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings> weakRefToBindingObj;
                /// <summary>
                /// The Operation whose PropertyChanged this tracker is subscribed to, or null.
                /// </summary>
                private global::OneOf.Core.Models.Operation cache_MySelf = null;
    
                public DeviceOverviewControl_obj27_BindingsTracking(global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns null once the binding object is collected. At that point it also nulls
                /// the weak reference and releases the listeners. The inner call to
                /// UpdateChildListeners_ returns early because the reference is already null.
                /// </summary>
                public global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings TryGetBindingObject()
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
    
                /// <summary>
                /// Unsubscribes from the root, then from MySelf, by passing null to each method.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_MySelf(null);
                }
    
                /// <summary>
                /// Handles root changes. A sender that is not a ContinuousOperation yields null
                /// data and no update.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::OneOf.Core.Models.ContinuousOperation data = sender as global::OneOf.Core.Models.ContinuousOperation;
                        // A null or empty name refreshes all five bindings with DATA_CHANGED.
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (data != null)
                            {
                                bindings.Update_MySelf(data.MySelf, DATA_CHANGED);
                                bindings.Update_Depth((int) data.Depth, DATA_CHANGED);
                                bindings.Update_Index((int) data.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite((bool) data.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration((int) data.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Each known name refreshes one binding. For example, "IsInfinite"
                            // calls Update_IsInfinite with (bool)data.IsInfinite.
                            switch(propName)
                            {
                                case "MySelf":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_MySelf(data.MySelf, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Depth":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Depth((int) data.Depth, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Index":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Index((int) data.Index, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "IsInfinite":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_IsInfinite((bool) data.IsInfinite, DATA_CHANGED);
                                    }
                                }
                                break;
                                case "Duration":
                                {
                                    if (data != null)
                                    {
                                        bindings.Update_Duration((int) data.Duration, DATA_CHANGED);
                                    }
                                }
                                break;
                                // Unknown property names cause no update.
                                default:
                                break;
                            }
                        }
                    }
                }
    
                /// <summary>
                /// Unsubscribes from the current root, then stores and subscribes to obj when it is
                /// non-null. Unsubscribing first keeps a single handler per root.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.ContinuousOperation obj)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
    
                        if (obj != null)
                        {
                            bindings.dataRoot = (global::OneOf.Core.Models.ContinuousOperation) obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
    
                /// <summary>
                /// MySelf has no bound sub-properties. The call to TryGetBindingObject still
                /// releases the listeners once the binding object has been collected.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::OneOf.Components.DeviceOverviewControl.DeviceOverviewControl_obj27_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // no properties to update.
                    }
                }
    
                /// <summary>
                /// Swaps the MySelf subscription only when the instance changes. A null obj just
                /// unsubscribes.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MySelf).PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
        }
    
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        private partial class DeviceOverviewControl_obj30_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            /// <summary>
            /// The Loop whose values fill this template's controls. SetDataRoot assigns it.
            /// </summary>
            private global::OneOf.Core.Models.Loop dataRoot;
            /// <summary>
            /// Makes Initialize a one-time Update until StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Bit 31: the phase value Update uses for a full refresh.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Bit 30: passes the phase checks for change-driven refreshes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
    
            // Resources (for ElementName source lookup)
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            /// <summary>
            /// Gives LookupConverter the element whose Resources are searched first. The field is
            /// nulled after that first lookup.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
    
            private bool removedDataContextHandler = false;
    
            // Fields for each control that has bindings.
            private global::System.WeakReference obj30;
            /// <summary>
            /// Held directly, so the text setter runs without a liveness check, unlike the weakly
            /// held obj30.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj31;
    
            private DeviceOverviewControl_obj30_BindingsTracking bindingsTracking;
    
            public DeviceOverviewControl_obj30_Bindings()
            {
                // The tracker receives a weak link back to this object.
                bindingsTracking = new DeviceOverviewControl_obj30_BindingsTracking(this);
            }
    
            // IComponentConnector
    
            public void Connect(int connectionId, object target)
            {
                // Id 30 is the OperationControl, stored weakly, and id 31 is the TextBlock. Other
                // ids are ignored, and a wrong target type fails the cast.
                switch(connectionId)
                {
                    case 30:
                    {
                        this.obj30 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                    }
                    break;
                    case 31:
                    {
                        this.obj31 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                    }
                    break;
                    default:
                        break;
                }
            }
    
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender,
                global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                // Update runs only for a non-null DataContext. Listeners are released either way.
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // IDataTemplateComponent
    
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                // Forwards the container's item, index and phase, and returns the phase the other
                // overload reports.
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }
    
            public void ResetTemplate()
            {
                // A template reset releases listeners through Recycle.
                Recycle();
            }
    
            public void Recycle()
            {
                // Drops the subscriptions but keeps dataRoot and the connected controls.
                bindingsTracking.ReleaseAllListeners();
            }
    
            // IDeviceOverviewControl_Bindings
    
            public void Initialize()
            {
                // Skips Update when it has already run since the last StopTracking.
                if(!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // A full refresh: NOT_PHASED passes every check, and Update_ subscribes to the
                // current Loop again.
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
    
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                // The cleared flag makes the next Initialize write all values again.
                initialized = false;
            }
    
            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element can be unloaded, so every id throws ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
    
            public bool SetDataRoot(object newDataRoot)
            {
                // Runs before the null test, so a null root still unsubscribes the old Loop and
                // its MySelf.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A DataContext that is not a Loop makes this cast throw InvalidCastException.
                    this.dataRoot = (global::OneOf.Core.Models.Loop)newDataRoot;
                    return true;
                }
                return false;
            }
            
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                // Stored weakly until LookupConverter first needs the element's Resources.
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
    
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // The cache is filled on the first lookup. Later keys reuse it, and the
                // application's resources are the fallback.
                if(localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement root = null;
                    this.converterLookupRoot.TryGetTarget(out root);
                    localResources = root.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
    
            // Update methods for each path node used in binding steps.
            private void Update_(global::OneOf.Core.Models.Loop obj, int phase)
            {
                // Changes the root subscription before checking for null. A null Loop ends up with
                // no root listener.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    // Update's NOT_PHASED always satisfies this test.
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // MySelf is handled first so its subscription moves before the other
                        // values are written.
                        this.Update_MySelf(obj.MySelf, phase);
                        this.Update_Depth((int) obj.Depth, phase);
                        this.Update_Index((int) obj.Index, phase);
                        this.Update_IsInfinite((bool) obj.IsInfinite, phase);
                        this.Update_Duration((int) obj.Duration, phase);
                    }
                }
            }
            /// <summary>
            /// Re-subscribes to the given Operation, then writes its display-name conversion to the
            /// Title and its description conversion to the TextBlock.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // A collected control skips only the Title. The TextBlock is always written.
                    if (this.obj30.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((this.obj30.Target as global::OneOf.Components.OperationControl), (global::System.String)this.LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
    
                    global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj31, (global::System.String)this.LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            /// <summary>
            /// Writes Depth when a phase flag is set and the control still exists.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj30.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((this.obj30.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Same checks, then passes Index to the control.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj30.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index((this.obj30.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
            /// <summary>
            /// Writes IsInfinite under the same phase and liveness checks.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj30.Target is global::OneOf.Components.OperationControl)
                        global::OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite((this.obj30.Target as global::OneOf.Components.OperationControl), obj);
                }
            }
        }
    }
}

#pragma warning restore 1591
