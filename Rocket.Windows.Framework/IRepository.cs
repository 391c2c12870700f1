using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Rocket.Windows.Framework
{
   /// <summary>
   /// Storage contract for records of type D; the handlers never call the query methods, only
   /// GetAll, Add, Update, Delete and DeleteAll.
   /// </summary>
   public interface IRepository<D> where D:class
    {
        #region Read Operations
        /// <summary>
        /// Lists all the entities in the repository
        /// </summary>
        IList<D> GetAll();

        /// <summary>
        /// Lists all entities matching the specified criteria provided as a where condition lamda expression
        /// </summary>
        IList<D> GetAll(Expression<Func<D, bool>> whereCondition);

        /// <summary>
        /// Gets a single entity matching the specified where condition.
        /// </summary>
        D GetSingle(Expression<Func<D, bool>> whereCondition);

        /// <summary>
        /// This method gives the user access to LINQ query operations against the repository. This saves the repository of defining an
        /// explosion of repository methods to sink data in specific and dynamic ways.
        /// </summary>
        IQueryable<D> GetQueryable();

        /// <summary>
        /// Removes all 
        /// </summary>
        void DeleteAll();

        /// <summary>
        /// Counts the number of entities that are in the repository
        /// </summary>
        long Count();
        
        /// <summary>
        /// Counts the number of entities that matches one or more condition provided as Lamda Expression 
        /// </summary>
        long Count(Expression<Func<D, bool>> whereCondition);
        #endregion

       

        #region UpdateOperations

        /// <summary>
        /// Adds an Entity to the repository.
        /// </summary>
        void Add(D entity);

        /// <summary>
        /// Updates an Entity in the repository.
        /// </summary>
        void Update(D entity);

        /// <summary>
        /// Deletes an Entity from the repository.
        /// </summary>
        void Delete(D entity);
        #endregion
    }
}
