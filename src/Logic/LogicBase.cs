/*
 * Generic base for logic classes that passes lookup, existence checks, count and deletion straight
 * to the repository given to its constructor. Subclasses supply a typed repository and may
 * override deletion by id.
 */
using CarroDeLaCompra.Entities;
using CarroDeLaCompra.Repositories;

namespace CarroDeLaCompra.Logic
{
    public abstract class LogicBase<TEntity> : ILogic<TEntity> where TEntity : IEntity
    {
        public const int MAX_ELEMENTS = 40;

        protected IRespository<TEntity> repository { get; set; }
        protected LogicBase(IRespository<TEntity> repository)
        {
            this.repository = repository;
        }

        public TEntity Get(string entityId)
        {
            return repository.Get(entityId);
        }

        public bool Exist(string entityId)
        {
            return repository.Exist(entityId);
        }

        public int Count
        {
            get { return repository.Count; }
        }

        public void Delete(TEntity entity)
        {
            repository.Delete(entity);
        }

        /// <summary>
        /// Only the id overload is virtual, so a subclass override does not change deletion by
        /// entity.
        /// </summary>
        public virtual void Delete(string entityId)
        {
           repository.Delete(entityId);
        }
    }
}
