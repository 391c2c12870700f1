/*
 * Puts a filter panel above the grid and wraps the editor in a ContainerEditor for the base
 * manager. Start-up loading is turned off, so grid rows load only when the filter raises
 * OnDataFiltered or ReLoad gets a filter expression.
 */
using System;
using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// Adds a filter panel above the grid; the base receives E in a ContainerEditor, and records
    /// load only when the filter fires or ReLoad runs.
    /// </summary>
    public abstract class BaseManager<H, V, F, E, G, DTO> : BaseManager<H, V, ContainerEditor<H, V, E>, G>
        where H : Core.IHandler<V>
        where V : Core.BaseObject
        where F : BaseDataFilter<DTO>
        where E : BaseDataEditor
        where G : IFormGridView<V>
        where DTO : class

    {
        /// <summary>
        /// Set only by the four-argument constructor.
        /// </summary>
        private ContainerFilter<H, V, F, DTO> _filterContainer;

        public BaseManager()
        {
        }

        public BaseManager(H h, E e, F f, G g)
            : base(h, new ContainerEditor<H, V, E>(e, h), g)
        {
            // Start-up loading is off here and on the grid below, so the grid stays empty until a
            // filter expression arrives.
            this.LoadWhenStart = false;
            _filterContainer = new ContainerFilter<H, V, F, DTO>(f, h);
            _filterContainer.OnDataFiltered += new DataFiltered<DTO>(_filterContainer_OnDataFiltered);
            _filterContainer.Dock = DockStyle.Top;
            _filterContainer.BringToFront();
            // Adds RocketHeight to the container's current height.
            _filterContainer.Height += _filterContainer.RocketHeight;
            this.splitContainerMain.Panel1.Controls.Add(_filterContainer);
            GridView.LoadWhenStart = false;
            // Hides the grid's own search option, leaving the panel above as the way to filter.
            GridView.HideSearchOption = true;
        }

        private void _filterContainer_OnDataFiltered(System.Linq.Expressions.Expression<Func<DTO, bool>> filterExpression)
        {
            this.GridView.LoadData<DTO>(filterExpression);
        }

        public override void ReLoad()
        {
            var exp = _filterContainer.GetFilterExpression();

            // A null expression falls through to the base reload.
            if (exp != null)
            {
                this.GridView.LoadData<DTO>(exp);
                return;
            }

            base.ReLoad();
        }
    }
}
