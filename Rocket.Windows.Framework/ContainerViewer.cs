/*
 * Read-only container: hosts a data viewer control and a bar with a Refresh button. At
 * construction it asks the viewer control for its binding source. It then writes the selected
 * object into that source and forwards each data-source change to the viewer together with the
 * current view. Refresh raises OnRocketTaskCompleted so that a listener can reload.
 */
using System;
using System.Windows.Forms;
using Rocket.Core;
using Rocket.Core.Common;

namespace Rocket.Windows.Framework
{
    public partial class ContainerViewer<H, V, D>
        : RocketContainer, IFormContainerViewer<V>
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where D : BaseDataViewer
    {
        private D _dataViewerControl;
        private Core.IHandler<V> _handler;
        private V _bindedView;
        private BindingSource _rocketBindingSource;
        

        public ContainerViewer(D dataViewerControl, H handler)
        {
            this.components = null;
            InitializeComponent();
            this._dataViewerControl = dataViewerControl;
            _dataViewerControl.Dock = DockStyle.Fill;
            // Its own height plus the viewer's height; with the designer's 55 and a 200-pixel
            // viewer this gives 255, which a manager uses as the editor panel's minimum.
            this.RocketHeight = this.Height + _dataViewerControl.Height;

            this.groupBoxFiltering.Controls.Add(_dataViewerControl);
            this._handler = handler;
            this.adminController1.RefreshClick += new EventHandler(adminController1_RefreshClick);

            // The viewer control fills the ref, and the container keeps that object as its binding
            // source.
            this.SetRocketBindingSource(ref _rocketBindingSource);
            if (OnRocketBindingSourceSetted != null && _rocketBindingSource !=null)
                OnRocketBindingSourceSetted();
            
            // Needs the viewer control to have supplied a binding source. After this, each new
            // DataSource, for example from SetRocketBindingSourceView, is forwarded to the viewer.
            RocketBindingSource.DataSourceChanged += new EventHandler(RocketBindingSourceChanged);
        }

        void adminController1_RefreshClick(object sender, EventArgs e)
        {
            // RocketRefresh always returns true, so the event depends only on having a subscriber.
            if (RocketRefresh() && OnRocketTaskCompleted != null)
                OnRocketTaskCompleted(sender, e);
        }

        #region IFormContainerViewer Members

        public Core.IHandler<V> IHandler
        {
            get { return this._handler; }
        }

        /// <summary>
        /// Never null: with no view stored, each read creates a fresh V through its public
        /// parameterless constructor, so changes made to that object are not kept.
        /// </summary>
        public virtual V BindedView
        {
            get {


                if (_bindedView == null)
                    return Activator.CreateInstance<V>();
                else
                    return _bindedView;
            }
        }

        public IRocketViewer<BindingSource> IRocketViewer
        {
            get { return (IRocketViewer<BindingSource>)this._dataViewerControl; }
        }

        /// <summary>
        /// The ID lives on the viewer control; this property only passes it through.
        /// </summary>
        public int ID { get { return this._dataViewerControl.ID; }
            set { this._dataViewerControl.ID = value; }
        }

        public event EventHandler OnRocketTaskCompleted;
        public event Core.RocketBindingSourceSetted OnRocketBindingSourceSetted;


        #endregion

        #region IRocketViewer Members

        public BindingSource RocketBindingSource
        {
            get { return _rocketBindingSource; }
            // The event is raised only for a non-null binding source.
            set { _rocketBindingSource = value; if (value != null && OnRocketBindingSourceSetted != null) OnRocketBindingSourceSetted(); }
        }

        /// <summary>
        /// ResetBindings(false) rereads the values but not the schema.
        /// </summary>
        public bool RocketLoad()
        {
            RocketBindingSource.ResetBindings(false);
            return true;
        }

        /// <summary>
        /// Repaints the viewer control and reports success.
        /// </summary>
        public bool RocketRefresh()
        {
            this._dataViewerControl.Refresh();
            return true;
        }

        /// <summary>
        /// The view is stored first, because assigning a new DataSource raises DataSourceChanged,
        /// and its handler reads BindedView.
        /// </summary>
        public void SetRocketBindingSourceView(V dataSource)
        {
            this._bindedView = dataSource;
            this.RocketBindingSource.DataSource = dataSource;
        }

        public void SetRocketBindingSource( ref BindingSource bindingSource)
        {
            _dataViewerControl.SetRocketBindingSource(ref bindingSource);
        }

        /// <summary>
        /// Ignores the sender and passes BindedView, which is a new empty V when nothing is
        /// selected.
        /// </summary>
        public void RocketBindingSourceChanged(object sender, EventArgs e)
        {
            this._dataViewerControl.RocketBindingSourceChanged(BindedView, e);
        }
        #endregion
    }
}
