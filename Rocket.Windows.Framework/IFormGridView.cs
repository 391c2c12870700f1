namespace Rocket.Windows.Framework
{
    using System.Windows.Forms;

    /// <summary>
    /// A grid control that adds in methods and support specificlaly for the IFormDataContainer  interface.
    /// </summary>
    public interface IFormGridView: IGridView
    {
        /// <summary>
        /// This event is raised by an implementing class when an item is selected from the displayed grid data.
        /// </summary>
        event DataGridViewCellEventHandler DataRowSelected;
    }

    /// <summary>
    /// A grid of V objects loaded through a handler; EndCellEdit is raised with the grid as sender
    /// when a cell edit ends.
    /// </summary>
    public interface IFormGridView<V> : IFormGridView, IGridView<V>
    {
        event DataGridViewCellEventHandler EndCellEdit;

        new void LoadData();
    }

    /// <summary>
    /// Interface for when a view manages the display of form data.
    /// </summary>
    /// <typeparam name="T1">Type of edit form data.</typeparam>
    /// <typeparam name="T2">Type of grid data.</typeparam>
    internal class IFormDataContainer<T1, T2>
    {
    }
}
