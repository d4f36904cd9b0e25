/*
 * Adds product lookups by name, search criteria and category, plus listings of not-migrated
 * products and products for all markets.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IProductsRepository : IRespository<Product>
    {
        IEnumerable<Product> FindByName(string criteria);
        Product GetByName(string name);
        IEnumerable<Product> FindByCategoryId(string categoryId);
        IEnumerable<Product> GetNotMigrated();
        IEnumerable<Product> GetAllForAllMarkets();
    }
}
