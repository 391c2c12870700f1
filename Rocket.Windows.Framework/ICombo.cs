/*
 * Contract for controls that fill themselves through LoadData.
 */
namespace Rocket.Windows.Framework
{
    public interface ICombo
    {
        void LoadData();
    }
}
