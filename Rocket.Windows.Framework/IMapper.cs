/*
 * Declares the two AutoMapper configuration hooks, V to D and D to V, that BaseHandler calls from
 * its constructor.
 */
using AutoMapper;

namespace Rocket.Windows.Framework
{
    public interface IMapper<V, D> where V:BaseObject where D:class
    {
        void ForwardMap(IMappingExpression<V, D> mappingExpression);
        void BackwardMap(IMappingExpression<D, V> mappingExpression);
    }
}
