/*
 * Generic storage contract: transaction start and commit, create returning the new id, update and
 * delete reporting success, lookup, listing, existence, count and import from a directory.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IRespository<TEntity> where TEntity : IEntity
    {
        void StartTransaction();
        void CommitTransaction();

        string Create(TEntity entity);
        bool Update(TEntity entity);
        bool Delete(TEntity entity);
        bool Delete(string entityId);

        TEntity Get(string entityId);
        IEnumerable<TEntity> GetAll();

        bool Exist(string entityId);
        void ImportRepository(string directory);

        int Count { get; }
    }
}
