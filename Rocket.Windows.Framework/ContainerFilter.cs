/*
 * Hosts a filter control above a bar of Filter, Load All and Refresh buttons. Filter asks the
 * control for an expression and raises OnDataFiltered with it, Load All raises the event with
 * null, and Refresh refreshes the control. The binding-source members all delegate to the filter
 * control. The handler is kept as IHandler<V, DTO>, and the bound view is only stored, not loaded.
 * A manager listens to OnDataFiltered to load its grid.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using Rocket.Core;
using Rocket.Core.Common;

namespace Rocket.Windows.Framework
{
    public partial class ContainerFilter<H, V, D, DTO>
        : RocketContainer, IFormContainerFilter<V, DTO>
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where D : BaseDataFilter<DTO>
        where DTO : class
    {
        /// <summary>
        /// The same object as the constructor's D argument, until LoadFilter replaces it.
        /// </summary>
        private BaseDataFilter<DTO> _dataFilterControl;
        private Core.IHandler<V, DTO> _handler;
        private V _bindedView;

        public ContainerFilter(D dataFilter, H handler)
        {
            InitializeComponent();

            // The cast goes through object because H is only known as IHandler<V>; a handler that
            // does not also implement IHandler<V, DTO> throws InvalidCastException here.
            this._handler = (Core.IHandler<V, DTO>)(object)handler;
            this._dataFilterControl = dataFilter;
            this.LoadFilter(dataFilter);
            // As in the other containers: its own height plus the filter control's.
            this.RocketHeight = this.Height + dataFilter.Height;

            // These are the three buttons shown in the Filter view mode.
            adminController1.FilterClick += new EventHandler(adminController1_FilterClick);
            adminController1.LoadAllClick += new EventHandler(adminController1_LoadAllClick);
            adminController1.RefreshClick += new EventHandler(adminController1_RefreshClick);
        }

         #region Event Handler

        void adminController1_RefreshClick(object sender, EventArgs e)
        {
            this.RocketRefresh();
        }

        void adminController1_LoadAllClick(object sender, EventArgs e)
        {
            this.ReLoadAll();
        }

        void adminController1_FilterClick(object sender, EventArgs e)
        {
            this.Filter();
        }

        #endregion


        /// <summary>
        /// Each call adds the given control to the group box and makes it the one asked for
        /// expressions and binding.
        /// </summary>
        public void LoadFilter(BaseDataFilter<DTO> dataFilter)
        {
            _dataFilterControl = dataFilter;
            _dataFilterControl.Dock = DockStyle.Fill;
            groupBoxFiltering.Controls.Add(_dataFilterControl);
        }

        /// <summary>
        /// With no subscriber nothing happens, and no expression is built. Otherwise the progress
        /// bar shows 99 and then 100, each followed by a one-second pause on the calling thread.
        /// Then the expression, which may be null, goes to the handlers, and the bar returns to 0
        /// after they finish.
        /// </summary>
        public void Filter()
        {
            if (OnDataFiltered != null)
            {
                this.progressBarFiltering.Value = 99;
                Thread.Sleep(1000);

                Expression<Func<DTO, bool>> exp = _dataFilterControl.GetFilterExpression();

                this.progressBarFiltering.Value = 100;
                Thread.Sleep(1000);

                OnDataFiltered(exp);

                this.progressBarFiltering.Value = 0;
            }
        }

        /// <summary>
        /// Follows the same steps as Filter but sends null, so the subscribers load without a
        /// filter.
        /// </summary>
        public void ReLoadAll()
        {
            if (OnDataFiltered != null)
            {
                this.progressBarFiltering.Value = 99;
                Thread.Sleep(1000);

                this.progressBarFiltering.Value = 100;
                Thread.Sleep(1000);

                OnDataFiltered(null);

                this.progressBarFiltering.Value = 0;
            }
        }

        #region IFormContainerFilter<V,DTO> Members

        public Core.IHandler<V, DTO> IHandler
        {
            get { return this._handler; }
        }

        /// <summary>
        /// Null until SetRocketBindingSourceView stores a view.
        /// </summary>
        public V BindedView
        {
            get { return this._bindedView; }
        }

        public event Core.DataFiltered<DTO> OnDataFiltered;

        #endregion

        #region IRocketViewer<BindingSource> Members

        public IRocketViewer<BindingSource> IRocketViewer
        {
            get { return this._dataFilterControl; }
        }

        public void SetRocketBindingSourceView(V dataSource)
        {
            this._bindedView = dataSource;
        }

        /// <summary>
        /// Refreshes the filter control and reports success in every case.
        /// </summary>
        public bool RocketRefresh()
        {
            this._dataFilterControl.RocketRefresh();
            return true;
        }

        #endregion

        #region IRocketFilter<BindingSource,DTO> Members

        public Expression<Func<DTO, bool>> GetFilterExpression()
        {
            return this._dataFilterControl.GetFilterExpression();
        }

        #endregion

        public event EventHandler OnRocketTaskCompleted;

        public event Core.RocketBindingSourceSetted OnRocketBindingSourceSetted;
            
        #region IRocketViewer Members

        /// <summary>
        /// The binding source belongs to the filter control; reads and writes go straight to it.
        /// </summary>
        public BindingSource RocketBindingSource
        {
            get { return _dataFilterControl.RocketBindingSource; }
            set { _dataFilterControl.RocketBindingSource = value; }
        }

        public void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            _dataFilterControl.SetRocketBindingSource(ref bindingSource);
        }

        /// <summary>
        /// Passes the stored view to the filter control in place of the caller's sender.
        /// </summary>
        public void RocketBindingSourceChanged(object sender, EventArgs e)
        {
            _dataFilterControl.RocketBindingSourceChanged(this._bindedView, e);
        }
        #endregion
    }
}
