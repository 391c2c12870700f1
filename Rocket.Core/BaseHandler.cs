/*
 * Generic base for handlers that move view objects of type V to and from persistence objects of
 * type D through an IRepository. The constructor registers both AutoMapper maps and offers hooks
 * to shape them. Each public operation maps, calls the repository, and turns an exception into a
 * logged error plus a Failed RocketResponse or an empty list instead of throwing. Update and
 * Remove map onto the entity's SourcePoco, so an existing V must carry a D instance there.
 */
using System.Linq.Expressions;
using Rocket.Core.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;

namespace Rocket.Core
{
    public abstract class BaseHandler<V, D> : LoggerBase, IHandler<V, D>, IHandler<V>, IMapper<V, D>
        where V : BaseObject
        where D : class
    {

        private IRepository<D> _repository;

        /// <summary>
        /// Derived handlers configure the V-to-D and D-to-V maps here or in MapCategories. The
        /// static Mapper.Map calls below need both maps in place.
        /// </summary>
        public virtual void ForwardMap(IMappingExpression<V, D> mappingExpression) { }

        public virtual void BackwardMap(IMappingExpression<D, V> mappingExpression) { }

        /// <summary>
        /// Runs after ForwardMap and BackwardMap, so maps created here replace theirs.
        /// </summary>
        protected virtual void MapCategories() { }

        protected BaseHandler(IRepository<D> repositoryInstance)
        {
            _repository = repositoryInstance;
            // These are virtual calls from the constructor, so overrides run before a derived
            // constructor body and cannot rely on fields that body sets; the maps are registered
            // again each time a handler is constructed.
            ForwardMap(Mapper.CreateMap<V, D>());
            BackwardMap(Mapper.CreateMap<D, V>());
            MapCategories();
        }

        protected IRepository<D> Repository
        {
            get
            {
                return _repository;
            }
        }

        #region IHandler Members

        public virtual RocketResponse Update(V entity)
        {
            string operationName = "Operation";
            try
            {
                // IsNew picks between Add and Update; BaseObject sets it when Id is assigned 0.
                if (!entity.IsNew)
                {
                    // Mapping onto the cast SourcePoco copies the view's values into that existing
                    // D instance instead of a new one; a SourcePoco that is not a D throws
                    // InvalidCastException, which the catch below handles.
                    _repository.Update(Mapper.Map<V, D>(entity, (D)entity.SourcePoco));
                    // operationName is set only after the repository call returns, so a failure in
                    // either branch is reported as "Operation is Failed".
                    operationName = "Record Updating";
                }
                else
                {
                    _repository.Add(Mapper.Map<V, D>(entity));
                    operationName = "Record Adding";
                }
                return new RocketResponse(StatusCodes.Successful, operationName + " is Successfully Completed!!");
            }
            catch (Exception ex)
            {
                LogError("Error updating record ", ex);
                return new RocketResponse(StatusCodes.Failed, operationName + " is Failed" + "\r\n" + "Error: " + ex.Message);
            }
        }

        public virtual List<V> GetAll()
        {
            try
            {
                // Errors are logged and an empty list is returned, so a caller sees a failure the
                // same way as having no records.
                return (Mapper.Map<List<D>, List<V>>(_repository.GetAll().ToList()));
            }
            catch (Exception ex)
            {
                LogError("Error Getting the records", ex);
                return (new List<V>());
            }
        }

        public virtual V GetView()
        {
            // Returns null, since V is constrained to a class type.
            return default(V);
        }

        public virtual List<V> GetAll(Expression<Func<D, bool>> whereCondition)
        {

            try
            {
                return (Mapper.Map<List<D>, List<V>>(_repository.GetAll(whereCondition).ToList()));
            }
            catch (Exception ex)
            {
                LogError("Error Getting the records", ex);
                return (new List<V>());
            }
        }

        public virtual RocketResponse RemoveAll()
        {
            try
            {
                _repository.DeleteAll();
                return new RocketResponse(StatusCodes.Successful, "Removing All Records is Successfully Completed!!");
            }
            catch (Exception ex)
            {
                LogError("Error removing record", ex);
                return new RocketResponse(StatusCodes.Failed, "Removing Records is Failed" + "\r\n" + "Error: " + ex.Message);
            }
        }

        public virtual RocketResponse Remove(long id)
        {
            return null;
        }

        public virtual RocketResponse Remove(V entity)
        {

            try
            {
                // As in Update, the values are mapped onto SourcePoco and that instance is what
                // gets passed to Delete.
                _repository.Delete(Mapper.Map<V, D>(entity, (D)entity.SourcePoco));
                return new RocketResponse(StatusCodes.Successful, "Removing the Record is Successfully Completed!!");
            }
            catch (Exception ex)
            {
                LogError("Error removing record", ex);
                return new RocketResponse(StatusCodes.Failed, "Removing Record is Failed" + "\r\n" + "Error: " + ex.Message);
            }
        }
        #endregion
    }
}
