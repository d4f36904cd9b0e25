/*
 * Stores cart entries with the same query shapes as the shopping-list storage, plus a
 * product-and-recipe lookup and a count of markets used.
 */
using CarroDeLaCompra.Entities;
using System.Collections.Generic;

namespace CarroDeLaCompra.Repositories
{
    public interface IProductsToPayRepository : IRespository<ProductToPay>
    {
        IEnumerable<ProductToPay> FindAllByProduct(string productId);
        ProductToPay FindByProductAndRecipe(string productId, string recipeId);
        ProductToPay FindByProductAndMarket(string productId, string marketId);
        IEnumerable<ProductToPay> FindByProductAndMarketAndIgnoreRecipe(string productId, string marketId);
        IEnumerable<ProductToPay> FindByRecipeAndMarket(string recipeId, string marketId);
        IEnumerable<ProductToPay> FindByMarket(string marketId);
        int GetNumMarkets();
    }
}
