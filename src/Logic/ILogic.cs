/*
 * Declares per-entity logic shared by every logic contract: lookup, existence check, deletion by
 * entity or id, and a count.
 */
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Logic
{
    public interface ILogic<TEntity> where TEntity : IEntity
    {
        TEntity Get(string entityId);
        bool Exist(string entityId);
        void Delete(TEntity entity);
        void Delete(string entityId);

        int Count { get; }
    }
}
