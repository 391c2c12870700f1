namespace Rocket.Core
{
    /// <summary>
    /// Rocket combo boxes, all of the rocket combo boxes must implement this Element
    /// </summary>
    public interface ICombo
    {
        /// <summary>
        /// 1.But the default binding is empty
        /// 2.Relative handler must be regiested for binding the combobox itemsource
        /// </summary>
        /// <typeparam name="H"></typeparam>
        void LoadData<H, V>(IHandler<V> handler) where H : IHandler<V> where V : BaseObject;
    }
}
