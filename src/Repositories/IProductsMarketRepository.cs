/*
 * Stores product-to-market links, queried by product, by market, or by the product-market pair for
 * existence and lookup.
 */
using System.Collections.Generic;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public interface IProductsMarketRepository : IRespository<ProductMarket>
    {
        bool Exist(string productId, string marketId);
        IEnumerable<ProductMarket> FindByProduct(string productId);
        ProductMarket Get(string productId, string marketId);
        IEnumerable<ProductMarket> FinByMarket(string marketId);
    }
}
