using System;
using System.Linq.Expressions;
using Rocket.Core.Common;

namespace Rocket.Core
{
    /// <summary>
    /// Use for data filter
    /// </summary>
    /// <param name="filterExpression"></param>
    public delegate void DataFiltered<D>(Expression<Func<D, bool>> filterExpression);

    /// <summary>
    /// Interface for filter container child
    /// </summary>
    /// <typeparam name="B">Type of binding source</typeparam>
    /// <typeparam name="H">Type of handler.be inherit of IHandler<V>(V be inherit of BaseObject of course)</typeparam>
    /// <typeparam name="V">Type of BindedView, be inherit of BaseObject</typeparam>
    public interface IContainerFilter<D, B, H, V> : IContainerViewer<B, H, V>
        where D : class
        where H : IHandler<V>
        where V : BaseObject
    {
        /// <summary>
        /// Event during filter
        /// </summary>
        event DataFiltered<D> OnDataFiltered;

        /// <summary>
        /// Child filter which this contains
        /// </summary>
        IRocketFilter<B, D> RefRocketFilter { get; }

        ///<summary>
        ///filter data function
        ///</summary>
        void Filter();

        ///<summary>
        ///Reload all data, clear the filter condition, should be excuted after you execuet the remove function
        ///</summary>
        void ReLoadAll();
    }
}
