namespace Rocket.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Objects;
    using System.Linq;
    using System.Linq.Expressions;
    using AutoMapper;
    using Rocket.Core;

    /// <summary>
    /// The repository of the records of type D over Raptor_CoreEntities; every change is saved at
    /// once. All repositories share one context, so navigation properties load lazily across
    /// them.
    /// </summary>
    public class RocketRepository<D> : IRepository<D> where D : class
    {
        public static readonly RocketRepository<D> Instance = new RocketRepository<D>();

        private readonly Raptor_CoreEntities _context = RocketContext.Shared;
        private readonly ObjectSet<D> _set;

        private RocketRepository()
        {
            _set = _context.CreateObjectSet<D>();
        }

        public void Add(D entity)
        {
            _set.AddObject(entity);
            Save();
        }

        public long Count()
        {
            return _set.LongCount();
        }

        public long Count(Expression<Func<D, bool>> whereCondition)
        {
            return _set.LongCount(whereCondition);
        }

        /// <summary>
        /// Removes the stored row with the entity's key; a key that is not stored throws.
        /// </summary>
        public void Delete(D entity)
        {
            _set.DeleteObject(Stored(entity));
            Save();
        }

        public void DeleteAll()
        {
            foreach (D entity in _set.ToList())
                _set.DeleteObject(entity);
            Save();
        }

        public IList<D> GetAll()
        {
            return _set.ToList();
        }

        public IList<D> GetAll(Expression<Func<D, bool>> whereCondition)
        {
            return _set.Where(whereCondition).ToList();
        }

        public IQueryable<D> GetQueryable()
        {
            return _set;
        }

        public D GetSingle(Expression<Func<D, bool>> whereCondition)
        {
            return _set.FirstOrDefault(whereCondition);
        }

        /// <summary>
        /// Copies the entity's values onto the stored row with its key, through the handlers'
        /// self-map that leaves the key alone; a key that is not stored throws.
        /// </summary>
        public void Update(D entity)
        {
            Mapper.Map<D, D>(entity, Stored(entity));
            Save();
        }

        private D Stored(D entity)
        {
            return (D)_context.GetObjectByKey(_context.CreateEntityKey(_set.EntitySet.Name, entity));
        }

        /// <summary>
        /// A failed save is undone in the shared context, so that it does not fail every later one.
        /// </summary>
        private void Save()
        {
            try
            {
                _context.SaveChanges();
            }
            catch
            {
                foreach (ObjectStateEntry entry in _context.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified))
                {
                    if (entry.IsRelationship) continue;
                    if (entry.State == EntityState.Added)
                        _context.Detach(entry.Entity);
                    else
                        _context.Refresh(RefreshMode.StoreWins, entry.Entity);
                }
                throw;
            }
        }
    }

    /// <summary>
    /// The one context behind every repository.
    /// </summary>
    internal static class RocketContext
    {
        internal static readonly Raptor_CoreEntities Shared = new Raptor_CoreEntities();
    }
}
