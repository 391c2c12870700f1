/*
 * A generic WinForms container that places a data editor control inside a group box above an admin
 * button bar, and routes the bar's create, save, delete and refresh clicks to a handler for type
 * V. The constructor docks the editor, wires the buttons, lets the editor build the BindingSource
 * and then listens for its DataSourceChanged. Each save or delete action asks the editor to map
 * its fields onto a V through MapIt, passes the result to the handler and shows a success or error
 * message. The task-completed event fires only when the action returns true.
 * SetRocketBindingSourceView stores the bound object that later mappings and change notifications
 * use.
 */
using Rocket.Core;
using Rocket.Core.Common;
using Rocket.Windows.Framework.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A ContainerEditor creates one complete data editor.
    /// </summary>
    /// <typeparam name="H">The IHandler type that handles the BaseObject type</typeparam>
    /// <typeparam name="V">The BaseObject inherited type handled by the handler</typeparam>
    /// <typeparam name="D">The data editor control that maps the BaseObject type handled by the ContainerEditor </typeparam>
    public class ContainerEditor<H, V, D> : RocketContainer, IFormContainerEditor<V>
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where D : BaseDataEditor
    {

        /// <summary>
        /// The hosted editor; the IRocketEditor and IRocketViewer properties cast it, so those
        /// casts throw unless D implements the matching interface.
        /// </summary>
        private D _dataEditorControl;
        private Core.IHandler<V> _handler;
        /// <summary>
        /// Holds the last object given to SetRocketBindingSourceView and stays null until then;
        /// MapIt receives it as it is, while BindedView substitutes a fresh instance.
        /// </summary>
        private V _bindedView;
        /// <summary>
        /// Backing delegate for OnRocketTaskCompleted, changed only through the compare-exchange
        /// loops below.
        /// </summary>
        private EventHandler _rocketTaskCompleted;
        private RocketBindingSourceSetted _rocketBindingSourceSetted;
        private System.Windows.Forms.Panel panelFilteringBottom;
        private System.Windows.Forms.GroupBox groupBoxEditting;
        private AdminController adminController1;
        private System.ComponentModel.IContainer components = null;

        public ContainerEditor(D dataEditorControl, Core.IHandler<V> handler)
        {
            // Must run first, because the group box and admin bar used below are created here.
            InitializeComponent();
            _dataEditorControl = dataEditorControl;
            _dataEditorControl.Dock = DockStyle.Fill;

            // Adds the editor's height to the designer height of 55, so an editor 200 pixels high
            // gives a RocketHeight of 255.
            RocketHeight = Height + _dataEditorControl.Height;

            groupBoxEditting.Controls.Add(_dataEditorControl);
            _handler = handler;

            adminController1.AddUpdateClick += adminController1_AddUpdateClick;
            adminController1.DeleteClick += adminController1_DeleteClick;
            adminController1.RefreshClick += adminController1_RefreshClick;
            adminController1.CreateNewClick += adminController1_CreateNewClick;

            // The editor fills the field by ref, bypassing the property setter, so the next line
            // raises the setted notification by hand.
            SetRocketBindingSource(ref _rocketBindingSource);
            if (_rocketBindingSourceSetted != null && _rocketBindingSource != null) _rocketBindingSourceSetted();
            // Needs the editor to have produced a non-null BindingSource, or this subscription
            // throws.
            RocketBindingSource.DataSourceChanged += RocketBindingSourceChanged;


        }



        void adminController1_CreateNewClick(object sender, EventArgs e)
        {
            // The click's sender and arguments are forwarded unchanged to completion subscribers.
            if (RocketAdd() && _rocketTaskCompleted != null) _rocketTaskCompleted(sender, e);

        }

        void adminController1_RefreshClick(object sender, EventArgs e)
        {
            if (RocketRefresh() && _rocketTaskCompleted != null) _rocketTaskCompleted(sender, e);
        }

        void adminController1_DeleteClick(object sender, EventArgs e)
        {
            if (RocketDelete() && _rocketTaskCompleted != null) _rocketTaskCompleted(sender, e);
        }

        void adminController1_AddUpdateClick(object sender, EventArgs e)
        {

            if (RocketUpdate() && _rocketTaskCompleted != null) _rocketTaskCompleted(sender, e);
        }

        public IRocketEditor<BindingSource> IRocketEditor
        {
            get
            {
                return (IRocketEditor<BindingSource>)_dataEditorControl;
            }
        }

        public Core.IHandler<V> IHandler
        {
            get { return _handler; }
        }


        public virtual V BindedView
        {
            get
            {
                // With nothing bound, every read builds a new V, which needs a public
                // parameterless constructor for Activator.CreateInstance to succeed.
                return _bindedView == null ? (V)Activator.CreateInstance(typeof(V)) : _bindedView;
            }
        }



        public IRocketViewer<BindingSource> IRocketViewer
        {
            get { return (IRocketViewer<BindingSource>)_dataEditorControl; }
        }

        public event EventHandler OnRocketTaskCompleted
        {
            add
            {

                // Lock-free subscribe: take a snapshot, combine it with the new delegate, and let
                // CompareExchange store the result only if the field still equals the snapshot.
                // Otherwise retry with the value it returned.
                EventHandler handler = _rocketTaskCompleted;
                EventHandler threadSafeHandler;

                do
                {
                    threadSafeHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(threadSafeHandler, value);
                    handler = Interlocked.CompareExchange(ref _rocketTaskCompleted, newHandler, threadSafeHandler);
                } while (handler != threadSafeHandler);
            }
            remove
            {
                // The same retry loop, removing the delegate instead of combining it.
                EventHandler handler = _rocketTaskCompleted;
                EventHandler threadSafeHandler;

                do
                {
                    threadSafeHandler = handler;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(threadSafeHandler, value);
                    handler = Interlocked.CompareExchange(ref _rocketTaskCompleted, newHandler, threadSafeHandler);
                } while (handler != threadSafeHandler);
            }
        }

        public event RocketBindingSourceSetted OnRocketBindingSourceSetted
        {
            add
            {

                // Same compare-exchange pattern as the task-completed event, applied to the
                // binding-source notification.
                RocketBindingSourceSetted handler = _rocketBindingSourceSetted;
                RocketBindingSourceSetted threadSafeHandler;

                do
                {
                    threadSafeHandler = handler;
                    RocketBindingSourceSetted newHandler = (RocketBindingSourceSetted)Delegate.Combine(threadSafeHandler, value);
                    handler = Interlocked.CompareExchange(ref _rocketBindingSourceSetted, newHandler, threadSafeHandler);
                } while (handler != threadSafeHandler);
            }
            remove
            {
                RocketBindingSourceSetted handler = _rocketBindingSourceSetted;
                RocketBindingSourceSetted threadSafeHandler;

                do
                {
                    threadSafeHandler = handler;
                    RocketBindingSourceSetted newHandler = (RocketBindingSourceSetted)Delegate.Remove(threadSafeHandler, value);
                    handler = Interlocked.CompareExchange(ref _rocketBindingSourceSetted, newHandler, threadSafeHandler);
                } while (handler != threadSafeHandler);
            }
        }

        BindingSource _rocketBindingSource;
        public BindingSource RocketBindingSource
        {
            get
            {
                return _rocketBindingSource;
            }
            set
            {
                _rocketBindingSource = value;

                // Only a non-null assignment notifies subscribers; setting null stays silent.
                if (value != null && _rocketBindingSourceSetted != null) _rocketBindingSourceSetted();
            }
        }

        /// <summary>
        /// The id lives in the editor control; this container keeps no copy.
        /// </summary>
        public int ID { get { return _dataEditorControl.ID; } set { _dataEditorControl.ID = value; } }

        public bool RocketDelete()
        {
            V view;
            // If MapIt returns null the delete is abandoned: the handler is not called, no message
            // is shown and false is returned.
            if ((view = MapIt(ID, _bindedView)) != null)
            {
                RocketResponse response;
                if ((response = _handler.Remove(view)).StatusCode != StatusCodes.Successful)
                {
                    // The handler's own message wins; a null or empty one falls back to the
                    // generic delete error.
                    SetMessage(string.IsNullOrEmpty(response.Message) ? CoreMessages.DeleteError : response.Message, Core.MessageTypes.Error);
                    return false;
                }
                SetMessage(CoreMessages.DeleteDone, Core.MessageTypes.Success);
                return true;

            }

            return false;
        }

        public bool RocketUpdate()
        {
            V view;
            if ((view = MapIt(ID, _bindedView)) != null)
            {
                RocketResponse response;
                // Any status other than Successful counts as a failure and shows the handler's
                // message or the generic save error.
                if ((response = _handler.Update(view)).StatusCode != StatusCodes.Successful)
                {
                    SetMessage(string.IsNullOrEmpty(response.Message) ? CoreMessages.SaveError : response.Message, Core.MessageTypes.Error);
                    return false;
                }
                SetMessage(CoreMessages.SaveDone, Core.MessageTypes.Success);
                return true;

            }

            return false;
        }

        public bool RocketAdd()
        {
            V view;
            // Maps with id 0 instead of the editor's ID, then sends the object through the same
            // handler Update call that RocketUpdate uses.
            if ((view = MapIt(0, _bindedView)) != null)
            {
                RocketResponse response;
                if ((response = _handler.Update(view)).StatusCode != StatusCodes.Successful)
                {
                    SetMessage(string.IsNullOrEmpty(response.Message) ? CoreMessages.SaveError :  response.Message, Core.MessageTypes.Error);
                    return false;
                }
                SetMessage(CoreMessages.SaveDone, Core.MessageTypes.Success);
                return true;

            }

            return false;
        }

        public bool RocketLoad()
        {

            // Passing false makes bound controls re-read their values without treating the schema
            // as changed.
            RocketBindingSource.ResetBindings(false);
            return true;
        }

        public bool RocketRefresh()
        {
            // Only repaints the editor and always reports true, so every refresh click raises the
            // task-completed event.
            _dataEditorControl.Refresh();
            return true;
        }

        public void SetRocketBindingSourceView(V dataSource)
        {
            // Stored before DataSource is assigned, because that assignment raises
            // DataSourceChanged, whose handler reads BindedView and must see the new object.
            _bindedView = dataSource;
            RocketBindingSource.DataSource = dataSource;
        }

        /// <summary>
        /// Lets the data editor control set up the BindingSource.
        /// </summary>
        /// <param name="bindingSource">You have to pass the bindingSource to be binded</param>
        public void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            // The editor may replace the reference, which is why it is passed by ref.
            _dataEditorControl.SetRocketBindingSource(ref bindingSource);
        }

        public virtual T MapIt<T>(int Id, T bindedView) where T : Core.BaseObject
        {

            return _dataEditorControl.MapIt<T>(Id, bindedView);
        }

        public virtual void RocketBindingSourceChanged(object sender, EventArgs e)
        {

            // BindedView is passed in the sender position, so the editor receives the bound
            // object, or a fresh V, rather than the BindingSource.
            _dataEditorControl.RocketBindingSourceChanged(BindedView, e);
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a 36-pixel panel docked at the bottom holds the admin bar in
        /// Edit mode, and the group box fills the rest of the 707 by 55 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFilteringBottom = new System.Windows.Forms.Panel();
            this.adminController1 = new Rocket.Windows.Framework.AdminController();
            this.groupBoxEditting = new System.Windows.Forms.GroupBox();
            this.panelFilteringBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFilteringBottom
            // 
            this.panelFilteringBottom.Controls.Add(this.adminController1);
            this.panelFilteringBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFilteringBottom.Location = new System.Drawing.Point(0, 19);
            this.panelFilteringBottom.Name = "panelFilteringBottom";
            this.panelFilteringBottom.Size = new System.Drawing.Size(707, 36);
            this.panelFilteringBottom.TabIndex = 4;
            // 
            // adminController1
            // 
            this.adminController1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adminController1.Location = new System.Drawing.Point(0, 2);
            this.adminController1.Name = "adminController1";
            this.adminController1.Padding = new System.Windows.Forms.Padding(2);
            this.adminController1.Size = new System.Drawing.Size(707, 34);
            this.adminController1.TabIndex = 0;
            this.adminController1.ViewModes = Rocket.Windows.Framework.ButtonPanelViewModes.Edit;
            // 
            // groupBoxEditting
            // 
            this.groupBoxEditting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEditting.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEditting.Name = "groupBoxEditting";
            this.groupBoxEditting.Size = new System.Drawing.Size(707, 19);
            this.groupBoxEditting.TabIndex = 3;
            this.groupBoxEditting.TabStop = false;
            this.groupBoxEditting.Text = "Data Editor";
            // 
            // ContainerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEditting);
            this.Controls.Add(this.panelFilteringBottom);
            this.Name = "ContainerEditor";
            this.Size = new System.Drawing.Size(707, 55);
            this.panelFilteringBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

     
    }
}
