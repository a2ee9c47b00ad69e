/*
 * Keeps the parts of operation item templates in step with their operation models. The bindings
 * classes for DemagOperation, StaticOperation and ContinuousOperation each hold one operation as
 * their data root. They push its MySelf, Depth, Index, IsInfinite and Duration values onto an
 * OperationControl, and a description string onto a TextBlock. Elements arrive through Connect and
 * the data root through SetDataRoot or DataContextChangedHandler; Update then runs Update_, which
 * calls the per-property Update_ methods that write through XamlBindingSetters. A nested tracking
 * object subscribes to PropertyChanged on the root and on its MySelf operation, and re-runs only
 * the affected setter with the DATA_CHANGED phase. It reaches its owner only through a weak
 * reference and drops its subscriptions once that owner is gone.
 */
using System;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Microsoft.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using OneOf.Core.Models;
using OneOf.Components;
using Microsoft.Xaml.Interactivity;
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls.Primitives;
using OneOf.Behaviors;
using Microsoft.Toolkit.Uwp.UI.Extensions;

namespace OneOf.Views
{

    public sealed partial class SequencesDetailControl : UserControl
    {
        #region Generated Data Template Bindings

        private partial class SequencesDetailControl_obj63_Bindings :  global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, ISequencesDetailControl_Bindings
        {
            private partial class SequencesDetailControl_obj63_BindingsTracking
            {
                /// <summary>
                /// Handles change notices from the cached MySelf operation. It acts only while
                /// TryGetBindingObject still finds the owning bindings object, so a notice that
                /// arrives after that object is collected goes no further.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj63_Bindings target)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                    }
                }
                
