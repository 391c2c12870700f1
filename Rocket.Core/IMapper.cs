using AutoMapper;

namespace Rocket.Core
{
    /// <summary>
    /// Base element representing the NPOCO midium to the windows form
    /// </summary>
    /// <typeparam name="V"></typeparam>
    /// <typeparam name="D"></typeparam>
    public interface IMapper<V, D> 
        where V : BaseObject
        where D : class
    {
        /// <summary>
        /// Configures the V to D direction; BackwardMap configures D to V.
        /// </summary>
        void ForwardMap(IMappingExpression<V, D> mappingExpression);

        void BackwardMap(IMappingExpression<D, V> mappingExpression);
    }
}
