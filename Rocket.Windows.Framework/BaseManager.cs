/*
 * Splits a control into a grid in Panel1 and an editor container in Panel2, and keeps the two in
 * step. Selecting a grid row pushes that object and its Id into the editor. Finishing a cell edit
 * saves the row through the handler and shows a message. When the editor reports a completed task,
 * the grid reloads. The DTO subclass adds a filter container above the grid, and its reloads use
 * the current filter expression. Only the argument constructors build this layout and wiring.
 */
using System;
using Rocket.Core;
using Rocket.Windows.Framework.Data;
using System.Windows.Forms;
using Rocket.Core.Common;

namespace Rocket.Windows.Framework
{
    public abstract partial class BaseManager<H, V, C, G> : BaseControl
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where C : IFormContainerEditor<V>
        where G : IFormGridView<V>
    {

        /// <summary>
        /// The parts are stored under their interface types; the typed properties below cast them
        /// back to H, C and G.
        /// </summary>
        private Core.IHandler<V> _dataHandler;
        private IFormContainerEditor<V> _dataContainer;
        private IFormGridView<V> _gridView;

        protected H DataHandler
        {
            get { return (H)this._dataHandler; }
        }

        protected C DataContainer
        {
            get { return (C)this._dataContainer; }

        }

        protected G GridView
        {
            get { return (G)this._gridView; }
        }

        /// <summary>
        /// Reads the editor's current bound object, so the editor's own rule decides what comes
        /// back when no row is selected.
        /// </summary>
        protected V ViewObject
        {
            get { return this._dataContainer.BindedView; }
        }

        /// <summary>
        /// GridRowSelected writes this ID through the editor's IRocketEditor.
        /// </summary>
        public int ID
        {
            get { return this._dataContainer.IRocketEditor.ID; }
        }

        /// <summary>
        /// Forwards to the grid, so it needs the grid from the argument constructor; OnLoad reads
        /// it to decide on a first load.
        /// </summary>
        public bool LoadWhenStart
        {
            get { return this.GridView.LoadWhenStart; }
            set { this.GridView.LoadWhenStart = value; }
        }

        public Orientation ManagerOrientation
        {
            get { return splitContainerMain.Orientation; }
            set { splitContainerMain.Orientation = value; }
        }

        /// <summary>
        /// Runs no InitializeComponent and stores no parts, so the properties and methods that use
        /// them need the three-argument constructor.
        /// </summary>
        public BaseManager()
        {

        }

        public BaseManager(H h, C c, G g)
        {
            // Must run first, because it creates splitContainerMain, which the following lines
            // fill.
            InitializeComponent();

            _dataHandler = h;

            _dataContainer = c;
            // After each completed editor task the grid reloads through ReLoad.
            _dataContainer.OnRocketTaskCompleted += new EventHandler(_dataContainer_OnRocketTaskCompleted);
            (_dataContainer as Control).Dock = System.Windows.Forms.DockStyle.Fill;
            // Panel2 is the designer's fixed panel, so the editor keeps its size when the manager
            // is resized.
            splitContainerMain.Panel2.Controls.Add(_dataContainer as Control);

            _gridView = g;
            (_gridView as Control).Dock = System.Windows.Forms.DockStyle.Fill;
            // Selecting a row feeds GridRowSelected, and finishing a cell edit saves that row at
            // once.
            _gridView.DataRowSelected += new DataGridViewCellEventHandler(_grid_DataRowSelected);
            _gridView.EndCellEdit += new DataGridViewCellEventHandler(_gridView_EndCellEdit);
            splitContainerMain.Panel1.Controls.Add(_gridView as Control);

            // The editor's minimum is its RocketHeight if the split is wider than that, otherwise
            // half the width: for a width of 885, a RocketHeight of 300 gives 300, and one of 1000
            // gives 442.
            if (splitContainerMain.Width > _dataContainer.RocketHeight)
                splitContainerMain.Panel2MinSize = _dataContainer.RocketHeight;
            else
                splitContainerMain.Panel2MinSize = splitContainerMain.Width / 2;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Mono gives the editing panel the designer's minimum of 500 at once and keeps it; the
            // panel gets its own minimum instead, once the manager has its size.
            splitContainerMain.SplitterDistance = Math.Max(splitContainerMain.Panel1MinSize,
                splitContainerMain.Height - splitContainerMain.Panel2MinSize - splitContainerMain.SplitterWidth);

            // The DTO subclass turns this off, so its grid stays empty until a filter or Load All
            // is used.
            if (LoadWhenStart)
                this.ReLoad();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
        }

        #region Method

        /// <summary>
        /// Reloading here lets the filtered subclass reapply its current filter after the editor's
        /// work.
        /// </summary>
        private void _dataContainer_OnRocketTaskCompleted(object sender, EventArgs e)
        {
            this.ReLoad();
        }

        virtual public void ReLoad()
        {
            this._gridView.LoadData();
        }

        /// <summary>
        /// The sender is the selected row object and is cast to V. The view is set before the
        /// change notice because the container passes its bound view on to its data control.
        /// Setting the ID needs the container to also be an IRocketEditor&lt;BindingSource&gt;.
        /// </summary>
        virtual public void GridRowSelected(object sender, EventArgs e)
        {
            this._dataContainer.SetRocketBindingSourceView((V)sender);
            this._dataContainer.RocketBindingSourceChanged(sender,e);
            ((IRocketEditor<BindingSource>)this._dataContainer).ID = ((Core.BaseObject)sender).Id;
        }

        /// <summary>
        /// The sender must be a DataGridViewPlus&lt;V&gt;. A failed save shows the handler's
        /// message, or SaveError when that is empty. Any exception, including a failed cast, is
        /// shown as an error message and is not rethrown.
        /// </summary>
        private void _gridView_EndCellEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                V ob = (V)((Utilities.DataGridViewPlus<V>)sender).CurrentRow.DataBoundItem;
                // A row with no bound object, such as the grid's new-row placeholder, is not
                // saved.
                if (ob != null)
                {
                    RocketResponse result = this._dataHandler.Update(ob);

                    if (result.StatusCode != StatusCodes.Successful)
                        this.SetMessage(string.IsNullOrEmpty(result.Message) ? CoreMessages.SaveError : result.Message, Core.MessageTypes.Error);
                    else
                        this.SetMessage(CoreMessages.SaveDone, Core.MessageTypes.Success);
                }
            }
            catch (Exception ex)
            {
                this.SetMessage(ex.Message, Core.MessageTypes.Error);
            }
        }

        /// <summary>
        /// Routed through the virtual GridRowSelected so subclasses can change what a selection
        /// does.
        /// </summary>
        private void _grid_DataRowSelected(object sender, EventArgs e)
        {
            this.GridRowSelected(sender, e);
        }

        #endregion Method
    }

    /// <summary>
    /// The base editor type is fixed to IFormContainerEditor&lt;V&gt;; here C is the filter
    /// container type.
    /// </summary>
    public abstract class BaseManager<H, V, C, G, DTO> : BaseManager<H, V, IFormContainerEditor<V>, G>
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where C : IFormContainerFilter<V, DTO>
        where G : IFormGridView<V>
        where DTO : class
    {
        IFormContainerFilter<V, DTO> _filterContainer;

        public BaseManager() { }

        public BaseManager(H h, IFormContainerEditor<V> ce, C cf, G g)
            : base(h, ce,g)
        {
            // The grid starts empty; filtering or Load All fills it.
            LoadWhenStart = false;

            _filterContainer = cf;
            _filterContainer.OnDataFiltered += new DataFiltered<DTO>(_filterContainer_OnDataFiltered);
            (_filterContainer as Control).Dock = System.Windows.Forms.DockStyle.Top;
            (_filterContainer as Control).BringToFront();
            (_filterContainer as Control).Height = 110;
            // Docked to the top of Panel1 at 110 pixels high, sharing the panel with the grid.
            this.splitContainerMain.Panel1.Controls.Add(_filterContainer as Control);

            this.GridView.LoadWhenStart = false;
            // The grid's own search is hidden because the filter container takes over that job.
            this.GridView.HideSearchOption = true;
        }

        /// <summary>
        /// Receives the expression from Filter, or null from Load All, and hands it straight to the
        /// grid.
        /// </summary>
        void _filterContainer_OnDataFiltered(System.Linq.Expressions.Expression<Func<DTO, bool>> filterExpression)
        {
            GridView.LoadData<DTO>(filterExpression);
        }

        /// <summary>
        /// Reloads keep the current filter: a non-null expression reloads the filtered rows, while
        /// null falls back to the unfiltered base load, for example after the editor completes a
        /// task.
        /// </summary>
        public override void ReLoad()
        {
            System.Linq.Expressions.Expression<Func<DTO, bool>> exp = _filterContainer.GetFilterExpression();
            if (exp != null)
                GridView.LoadData<DTO>(exp);
            else
                base.ReLoad();
        }
    }
}
