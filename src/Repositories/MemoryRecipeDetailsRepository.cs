/*
 * Answers recipe-detail queries by filtering the in-memory entities from MemoryRepositoryBase by
 * recipe id, by product id, or by both.
 */
using System.Collections.Generic;
using System.Linq;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Repositories
{
    public class MemoryRecipeDetailsRepository : MemoryRepositoryBase<RecipeDetail>, IRecipeDetailsRepository
    {
        public IEnumerable<RecipeDetail> FindByRecipeId(string recipeId)
        {
            // Returns a lazy LINQ filter, which is evaluated over Entities.Values each time it is
            // enumerated.
            return Entities.Values.Where((c) => c.RecipeId == recipeId);
        }

        public RecipeDetail FindByProductId(string recupeId, string productId)
        {
            // Returns the first match, or null when the product is not in the recipe given by
            // recupeId.
            return Entities.Values.Where((c) => c.ProductId == productId && c.RecipeId == recupeId).FirstOrDefault();
        }

        public IEnumerable<RecipeDetail> FindByProduct(string productId)
        {
            return Entities.Values.Where((c) => c.ProductId == productId);
        }
    }
}
