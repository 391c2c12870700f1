using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Rocket.Core
{
    /// <summary>
    /// Base element to provides basic reposity mathod
    /// </summary>
    /// <typeparam name="D"></typeparam>
    public interface IRepository<D> where D : class
    {
        /// <summary>
        /// Add an entity to database
        /// </summary>
        /// <param name="entity"></param>
        void Add(D entity);

        /// <summary>
        /// Counts are long so large tables do not overflow an int.
        /// </summary>
        long Count();

        long Count(Expression<Func<D, bool>> whereCondition);

        void Delete(D entity);

        void DeleteAll();

        IList<D> GetAll();

        IList<D> GetAll(Expression<Func<D, bool>> whereCondition);

        /// <summary>
        /// Lets callers compose further queries before execution.
        /// </summary>
        IQueryable<D> GetQueryable();

        D GetSingle(Expression<Func<D, bool>> whereCondition);

        void Update(D entity);
    }
}
