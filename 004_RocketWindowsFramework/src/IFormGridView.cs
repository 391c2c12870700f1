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
    /// Interface for when a view manages the display of form data.
    /// </summary>
    /// <typeparam name="T1">Type of edit form data.</typeparam>
    /// <typeparam name="T2">Type of grid data.</typeparam>
    internal class IFormDataContainer<T1, T2>
    {
    }
}
