/*
 * Generic base for handlers that convert view objects V to data objects D with AutoMapper and pass
 * them to an IRepository<D>. The constructor stores the repository, then registers both mapping
 * directions through the derived class's ForwardMap and BackwardMap. Update, GetAll, RemoveAll and
 * Remove(V) catch every exception, log it, and turn it into a Failed RaptorResponse or an empty
 * list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AutoMapper;
using Rocket.Windows.Framework.Common;

namespace Rocket.Windows.Framework
{
    public abstract class BaseHandler<V, D>:LoggerBase, IHandler<V>, IMapper<V, D> where V:BaseObject where D:class
    {
        private IRepository<D> _repository;

        //With the creation of below abstact method, we are forcing the Object which is inheriting this BaseHandler, to do the Mapping onwards
        public abstract void ForwardMap(IMappingExpression<V, D> mappingExpression);
        public abstract void BackwardMap(IMappingExpression<D, V> mappingExpression);
        
        //Exposing the Repository, so all derivatives can use the same
        protected IRepository<D> Repository { get { return _repository; } }

        /// <summary>
        /// ForwardMap and BackwardMap are virtual calls made here, before the derived constructor
        /// body runs, so they must not depend on fields that the derived constructor sets.
        /// </summary>
        protected BaseHandler(IRepository<D> repositoryInstance)
        {
            _repository = repositoryInstance;

            //When ever Handler is created, we just want to create the forward and backward Mapping context
            ForwardMap(Mapper.CreateMap<V, D>());
            BackwardMap(Mapper.CreateMap<D, V>());
        }

        //Any Handler which is inheriting from this will get this a generel Update/Create Functionality
        public virtual RaptorResponse Update(V entity)
        {
            // The name changes only after the repository call returns. If the mapping or the
            // repository call throws, the failure message reads "Operation is Failed".
            string operationName = "Operation";
            try
            {
                // An Id above zero marks an existing record. For example, Id 5 goes to Update,
                // while Id 0 or a negative Id goes to Add.
                if (entity.Id > 0)
                {
                    // Mapping onto SourcePoco updates the data object the view came from, rather
                    // than a new copy. The cast throws if SourcePoco holds a different type, and
                    // that exception is reported as a failure below.
                    _repository.Update(Mapper.Map<V,D>(entity, (D)entity.SourcePoco));
                    operationName = "Record Updating";
                }
                else
                {
                    _repository.Add(Mapper.Map<V, D>(entity));
                    operationName = "Record Adding";
                }
                return new RaptorResponse( StatusCodes.Successful , operationName + " is Successfully Completed!!");
            }
            catch (Exception ex)
            {
                LogError("Error updating record ", ex);
                return new RaptorResponse(StatusCodes.Failed, operationName + " is Failed\r\nError: " + ex.Message);
            }
        }

        public virtual List<V> GetAll()
        {
            try
            { 
                return  Mapper.Map<List<D>, List<V>>(_repository.GetAll().ToList());
            }
            catch(Exception ex)
            {
                LogError("Error Getting the records", ex);
                // Callers get the same empty list on error as when there are no records, so only
                // the log tells the two apart.
                return new List<V>();
            }
        }

       
        public virtual RaptorResponse RemoveAll()
        {
            try
            {
                _repository.DeleteAll();
                return new RaptorResponse(StatusCodes.Successful, "Removing All Records is Successfully Completed!!");
            }
            catch (Exception ex)
            {
             
                LogError("Error removing record", ex);
                return new RaptorResponse(StatusCodes.Failed, "Removing Records is Failed\r\nError: " + ex.Message);
            }
        }

        public virtual RaptorResponse Remove(long id)
        {
            return null;
        }

        public virtual RaptorResponse Remove(V entity)
        {
            try
            {
                // As in Update, the mapping targets SourcePoco, so the repository receives the
                // original data object with the view's values copied in.
                _repository.Delete(Mapper.Map<V, D>(entity, (D)entity.SourcePoco));
                return new RaptorResponse(StatusCodes.Successful, "Removing the Record is Successfully Completed!!");
            }
            catch (Exception ex)
            {
                LogError("Error removing record", ex);
                return new RaptorResponse(StatusCodes.Failed, "Removing Record is Failed\r\nError: " + ex.Message);
            }
        }
    }
}
