/*
 * Answers shopping-list lookups by filtering the entries held in the in-memory base repository by
 * product, recipe and market identifiers. Sequence results are lazy LINQ queries that are
 * re-evaluated on each enumeration, and single-result lookups return the first match or null.
 */
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories {
    /// <summary>
    /// Repositorio con los componentes en memoria
    /// </summary>
    public class MemoryProductsToBuyRepository : MemoryRepositoryBase<ProductToBuy>, IProductsToBuyRepository {

        #region IProductsToBuyRepository Members

        /// <summary>
        /// Matches only entries whose RecipeId is null or empty, so items added through a recipe
        /// are excluded; the next method drops that filter.
        /// </summary>
        public ProductToBuy FindByProductAndMarket(string productId, string marketId) {
            return (from c in Entities.Values
                    where c.ProductId == productId && c.MarketId == marketId && string.IsNullOrEmpty(c.RecipeId)
                    select c).FirstOrDefault();
        }

        public IEnumerable<ProductToBuy> FindByProductAndMarketAndIgnoreRecipe(string productId, string marketId) {
            return from c in Entities.Values
                   where c.ProductId == productId && c.MarketId == marketId
                   select c;
        }

        /// <summary>
        /// The recipe comparison uses ==, so a null recipeId matches only a null RecipeId and not
        /// an empty one.
        /// </summary>
        public ProductToBuy FindByProductAndRecipeAndMarket(string productId, string recipeId, string marketId) {
            return (from c in Entities.Values
                    where c.ProductId == productId && c.RecipeId == recipeId && c.MarketId == marketId
                    select c).FirstOrDefault();
        }

        public IEnumerable<ProductToBuy> FindByRecipeAndMarket(string recipeId, string marketId) {
            return from c in Entities.Values
                   where c.RecipeId == recipeId &&
                              c.MarketId == marketId
                   select c;
        }

        public IEnumerable<ProductToBuy> FindAllByProduct(string productId) {
            return from c in Entities.Values
                   where c.ProductId == productId
                   select c;
        }

        public IEnumerable<ProductToBuy> FindByMarket(string marketId) {
            return from p in Entities.Values
                   where p.MarketId == marketId
                   select p;
        }

        /// <summary>
        /// A null MarketId counts as one market, and an empty repository gives 0.
        /// </summary>
        public int GetNumMarkets() {
            return (from c in Entities.Values
                    select c.MarketId).Distinct().Count();
        }

        #endregion
    }


}
