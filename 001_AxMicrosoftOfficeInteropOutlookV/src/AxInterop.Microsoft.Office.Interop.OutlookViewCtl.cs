/*
 * Hosts one ActiveX view control inside a Windows Forms AxHost so a form can read and set its
 * properties, call its commands and receive its four events. The AxViewCtl constructor hands the
 * class id to AxHost. Once the control exists, AttachInterfaces stores its COM interface in ocx,
 * and every property and method forwards to ocx after throwing InvalidActiveXStateException if ocx
 * is still null. CreateSink connects an AxViewCtlEventMulticaster as the COM event sink; it turns
 * each callback into a call to one of the parent's internal Raise methods, which invoke the
 * delegates subscribed through the public events. For BeforeViewSwitch, the cancel flag goes out
 * in a ViewCtlEvents_BeforeViewSwitchEvent object and is copied back, so .NET handlers can change
 * the answer returned to the control.
 */
namespace AxMicrosoft.Office.Interop.OutlookViewCtl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DesignTimeVisible(true) lets the designer show this component, and the Clsid attribute
    /// records the same class id that the constructor passes to AxHost, so the two strings must
    /// stay identical.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{261b8ca9-3baf-4bd0-b0c2-bf04286785c6}")]
    public class AxViewCtl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed interface to the hosted control, assigned only in AttachInterfaces; it is null
        /// until then, and stays null if the cast there fails, which is why every member tests it
        /// before use.
        /// </summary>
        private Microsoft.Office.Interop.OutlookViewCtl.IViewCtl ocx;
        /// <summary>
        /// Sink built in CreateSink; it calls back into this instance's Raise methods whenever the
        /// control fires an event.
        /// </summary>
        private AxViewCtlEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the sink connection made in CreateSink, used by DetachSink to end delivery;
        /// it is null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegate chains for the four public events; each is null while it has no
        /// subscriber, and the Raise methods test for that before invoking.
        /// </summary>
        private ViewCtlEvents_BeforeViewSwitchEventHandler onBeforeViewSwitchEvent;
        private System.EventHandler onViewSwitchEvent;
        private System.EventHandler onActivateEvent;
        private System.EventHandler onSelectionChangeEvent;


        /// <summary>
        /// Passes the class id string to AxHost, which uses it to create the ActiveX control; the
        /// typed interface arrives later through AttachInterfaces, so until then members throw
        /// InvalidActiveXStateException.
        /// </summary>
        public AxViewCtl() : base("261b8ca9-3baf-4bd0-b0c2-bf04286785c6")
        {
        }

        /// <summary>
        /// DispId 1 binds this property to dispatch id 1 of the control's interface. Hidden keeps
        /// the designer from writing the value into generated form code, so any value must be
        /// assigned in code at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String View
        {
            get
            {
                // Guard shared by every getter: while ocx is null it throws, naming the property
                // and PropertyGet so the message says which access failed.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // No caching: each read is a fresh call into the control, so two reads can differ
                // if the control changed in between.
                return this.ocx.View;
            }
            set
            {
                // Setters use the same guard tagged PropertySet and then hand the value straight
                // to the control; this wrapper does no checking of null or empty strings itself.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("View", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.View = value;
            }
        }

        /// <summary>
        /// Same guarded read and write pattern as View, bound to dispatch id 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String Folder
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Folder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Folder;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Folder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Folder = value;
            }
        }

        /// <summary>
        /// Same guarded pattern, bound to dispatch id 3; the value is a plain string forwarded both
        /// ways without change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String Namespace
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Namespace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Namespace;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Namespace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Namespace = value;
            }
        }

        /// <summary>
        /// Read-only, with no setter. The value comes back typed as object, so callers must cast it
        /// or use late binding to reach its members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object ActiveFolder
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ActiveFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActiveFolder;
            }
        }

        /// <summary>
        /// Also read-only and typed as object, bound to dispatch id 5; the wrapper gives no typed
        /// view of what it returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object OutlookApplication
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutlookApplication", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutlookApplication;
            }
        }

        /// <summary>
        /// Read and write string on dispatch id 6, forwarded as given in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String Restriction
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Restriction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Restriction;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Restriction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Restriction = value;
            }
        }

        /// <summary>
        /// Read and write bool on dispatch id 7; the wrapper does not act on its value itself, it
        /// only passes it through.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DeferUpdate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeferUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DeferUpdate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeferUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeferUpdate = value;
            }
        }

        /// <summary>
        /// Browsable(false) also hides this property from the property grid, on top of keeping it
        /// out of generated code. Its dispatch id of 53 leaves the gap after 7 that the control
        /// defines.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Dirty
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dirty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Dirty;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Dirty", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Dirty = value;
            }
        }

        /// <summary>
        /// Filter and FilterAppend are separate string properties on ids 63 and 64; the wrapper
        /// never combines them, and each write goes to the control alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String Filter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Filter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Filter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Filter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Filter = value;
            }
        }

        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.String FilterAppend
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterAppend", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FilterAppend;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterAppend", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FilterAppend = value;
            }
        }

        /// <summary>
        /// Read-only. Every read asks the control again, so the count reflects the control's state
        /// at that moment.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ItemCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ItemCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ItemCount;
            }
        }

        /// <summary>
        /// Read and write bool on dispatch id 67, using the guard for both accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnableRowPersistance
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRowPersistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableRowPersistance;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRowPersistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableRowPersistance = value;
            }
        }

        /// <summary>
        /// Read-only and typed as object, like ActiveFolder, so callers need a cast or late binding
        /// to use it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Selection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Selection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Selection;
            }
        }

        /// <summary>
        /// Read and write string on dispatch id 70, passed through without parsing or validation
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ViewXML
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ViewXML;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewXML", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ViewXML = value;
            }
        }

        /// <summary>
        /// Read-only DateTime taken straight from the interface, with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.DateTime SelectedDate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedDate;
            }
        }
      
        /// <summary>
        /// Custom accessors keep handlers in onBeforeViewSwitchEvent instead of a generated field,
        /// so RaiseOnBeforeViewSwitch can reach the chain directly.
        /// </summary>
        public event ViewCtlEvents_BeforeViewSwitchEventHandler BeforeViewSwitch
        {
            // Synchronized on an instance accessor locks the whole AxViewCtl, so concurrent add
            // and remove calls on one control run one at a time and none of the read-combine-write
            // steps is lost.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field returns value itself; with handlers already present it
                // appends value. Handlers therefore run in subscription order, and one added twice
                // runs twice.
                onBeforeViewSwitchEvent =
                    (ViewCtlEvents_BeforeViewSwitchEventHandler)
                    System.Delegate.Combine(onBeforeViewSwitchEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching occurrence. Removing the only handler leaves
                // null, and removing a handler that was never added leaves the chain unchanged.
                onBeforeViewSwitchEvent =
                    (ViewCtlEvents_BeforeViewSwitchEventHandler)
                    System.Delegate.Remove(onBeforeViewSwitchEvent, value);
            }
        }
              
        /// <summary>
        /// Same locked add and remove pattern as BeforeViewSwitch, with a plain EventHandler chain.
        /// </summary>
        public event System.EventHandler ViewSwitch
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onViewSwitchEvent = 
                    (System.EventHandler)
                    System.Delegate.Combine(onViewSwitchEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onViewSwitchEvent = 
                    (System.EventHandler)
                    System.Delegate.Remove(onViewSwitchEvent, value);
            }
        }
              
        /// <summary>
        /// Same pattern again; handlers receive the AxViewCtl as sender and an empty EventArgs.
        /// </summary>
        public event System.EventHandler Activate
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onActivateEvent = 
                    (System.EventHandler)
                    System.Delegate.Combine(onActivateEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onActivateEvent = 
                    (System.EventHandler)
                    System.Delegate.Remove(onActivateEvent, value);
            }
        }
              
        /// <summary>
        /// Same pattern; this is the last of the four events that the multicaster can raise.
        /// </summary>
        public event System.EventHandler SelectionChange
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onSelectionChangeEvent = 
                    (System.EventHandler)
                    System.Delegate.Combine(onSelectionChangeEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onSelectionChangeEvent = 
                    (System.EventHandler)
                    System.Delegate.Remove(onSelectionChangeEvent, value);
            }
        }
              
        /// <summary>
        /// Passes the refresh option through unmodified. Like every command it throws
        /// InvalidActiveXStateException tagged MethodInvoke while ocx is null.
        /// </summary>
        public virtual void RefreshFieldRegistry(Microsoft.Office.Interop.OutlookViewCtl.FR_REFRESHOPTIONS fro)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshFieldRegistry", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RefreshFieldRegistry(fro);
        }
                
        /// <summary>
        /// The Explorer calls go into the control; they raise none of this class's events directly,
        /// since events reach .NET handlers only through the sink.
        /// </summary>
        public virtual void ExplorerActivate()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExplorerActivate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExplorerActivate();
        }
                
        public virtual void ExplorerSelectionChange()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExplorerSelectionChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExplorerSelectionChange();
        }
                
        public virtual void ExplorerViewSwitch()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExplorerViewSwitch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExplorerViewSwitch();
        }
                
        /// <summary>
        /// pVarCancel is passed by reference, so a change the control makes is visible to the
        /// caller on return; for example, passing false and getting true back means the control set
        /// it.
        /// </summary>
        public virtual void ExplorerBeforeViewSwitch(System.String bStrNewView, ref bool pVarCancel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExplorerBeforeViewSwitch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExplorerBeforeViewSwitch(bStrNewView, ref pVarCancel);
        }
                
        /// <summary>
        /// The New commands take no arguments and return nothing. What they create or show is up to
        /// the control, and a failing call surfaces as a COM exception rather than from this
        /// wrapper.
        /// </summary>
        public virtual void NewPost()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewPost", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewPost();
        }
                
        public virtual void NewAppointment()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewAppointment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewAppointment();
        }
                
        public virtual void NewMeetingRequest()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewMeetingRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewMeetingRequest();
        }
                
        public virtual void NewTask()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewTask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewTask();
        }
                
        public virtual void NewTaskRequest()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewTaskRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewTaskRequest();
        }
                
        public virtual void NewContact()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewContact", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewContact();
        }
                
        public virtual void NewJournalEntry()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewJournalEntry", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewJournalEntry();
        }
                
        /// <summary>
        /// View commands such as CustomizeView, Sort, GroupBy and ShowFields take no arguments; the
        /// wrapper adds only the null guard.
        /// </summary>
        public virtual void CustomizeView()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomizeView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CustomizeView();
        }
                
        public virtual void Sort()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Sort();
        }
                
        public virtual void GroupBy()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroupBy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GroupBy();
        }
                
        public virtual void ShowFields()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFields", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowFields();
        }
                
        /// <summary>
        /// The group commands act on the control's current view and forward immediately.
        /// </summary>
        public virtual void CollapseAllGroups()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollapseAllGroups", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CollapseAllGroups();
        }
                
        public virtual void ExpandAllGroups()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpandAllGroups", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExpandAllGroups();
        }
                
        public virtual void CollapseGroup()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollapseGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CollapseGroup();
        }
                
        public virtual void ExpandGroup()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpandGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExpandGroup();
        }
                
        /// <summary>
        /// Forwards with no arguments, like the other single-action commands that follow.
        /// </summary>
        public virtual void AddToPFFavorites()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddToPFFavorites", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddToPFFavorites();
        }
                
        public virtual void SynchFolder()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SynchFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SynchFolder();
        }
                
        public virtual void SendAndReceive()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendAndReceive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendAndReceive();
        }
                
        public virtual void MarkAsRead()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkAsRead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MarkAsRead();
        }
                
        public virtual void MarkAsUnread()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkAsUnread", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MarkAsUnread();
        }
                
        /// <summary>
        /// Both arguments go through as given. The recipient string is not checked here, and the
        /// folder kind is one value of the OlxDefaultFolders enum.
        /// </summary>
        public virtual void OpenSharedDefaultFolder(string bstrRecipient, Microsoft.Office.Interop.OutlookViewCtl.OlxDefaultFolders folderType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenSharedDefaultFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OpenSharedDefaultFolder(bstrRecipient, folderType);
        }
                
        public virtual void NewNote()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewNote();
        }
                
        public virtual void NewDistributionList()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewDistributionList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewDistributionList();
        }
                
        /// <summary>
        /// pdispContainer is typed object and passed unchanged, so any value compiles here and a
        /// wrong type only shows up inside the control.
        /// </summary>
        public virtual void AddressMessage(object pdispContainer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddressMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddressMessage(pdispContainer);
        }
                
        /// <summary>
        /// Same shape as AddressMessage: a single object argument forwarded without inspection.
        /// </summary>
        public virtual void AddressMeeting(object pdispContainer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddressMeeting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddressMeeting(pdispContainer);
        }
                
        /// <summary>
        /// viewName is forwarded as is; null or duplicate names are left for the control to handle.
        /// </summary>
        public virtual void SaveView(System.String viewName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveView(viewName);
        }
                
        public virtual void SetDesignMode()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDesignMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDesignMode();
        }
                
        /// <summary>
        /// The date travels as a string, not a DateTime, so parsing is left to the control; the
        /// wrapper checks no format, unlike SelectedDate, which comes back already typed.
        /// </summary>
        public virtual void GoToDate(System.String newDate)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GoToDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToDate(newDate);
        }
                
        /// <summary>
        /// The item commands from Open through MessageBox-free actions such as Reply, Forward and
        /// Delete act on whatever the control treats as current; the wrapper passes no selection of
        /// its own.
        /// </summary>
        public virtual void Open()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Open();
        }
                
        public virtual void Reply()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reply", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Reply();
        }
                
        public virtual void ReplyAll()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplyAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReplyAll();
        }
                
        public virtual void Forward()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Forward", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Forward();
        }
                
        public virtual void ReplyInFolder()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplyInFolder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReplyInFolder();
        }
                
        public virtual void NewDefaultItem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewDefaultItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewDefaultItem();
        }
                
        public virtual void NewOfficeDocument()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewOfficeDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewOfficeDocument();
        }
                
        public virtual void SaveAs()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAs", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveAs();
        }
                
        public virtual void PrintItem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintItem();
        }
                
        public virtual void FlagItem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlagItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FlagItem();
        }
                
        /// <summary>
        /// Takes no arguments and does not read or change DeferUpdate in the wrapper; any link
        /// between the two lies inside the control.
        /// </summary>
        public virtual void ForceUpdate()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceUpdate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ForceUpdate();
        }
                
        public virtual void Categories()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Categories", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Categories();
        }
                
        public virtual void MarkAllAsRead()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkAllAsRead", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MarkAllAsRead();
        }
                
        public virtual void GoToToday()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GoToToday", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToToday();
        }
                
        /// <summary>
        /// Forwards at once, with no confirmation step in this wrapper.
        /// </summary>
        public virtual void Delete()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Delete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Delete();
        }
                
        public virtual void AdvancedFind()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AdvancedFind", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AdvancedFind();
        }
                
        public virtual void AddressBook()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddressBook", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddressBook();
        }
                
        public virtual void MoveItem()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.MoveItem();
        }
                
        public virtual void NewForm()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewForm", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewForm();
        }
                
        /// <summary>
        /// Last of the forwarding commands, guarded the same way as the rest.
        /// </summary>
        public virtual void NewMessage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewMessage();
        }

        /// <summary>
        /// AxHost calls this override when event delivery should start. It builds the multicaster
        /// around this instance and connects it to the control's ViewCtlEvents connection point.
        /// </summary>
        protected override void CreateSink()
        {
            // Any exception, for example when ocx is null and there is nothing to connect to, is
            // discarded. The control still works, but none of the four events fire and cookie may
            // stay null.
            try
            {
                // The multicaster must exist first because the cookie constructor takes it as the
                // sink object.
                eventMulticaster = new AxViewCtlEventMulticaster(this);
                // Connects eventMulticaster for the ViewCtlEvents interface; from then on the
                // control's callbacks arrive at the multicaster's methods.
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx,
                 eventMulticaster,
                 typeof(Microsoft.Office.Interop.OutlookViewCtl.ViewCtlEvents));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this override to stop event delivery; Disconnect undoes the connection made
        /// in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never assigned cookie, this call throws, and the catch discards
                // it, so detaching then has no effect.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists. GetOcx returns it, and the cast gives
        /// the typed interface that every member uses.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // A failed cast is caught and ignored, leaving ocx null, so every property and
                // method afterwards throws InvalidActiveXStateException.
                this.ocx = (Microsoft.Office.Interop.OutlookViewCtl.IViewCtl)this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Called by the multicaster. All handlers share one event object, so a later handler sees,
        /// and may overwrite, the cancel value an earlier one set; the last write wins.
        /// </summary>
        internal void RaiseOnBeforeViewSwitch(object sender, AxMicrosoft.Office.Interop.OutlookViewCtl.ViewCtlEvents_BeforeViewSwitchEvent e)
        {
            // With no subscriber the chain is null and nothing runs, so e.cancel keeps the value
            // the control passed in.
            if ((onBeforeViewSwitchEvent != null))
            {
                onBeforeViewSwitchEvent(sender, e);
            }
        }

        /// <summary>
        /// Same null-guarded invoke; sender is whatever the multicaster passes, which is the
        /// AxViewCtl.
        /// </summary>
        internal void RaiseOnViewSwitch(object sender, System.EventArgs e)
        {
            if ((onViewSwitchEvent != null))
            {
                onViewSwitchEvent(sender, e);
            }
        }

        /// <summary>
        /// Same guarded invoke for Activate, with an empty EventArgs.
        /// </summary>
        internal void RaiseOnActivate(object sender, System.EventArgs e)
        {
            if ((onActivateEvent != null))
            {
                onActivateEvent(sender, e);
            }
        }

        /// <summary>
        /// Same guarded invoke for SelectionChange, with an empty EventArgs.
        /// </summary>
        internal void RaiseOnSelectionChange(object sender, System.EventArgs e)
        {
            if ((onSelectionChangeEvent != null))
            {
                onSelectionChangeEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// Mutable carrier for the before-switch callback. It uses public fields and is not an
    /// EventArgs subclass; handlers write cancel, and the multicaster reads it back after they
    /// return.
    /// </summary>
    public class ViewCtlEvents_BeforeViewSwitchEvent
    {
        /// <summary>
        /// The view name exactly as the control reported it; nothing in this file reads it back, so
        /// changing it has no effect on the control.
        /// </summary>
        public string newView;
        /// <summary>
        /// Starts as the control's value and is copied into the control's ref parameter once every
        /// handler has run.
        /// </summary>
        public bool cancel;

        public ViewCtlEvents_BeforeViewSwitchEvent(System.String newView, bool cancel)
        {
            this.newView = newView;
            this.cancel = cancel;
        }
    }
   
    /// <summary>
    /// ClassInterfaceType.None stops a class interface from being generated, so COM reaches this
    /// object only through the ViewCtlEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxViewCtlEventMulticaster : Microsoft.Office.Interop.OutlookViewCtl.ViewCtlEvents
    {
        /// <summary>
        /// The AxViewCtl whose Raise methods receive each callback; it is also passed on as the
        /// sender.
        /// </summary>
        private AxViewCtl parent;

        public AxViewCtlEventMulticaster(AxViewCtl parent)
        {
            this.parent = parent;
        }
       
        /// <summary>
        /// Worked case: the control calls with cancel false, a handler sets e.cancel to true, and
        /// the assignment after raising writes true into the ref parameter, which the control
        /// receives when this returns.
        /// </summary>
        public virtual void BeforeViewSwitch(System.String newView, ref bool cancel)
        {
            AxMicrosoft.Office.Interop.OutlookViewCtl.ViewCtlEvents_BeforeViewSwitchEvent e =
                new AxMicrosoft.Office.Interop.OutlookViewCtl.ViewCtlEvents_BeforeViewSwitchEvent(newView, cancel);
            this.parent.RaiseOnBeforeViewSwitch(this.parent, e);
            // Without this copy back, changes that handlers make to e.cancel would never reach the
            // control.
            cancel = e.cancel;
        }
        
        /// <summary>
        /// Creates a fresh EventArgs for each call. The sender is the parent, not the multicaster,
        /// so handlers see the control they subscribed on.
        /// </summary>
        public virtual void ViewSwitch()
        {
          System.EventArgs e = new System.EventArgs();
          this.parent.RaiseOnViewSwitch(this.parent, e);
        }
        
        /// <summary>
        /// Same forwarding as ViewSwitch, routed to RaiseOnActivate.
        /// </summary>
        public virtual void Activate()
        {
          System.EventArgs e = new System.EventArgs();
          this.parent.RaiseOnActivate(this.parent, e);
        }
        
        /// <summary>
        /// Same forwarding, routed to RaiseOnSelectionChange.
        /// </summary>
        public virtual void SelectionChange()
        {
          System.EventArgs e = new System.EventArgs();
          this.parent.RaiseOnSelectionChange(this.parent, e);
        }
    }

    /// <summary>
    /// Handler signature for BeforeViewSwitch; its second argument is the shared, mutable event
    /// object rather than an EventArgs.
    /// </summary>
    public delegate void ViewCtlEvents_BeforeViewSwitchEventHandler(object sender, AxMicrosoft.Office.Interop.OutlookViewCtl.ViewCtlEvents_BeforeViewSwitchEvent e);
}
