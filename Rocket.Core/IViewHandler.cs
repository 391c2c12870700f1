using System.Linq;

namespace Rocket.Core
{
    /// <summary>
    /// Map element from Container to BaseObject
    /// </summary>
    /// <typeparam name="V"></typeparam>
    public interface IViewHandler<V>
    {
        #region Building Method

        /// <summary>
        /// Mapping Form to entity
        /// </summary>
        /// <returns></returns>
        V GetView();

        #endregion
    }
}