                /// <summary>
                /// Moves the MySelf subscription from the cached operation to obj. The comparison
                /// is by reference, so passing the same instance twice keeps exactly one handler
                /// attached, and passing null only detaches.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            // Detaching before clearing the cache stops the old operation from
                            // calling back into this tracker after MySelf has been replaced.
                            cache_MySelf.PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            obj.PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
            
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class SequencesDetailControl_obj66_Bindings :  global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, ISequencesDetailControl_Bindings
        {
            /// <summary>
            /// The DemagOperation whose values this template shows. SetDataRoot assigns it and
            /// UpdateChildListeners_ reassigns it, but nothing here sets it back to null, so after
            /// a null data context the previous operation stays.
            /// </summary>
            private global::OneOf.Core.Models.DemagOperation dataRoot;
            /// <summary>
            /// Becomes true once Update has run. Initialize checks it, so a second Initialize does
            /// nothing, and StopTracking clears it so that the next Initialize refreshes again.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Phase flag for a full, unphased refresh. 1 &lt;&lt; 31 sets the sign bit, so the
            /// value is int.MinValue; the phase tests use bitwise AND, so the sign has no effect on
            /// them.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Phase flag for refreshes started by PropertyChanged. 1 &lt;&lt; 30 is 1073741824,
            /// and passing it alone satisfies every phase test in this class.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// The resource dictionary of the lookup root, cached by the first LookupConverter call
            /// and reused after that.
            /// </summary>
            private global::Windows.UI.Xaml.ResourceDictionary localResources;

            /// <summary>
            /// The element whose Resources are searched first for converters. It is held weakly and
            /// set to null once its dictionary has been cached.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;

            private bool removedDataContextHandler = false;

            /// <summary>
            /// The OperationControl from connection 66, held weakly. Each setter checks Target and
            /// skips its write when the control has been collected.
            /// </summary>
            private global::System.WeakReference obj66;
            /// <summary>
            /// The TextBlock from connection 67, held strongly, which receives the converted
            /// description string.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj67;
            private SequencesDetailControl_obj66_BindingsTracking bindingsTracking;

            /// <summary>
            /// Creates the tracker at once. The tracker keeps only a weak reference back to this
            /// object, so the models it subscribes to do not keep this bindings object alive
            /// through it.
            /// </summary>
            public SequencesDetailControl_obj66_Bindings()
            {
                bindingsTracking = new SequencesDetailControl_obj66_BindingsTracking(this);
            }

            /// <summary>
            /// Receives template elements by connection id. Id 66 must be an OperationControl and
            /// id 67 a TextBlock, or the cast throws InvalidCastException. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 66:
                        obj66 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        break;
                    case 67:
                        obj67 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Reacts to a new DataContext. A non-null value becomes the data root and triggers a
            /// full Update. A null value only detaches the listeners, because SetDataRoot does that
            /// first, and leaves the shown values as they are.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Starts nextPhase at -1 and passes the item, its index and the phase as an int to the
            /// ProcessBindings overload. It returns whatever that overload writes to nextPhase.
            /// </summary>
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex,(int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Prepares the template for reuse by recycling it. The data root and the initialized
            /// flag are left untouched.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Detaches from the data root and from the cached MySelf operation. initialized stays
            /// true, so a later Initialize will not refresh; only a new data context or a direct
            /// Update does.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Pushes every binding from the current data root with NOT_PHASED, which passes all
            /// phase tests, and then marks the object initialized. With a null data root only the
            /// description text is written, converted from null.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            /// <summary>
            /// Detaches the listeners and clears initialized, so the next Initialize performs a
            /// full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// No element in this template can be disconnected, so any id ends in an
            /// ArgumentException.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases the current listeners first, even when the new value is null. A non-null
            /// value must be a DemagOperation; otherwise the cast throws after the listeners are
            /// already gone, and the old root stays. The result tells DataContextChangedHandler
            /// whether to run Update.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = (global::OneOf.Core.Models.DemagOperation)newDataRoot;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Stores the element whose Resources LookupConverter searches first. Only a weak
            /// reference to it is kept.
            /// </summary>
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            /// <summary>
            /// Returns the converter for a key. The first call takes the lookup root's Resources,
            /// caches them and drops the weak reference, and later calls use the cache. A converter
            /// on the root therefore overrides an application-wide one of the same key.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(this.localResources == null)
                {
                    // The root is read only once, and converterLookupRoot is set to null right
                    // after. SetConverterLookupRoot must therefore have run before the first
                    // lookup.
                    converterLookupRoot.TryGetTarget(out global::Windows.UI.Xaml.FrameworkElement c);
                    this.localResources = c.Resources;
                    converterLookupRoot = null;
                }
                
                // For the key OperationDisplayNameConverter: if the cached dictionary contains it,
                // that entry is returned; if not, the entry in Application.Current.Resources is
                // used. The result is cast to IValueConverter, which throws InvalidCastException
                // if the resource is of another type.
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }

            /// <summary>
            /// Re-subscribes to PropertyChanged on obj. Then, when obj exists and the phase passes,
            /// it pushes the five Operation values, starting with MySelf so that its listener moves
            /// to the current instance. Each value is read through the Operation type.
            /// </summary>
            private void Update_(global::OneOf.Core.Models.DemagOperation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                // The mask combines bit 0, bit 30 and bit 31. NOT_PHASED and DATA_CHANGED pass;
                // phase 1 passes through bit 0; phase 0 or 2 ANDs to zero and skips the block.
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_MySelf(((global::OneOf.Core.Models.Operation)obj).MySelf, phase);

                        Update_Depth(((global::OneOf.Core.Models.Operation)obj).Depth, phase);

                        Update_Index(((global::OneOf.Core.Models.Operation)obj).Index, phase);

                        Update_IsInfinite(((global::OneOf.Core.Models.Operation)obj).IsInfinite, phase);

                        Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);

                }
                // The description is converted from the whole DemagOperation and is tested only
                // against the phase, not against null, so the converter receives null when there
                // is no root. PropertyChanged handlers do not reach this line; only calls to
                // Update_ do.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj67, (string)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                }
            }
            /// <summary>
            /// Moves the MySelf listener to obj before using it. Then it sets the control's Title
            /// through OperationDisplayNameConverter, passing no parameter and no language.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Target is null once the control has been collected, so the Title write is
                    // skipped.
                    if(obj66.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((obj66.Target as global::OneOf.Components.OperationControl), (string)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                    }
                }
            }
            /// <summary>
            /// Copies Depth to the control as is, with no converter, when the phase passes.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj66.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((obj66.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Copies Index to the control unchanged; the weak target check below guards the write.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj66.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Index((obj66.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Copies the IsInfinite flag to the control unchanged.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj66.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite((obj66.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Copies Duration, an int, to the control unchanged.
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj66.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration((obj66.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            
            /// <summary>
            /// Listens for PropertyChanged on the DemagOperation root and on its MySelf operation,
            /// and forwards each change to the owning bindings object, which it reaches only
            /// through a weak reference.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class SequencesDetailControl_obj66_BindingsTracking
            {
                /// <summary>
                /// Becomes null once the owner is found to be collected; after that, every lookup
                /// returns null at once.
                /// </summary>
                global::System.WeakReference<SequencesDetailControl_obj66_Bindings> weakRefToBindingObj = null;
                /// <summary>
                /// The MySelf operation that currently carries the handler, or null. It is needed
                /// to detach the handler when MySelf changes or the listeners are released.
                /// </summary>
                global::OneOf.Core.Models.Operation cache_MySelf = null;
                public SequencesDetailControl_obj66_BindingsTracking(SequencesDetailControl_obj66_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj66_Bindings>(obj);
                }
                /// <summary>
                /// Returns the owner, or null if it has been collected. When the owner is gone, the
                /// tracker also releases its listeners so the models stop calling back.
                /// </summary>
                public SequencesDetailControl_obj66_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj66_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Cleared before ReleaseAllListeners, so the nested
                            // TryGetBindingObject calls inside it return null at once instead of
                            // recursing. In this path UpdateChildListeners_ cannot reach the root,
                            // so only the MySelf subscription is dropped.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Moves both subscriptions to null. Each call touches a different source, so their
                /// order does not matter.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    
                        UpdateChildListeners_(null);
                        UpdateChildListeners_MySelf(null);
                }

                
                /// <summary>
                /// Turns a notice from the root into setter calls, using DATA_CHANGED so that every
                /// phase test passes. It acts only while the owner is alive.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj66_Bindings target)
                    {
                        string propName = e.PropertyName;
                        // If the sender is not a DemagOperation, self is null and no branch below
                        // updates anything.
                        global::OneOf.Core.Models.DemagOperation self = sender as global::OneOf.Core.Models.DemagOperation;
                        // A null or empty property name means any property may have changed, so
                        // all five values are read again. A name other than the five handled here
                        // is ignored.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (self != null)
                            {
                                // MySelf is refreshed first here as well, so its listener follows
                                // the current instance before the other values are written.
                                target.Update_MySelf(((global::OneOf.Core.Models.Operation)self).MySelf, DATA_CHANGED);
                                target.Update_Depth(((global::OneOf.Core.Models.Operation)self).Depth, DATA_CHANGED);
                                target.Update_Index(((global::OneOf.Core.Models.Operation)self).Index, DATA_CHANGED);
                                target.Update_IsInfinite(((global::OneOf.Core.Models.Operation)self).IsInfinite, DATA_CHANGED);
                                target.Update_Duration(((global::OneOf.Core.Models.Operation)self).Duration, DATA_CHANGED);
                            }
                        }
                        else if (propName == "MySelf")
                        {
                            if (self != null)
                            {
                                // Only the Title setter and the MySelf listener react; the other
                                // four values are left as they are.
                                target.Update_MySelf(((global::OneOf.Core.Models.Operation)self).MySelf, DATA_CHANGED);
                            }
                            
                        }
                        else if (propName == "Depth")
                        {
                            if (self != null)
                            {
                                // A change of Depth reaches only the Depth setter.
                                target.Update_Depth(((global::OneOf.Core.Models.Operation)self).Depth, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Index")
                        {
                            if (self != null)
                            {
                                target.Update_Index(((global::OneOf.Core.Models.Operation)self).Index, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsInfinite")
                        {
                            if (self != null)
                            {
                                target.Update_IsInfinite(((global::OneOf.Core.Models.Operation)self).IsInfinite, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Duration")
                        {
                            if (self != null)
                            {
                                target.Update_Duration(((global::OneOf.Core.Models.Operation)self).Duration, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Detaches from the owner's stored dataRoot before attaching to obj. Calling it
                /// again with the same operation therefore leaves a single handler instead of two.
                /// With a null obj it only detaches and keeps dataRoot as it was.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.DemagOperation obj)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj66_Bindings target)
                    {
                        
                        if (target.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)target.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // Also writes the owner's dataRoot. When called from Update_, this is
                            // the same instance that was passed in.
                            target.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Handles notices from the MySelf operation, but only while the owner can still be
                /// reached.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj66_Bindings target)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                    }
                }
                
                /// <summary>
                /// Replaces the subscribed MySelf operation. An unchanged reference is a no-op,
                /// which keeps handlers from piling up across repeated Update_MySelf calls.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            // The old operation loses its handler before the cache is cleared.
                            cache_MySelf.PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            obj.PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
            
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class SequencesDetailControl_obj69_Bindings :  global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, ISequencesDetailControl_Bindings
        {
            /// <summary>
            /// The StaticOperation shown by this template. It is kept after a null data context,
            /// because only SetDataRoot and UpdateChildListeners_ assign it, and neither assigns
            /// null.
            /// </summary>
            private global::OneOf.Core.Models.StaticOperation dataRoot;
            /// <summary>
            /// Guards Initialize against repeating a full Update; only StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Filled lazily from the lookup root on the first converter request.
            /// </summary>
            private global::Windows.UI.Xaml.ResourceDictionary localResources;

            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;

            private bool removedDataContextHandler = false;

            /// <summary>
            /// The OperationControl from connection 69, held weakly; a collected control turns
            /// every setter into a skip.
            /// </summary>
            private global::System.WeakReference obj69;
            /// <summary>
            /// The TextBlock from connection 70. In this template it shows the description of
            /// MySelf rather than of the root.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj70;
            private SequencesDetailControl_obj69_BindingsTracking bindingsTracking;

            /// <summary>
            /// The tracker only points back weakly, so subscriptions on the model do not hold this
            /// object.
            /// </summary>
            public SequencesDetailControl_obj69_Bindings()
            {
                bindingsTracking = new SequencesDetailControl_obj69_BindingsTracking(this);
            }

            /// <summary>
            /// Id 69 must be an OperationControl and id 70 a TextBlock, or the cast throws; other
            /// ids fall through to the default case and are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 69:
                        obj69 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        break;
                    case 70:
                        obj70 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// A non-null new DataContext becomes the root and is pushed in full; null only
            /// detaches the listeners.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Forwards the container event's item, index and phase, and returns the next phase
            /// reported back, or -1 if it is left unchanged.
            /// </summary>
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex,(int)args.Phase, out nextPhase);
                return nextPhase;
            }
            /// <summary>
            /// Resetting is the same as Recycle: listeners go, but the root and the flag stay.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Drops both subscriptions. Because initialized is kept, a later Initialize will not
            /// push values again.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Runs Update only the first time, or again after StopTracking.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// A full refresh with NOT_PHASED. Unlike the DemagOperation template, a null root
            /// writes nothing here, since the description is set inside Update_MySelf.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            /// <summary>
            /// After this, the next Initialize runs a full Update again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// This template has nothing that can be unloaded, so every call throws
            /// ArgumentException.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Listeners are released before the null check. A non-StaticOperation value throws
            /// InvalidCastException on the cast, and the previous root stays in place.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    dataRoot = (global::OneOf.Core.Models.StaticOperation)newDataRoot;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Only a weak reference is kept; LookupConverter reads it once and then relies on the
            /// cached dictionary.
            /// </summary>
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            /// <summary>
            /// Looks in the root's cached Resources first and in Application.Current.Resources
            /// second, so a key defined in both resolves to the root's entry.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(this.localResources == null)
                {
                    converterLookupRoot.TryGetTarget(out global::Windows.UI.Xaml.FrameworkElement c);
                    this.localResources = c.Resources;
                    converterLookupRoot = null;
                }
                
                // ContainsKey decides which dictionary is used. The entry is cast to
                // IValueConverter, so a resource of another type throws InvalidCastException.
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }

            /// <summary>
            /// Re-attaches to the root's PropertyChanged and, when there is a root and the phase
            /// passes, pushes MySelf and then the four scalar values.
            /// </summary>
            private void Update_(global::OneOf.Core.Models.StaticOperation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                // Same mask as the other templates: bits 0, 30 and 31. For example, DATA_CHANGED &
                // mask is 1073741824, which is non-zero, so the block runs.
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_MySelf(((global::OneOf.Core.Models.Operation)obj).MySelf, phase);

                        Update_Depth(((global::OneOf.Core.Models.Operation)obj).Depth, phase);

                        Update_Index(((global::OneOf.Core.Models.Operation)obj).Index, phase);

                        Update_IsInfinite(((global::OneOf.Core.Models.Operation)obj).IsInfinite, phase);

                        Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);

                }
            }
            /// <summary>
            /// Moves the MySelf listener first and then writes both the Title and the description.
            /// A change notice for MySelf on the root therefore refreshes both texts.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj69.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((obj69.Target as global::OneOf.Components.OperationControl), (string)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                    }
                    // The TextBlock text is converted from MySelf with
                    // OperationDescriptionConverter. It is written even when MySelf is null, in
                    // which case the converter receives null.
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj70, (string)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                }
            }
            /// <summary>
            /// Writes Depth to the control when the phase passes and the control is still alive.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj69.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((obj69.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Writes Index unchanged to the control.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj69.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Index((obj69.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Writes IsInfinite unchanged to the control.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj69.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite((obj69.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            /// <summary>
            /// Writes Duration unchanged to the control.
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj69.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration((obj69.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
            
            /// <summary>
            /// Tracks PropertyChanged on the StaticOperation root and on its MySelf operation, and
            /// routes each notice to the owner through a weak reference.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private class SequencesDetailControl_obj69_BindingsTracking
            {
                /// <summary>
                /// Set to null once the owner is gone, which turns every later TryGetBindingObject
                /// into an immediate null.
                /// </summary>
                global::System.WeakReference<SequencesDetailControl_obj69_Bindings> weakRefToBindingObj = null;
                /// <summary>
                /// The MySelf operation currently subscribed to, or null; this lets the handler be
                /// removed when MySelf changes.
                /// </summary>
                global::OneOf.Core.Models.Operation cache_MySelf = null;
                public SequencesDetailControl_obj69_BindingsTracking(SequencesDetailControl_obj69_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj69_Bindings>(obj);
                }
                /// <summary>
                /// Returns the live owner. When the owner is found collected, it drops the weak
                /// reference and releases the listeners.
                /// </summary>
                public SequencesDetailControl_obj69_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj69_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Nulling the reference first ends the recursion through
                            // ReleaseAllListeners. For the same reason, the root subscription
                            // cannot be detached in this path, because the owner's dataRoot is no
                            // longer reachable.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                /// <summary>
                /// Moves both subscriptions to null, on the root and on MySelf.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    
                        UpdateChildListeners_(null);
                        UpdateChildListeners_MySelf(null);
                }

                
                /// <summary>
                /// Maps a root notice to setter calls with DATA_CHANGED. A sender that is not a
                /// StaticOperation leaves self null and changes nothing.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj69_Bindings target)
                    {
                        string propName = e.PropertyName;
                        global::OneOf.Core.Models.StaticOperation self = sender as global::OneOf.Core.Models.StaticOperation;
                        // An empty or null name refreshes all five values; an unknown name is
                        // ignored.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (self != null)
                            {
                                target.Update_MySelf(((global::OneOf.Core.Models.Operation)self).MySelf, DATA_CHANGED);
                                target.Update_Depth(((global::OneOf.Core.Models.Operation)self).Depth, DATA_CHANGED);
                                target.Update_Index(((global::OneOf.Core.Models.Operation)self).Index, DATA_CHANGED);
                                target.Update_IsInfinite(((global::OneOf.Core.Models.Operation)self).IsInfinite, DATA_CHANGED);
                                target.Update_Duration(((global::OneOf.Core.Models.Operation)self).Duration, DATA_CHANGED);
                            }
                        }
                        else if (propName == "MySelf")
                        {
                            if (self != null)
                            {
                                // Refreshes the Title and the description text, and moves the
                                // MySelf listener to the new instance.
                                target.Update_MySelf(((global::OneOf.Core.Models.Operation)self).MySelf, DATA_CHANGED);
                            }
                            
                        }
                        else if (propName == "Depth")
                        {
                            if (self != null)
                            {
                                // Only the Depth value is pushed again.
                                target.Update_Depth(((global::OneOf.Core.Models.Operation)self).Depth, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Index")
                        {
                            if (self != null)
                            {
                                target.Update_Index(((global::OneOf.Core.Models.Operation)self).Index, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsInfinite")
                        {
                            if (self != null)
                            {
                                target.Update_IsInfinite(((global::OneOf.Core.Models.Operation)self).IsInfinite, DATA_CHANGED);
                            }
                        }
                        else if (propName == "Duration")
                        {
                            if (self != null)
                            {
                                target.Update_Duration(((global::OneOf.Core.Models.Operation)self).Duration, DATA_CHANGED);
                            }
                        }
                    }
                }
                /// <summary>
                /// Removes the handler from the stored root before adding it to obj, so repeated
                /// calls with the same instance never double-subscribe. Passing null only removes
                /// it.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.StaticOperation obj)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj69_Bindings target)
                    {
                        
                        // dataRoot here is the owner's field, which the tracker can reach directly
                        // because it is a nested class.
                        if (target.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)target.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            target.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Reacts to notices from MySelf only while the owner is still alive.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    if (TryGetBindingObject() is SequencesDetailControl_obj69_Bindings target)
                    {
                        if (string.IsNullOrEmpty(e.PropertyName))
                        {
                        }
                    }
                }
                
                /// <summary>
                /// A reference comparison makes repeated calls with the same operation a no-op;
                /// otherwise the old handler is removed before the new one is added.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            // Detaches from the previous MySelf so it no longer reaches this
                            // tracker.
                            cache_MySelf.PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            obj.PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
            
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class SequencesDetailControl_obj72_Bindings :  global::Windows.UI.Xaml.IDataTemplateExtension, global::Windows.UI.Xaml.Markup.IDataTemplateComponent, global::Windows.UI.Xaml.Markup.IComponentConnector, ISequencesDetailControl_Bindings
        {
            /// <summary>
            /// The ContinuousOperation shown by this template. A null data context does not clear
            /// it.
            /// </summary>
            private global::OneOf.Core.Models.ContinuousOperation dataRoot;
            /// <summary>
            /// Lets Initialize skip a second full Update until StopTracking resets it.
            /// </summary>
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private global::Windows.UI.Xaml.ResourceDictionary localResources;

            /// <summary>
            /// Weak handle on the element whose Resources are searched before the application's.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;

            private bool removedDataContextHandler = false;

            /// <summary>
            /// The OperationControl from connection 72, held weakly and checked before every write.
            /// </summary>
            private global::System.WeakReference obj72;
            /// <summary>
            /// The TextBlock from connection 73, which receives the description of MySelf.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj73;
            private SequencesDetailControl_obj72_BindingsTracking bindingsTracking;

            /// <summary>
            /// The tracker holds only a weak reference back, so model subscriptions do not extend
            /// this object's lifetime.
            /// </summary>
            public SequencesDetailControl_obj72_Bindings()
            {
                bindingsTracking = new SequencesDetailControl_obj72_BindingsTracking(this);
            }

            /// <summary>
            /// Id 72 casts to OperationControl and id 73 to TextBlock; a mismatched element throws,
            /// and other ids are ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 72:
                        obj72 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        break;
                    case 73:
                        obj73 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    default:
                        break;
                }
            }
            /// <summary>
            /// Runs a full Update only when SetDataRoot accepts a non-null value; a null value just
            /// detaches the listeners.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Passes the container event's data on and returns the phase written back, or -1.
            /// </summary>
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex,(int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                Recycle();
            }

            /// <summary>
            /// Releases both subscriptions but keeps initialized set, so Initialize will not
            /// refresh on its own afterwards.
            /// </summary>
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }

            /// <summary>
            /// Performs the first full Update; later calls do nothing until StopTracking.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Pushes everything with NOT_PHASED and marks the object initialized. A null root
            /// leaves every element untouched.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                
                initialized = true;
            }

            /// <summary>
            /// Clears initialized so the next Initialize pushes all values again.
            /// </summary>
            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// No element here supports unloading, so any id throws ArgumentException.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Detaches first, then accepts a non-null value as the new root and reports whether
            /// Update should follow.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    // The cast throws InvalidCastException for anything that is not a
                    // ContinuousOperation; the listeners are already released by then.
                    dataRoot = (global::OneOf.Core.Models.ContinuousOperation)newDataRoot;
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Remembers the converter lookup root weakly until the first lookup caches its
            /// Resources.
            /// </summary>
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            /// <summary>
            /// The first call caches the root's Resources and forgets the root, so
            /// SetConverterLookupRoot must come before it. Keys missing from the root fall back to
            /// Application.Current.Resources.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(this.localResources == null)
                {
                    converterLookupRoot.TryGetTarget(out global::Windows.UI.Xaml.FrameworkElement c);
                    this.localResources = c.Resources;
                    converterLookupRoot = null;
                }
                
                // The root's entry wins when both dictionaries hold the key; the value must be an
                // IValueConverter or the cast throws.
                return (global::Windows.UI.Xaml.Data.IValueConverter)(this.localResources.ContainsKey(key) ? this.localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }

            /// <summary>
            /// Re-attaches to the root's PropertyChanged, then pushes MySelf, Depth, Index,
            /// IsInfinite and Duration in that order when obj is non-null and the phase passes.
            /// </summary>
            private void Update_(global::OneOf.Core.Models.ContinuousOperation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                // Phase 1, NOT_PHASED and DATA_CHANGED pass the test; phase 0 ANDs to zero, so
                // only the listener update above happens.
                if (obj != null && (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Update_MySelf(((global::OneOf.Core.Models.Operation)obj).MySelf, phase);

                        Update_Depth(((global::OneOf.Core.Models.Operation)obj).Depth, phase);

                        Update_Index(((global::OneOf.Core.Models.Operation)obj).Index, phase);

                        Update_IsInfinite(((global::OneOf.Core.Models.Operation)obj).IsInfinite, phase);

                        Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);

                }
            }
            /// <summary>
            /// Moves the MySelf listener, then writes the Title with OperationDisplayNameConverter
            /// and the description with OperationDescriptionConverter, both converted from MySelf.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if(obj72.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title((obj72.Target as global::OneOf.Components.OperationControl), (string)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                    }
                    // Written on every passing phase, even when MySelf is null; the converter then
                    // receives null.
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj73, (string)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), (global::System.Object) null, null), null);
                }
            }
            /// <summary>
            /// Pushes Depth to the control unchanged when the phase passes.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The write is skipped once the weakly held control has been collected.
                    if(obj72.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth((obj72.Target as global::OneOf.Components.OperationControl), obj);
                    }
                }
            }
        }
        #endregion

    };
}
