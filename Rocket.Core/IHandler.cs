using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Rocket.Core.Common;

namespace Rocket.Core
{
    /// <summary>
    /// Interface for all the handler, if need to provide self-defined mathods, then you should inherit only this interface
    /// </summary>
    public interface IHandler<V> where V : BaseObject
    {
        /// <summary>
        /// Update entity data
        /// </summary>
        /// <returns>New Entity</returns>
        RocketResponse Update(V entity);

        /// <summary>
        /// DAO mathods
        /// </summary>
        /// <returns>All Entitys</returns>
        List<V> GetAll();

        /// <summary>
        /// Removes by key; the entity overload below identifies the row by the object.
        /// </summary>
        RocketResponse Remove(long id);

        RocketResponse Remove(V entity);

        RocketResponse RemoveAll();

        /// <summary>
        /// Returns a view object for binding.
        /// </summary>
        V GetView();
    }

    /// <summary>
    /// Adds filtering on the data type D, the same type used by filter expressions.
    /// </summary>
    public interface IHandler<V,D> : IHandler<V>
        where D : class
        where V:BaseObject
    {
        /// <summary>
        /// The condition applies to D, so results are mapped to V after querying.
        /// </summary>
        List<V> GetAll(Expression<Func<D, bool>> whereCondition);
    }
}
