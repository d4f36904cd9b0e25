/*
 * Answers ProductToPay queries by filtering the base class's in-memory Entities values by product,
 * market and recipe. The sequence results are lazy LINQ queries, evaluated again each time they
 * are enumerated.
 */
using System.Linq;
using CarroDeLaCompra.Entities;
using System.Collections.Generic;


namespace CarroDeLaCompra.Repositories
{
    public class MemoryProductsToPayRepository : MemoryRepositoryBase<ProductToPay>, IProductsToPayRepository
    {
        /// <summary>
        /// Only entries with a null or empty RecipeId match; the result is null when none do.
        /// </summary>
        public ProductToPay FindByProductAndMarket(string productId, string marketId)
        {
            //Obtiene el producto del mercado
            return this.Entities.Values.Where(c => c.ProductId == productId && c.MarketId == marketId && string.IsNullOrEmpty(c.RecipeId)).FirstOrDefault();
        }

        public IEnumerable<ProductToPay> FindByProductAndMarketAndIgnoreRecipe(string productId, string marketId)
        {
            // Unlike FindByProductAndMarket, recipe-linked entries are included too.
            return this.Entities.Values.Where(c =>  c.ProductId == productId && c.MarketId == marketId);
        }

        public ProductToPay FindByProductAndRecipe(string productId, string recipeId)
        {
            // A null recipeId matches only entries whose RecipeId is null, not empty ones.
            return this.Entities.Values.Where(c => c.ProductId == productId && c.RecipeId == recipeId).FirstOrDefault();
        }

        public IEnumerable<ProductToPay> FindByRecipeAndMarket(string recipeId, string marketId)
        {
            return this.Entities.Values.Where(c => c.RecipeId == recipeId && c.MarketId == marketId);
        }

        public IEnumerable<ProductToPay> FindAllByProduct(string productId)
        {
            return this.Entities.Values.Where(c => c.ProductId == productId);
        }

        public IEnumerable<ProductToPay> FindByMarket(string marketId)
        {
            return this.Entities.Values.Where(c => string.Equals(c.MarketId, marketId));
        }


        public int GetNumMarkets()
        {
            // A null MarketId counts as one more distinct market.
            return (from a in this.Entities.Values
                    select a.MarketId).Distinct().Count();
        }
    }
}
