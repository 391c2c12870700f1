/*
 * Keeps entities in a List supplied by the caller and offers save, list and remove operations on
 * it. Exceptions are logged through LoggerBase and turned into a failed RaptorResponse. The list
 * reference is stored as given, so the caller and this handler share one collection.
 */
using Rocket.Windows.Framework.Common;
using System.Collections.Generic;
using System;

namespace Rocket.Windows.Framework
{
    public abstract class BaseHandlerUnPluged<V> : LoggerBase ,IHandler<V> where V: BaseObject 
    {
        private List<V> _repository;

        protected List<V> Repository
        {

            get
            {
                return _repository;
            }
        }

        protected BaseHandlerUnPluged(List<V> repositoryInstance)
        {
            _repository = repositoryInstance;
        }

        public virtual RaptorResponse Update(V entity)
        {
            try
            {
                // An Id above zero means an existing entry to replace, while zero or a negative Id
                // appends the entity without assigning an Id. If no entry has the Id, FindIndex
                // gives -1, the indexer throws, and the catch returns Failed.
                if (entity.Id > 0)
                {
                    int old = _repository.FindIndex(x => x.Id == entity.Id);
                    _repository[old] = entity;
                }
                else
                {
                    _repository.Add(entity);
                }
                return new RaptorResponse(StatusCodes.Successful, "");
            }
            catch (Exception ex)
            {
                base.LogError("Error updating record ", ex);
                return new RaptorResponse(StatusCodes.Failed, "Updating Record is Failed" + "\r\n" + "Error: " + ex.Message);
            }
        }
        public virtual List<V> GetAll()
        {
            try
            {
                // Returns the live list, so any change the caller makes to it changes the
                // repository.
                return _repository;
            }
            catch (Exception ex)
            {
                base.LogError("Error Getting the records", ex);
                return new List<V>();
            }
        }
        public virtual RaptorResponse RemoveAll()
        {
            try
            {
                _repository.Clear();
                return new RaptorResponse(StatusCodes.Successful, "");
            }
            catch (Exception ex)
            {
                base.LogError("Error removing record", ex);
                return new RaptorResponse(StatusCodes.Failed, "Removing All Records is Failed" + "\r\n" + "Error: " + ex.Message);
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
                // An Id with no match makes Find return null, and List.Remove of null just returns
                // false, so the result is still Successful. An Id of zero or less removes nothing
                // but also reports Successful.
                if (entity.Id > 0)
                {
                    V Old = _repository.Find(x => x.Id == entity.Id);
                    _repository.Remove(Old);

                }
                return new RaptorResponse(StatusCodes.Successful, "");
            }
            catch (Exception ex)
            {
                base.LogError("Error removing record", ex);
                return new RaptorResponse(StatusCodes.Failed, "Removing Record is Failed" + "\r\n" + "Error: " + ex.Message);
            }
        }
    }
}
