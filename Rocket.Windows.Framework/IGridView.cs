/*
 * Grid contract: LoadData fills it, and DataRowSelected raises DataGridView cell events.
 */
namespace Rocket.Windows.Framework
{
    public interface IGridView
    {
         event System.Windows.Forms.DataGridViewCellEventHandler DataRowSelected;
         void LoadData();
    }
  
}
