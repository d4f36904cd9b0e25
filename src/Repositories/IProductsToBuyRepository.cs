/*
 * Stores shopping-list entries and queries them by product, market and recipe combinations,
 * including a query that ignores the recipe, plus a count of distinct markets used.
 */
using CarroDeLaCompra.Entities;
using System.Collections.Generic;

namespace CarroDeLaCompra.Repositories
{
    public interface IProductsToBuyRepository : IRespository<ProductToBuy>
    {
        /// <summary>
        /// Returns a single entry, while the ignore-recipe variant returns all entries for the same
        /// product and market.
        /// </summary>
        ProductToBuy FindByProductAndMarket(string productId, string marketId);
        IEnumerable<ProductToBuy> FindAllByProduct(string productId);
        IEnumerable<ProductToBuy> FindByRecipeAndMarket(string recipeId, string marketId);
        IEnumerable<ProductToBuy> FindByProductAndMarketAndIgnoreRecipe(string productId, string marketId);
        IEnumerable<ProductToBuy> FindByMarket(string marketId);
        ProductToBuy FindByProductAndRecipeAndMarket(string productId, string recipeId, string marketId);
        int GetNumMarkets();
    }
}
